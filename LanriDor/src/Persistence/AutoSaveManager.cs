/*
 * Keeps a backup copy of the open project in a Backups folder under the internal files directory,
 * and lists or cleans up backups left on disk. Assigning CurrentProject stops work for the
 * previous project, which deletes its backup, and subscribes to Application.Idle when auto-save is
 * enabled. On an idle tick where the project has changed and the timeout has passed, the project
 * is serialized on the UI thread. A background thread then writes it to a temporary file and
 * copies that into the locked backup file. _backupLock keeps Stop and that background copy from
 * running at the same time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ionic.Zip;
using Vrf;
using Vrf.Presentation.ViewModels;
using Vrf.Persistence;
using Vrf.Persistence.Data;

namespace LanriDor.Persistence
{
    /// <summary>
    /// Проект автоматически сохраняется в выделенную директорию, пока проект обновланяется и открыт.
    /// После того, как его убрали, его кешированная версия становится невидимой для пользователя.
    /// </summary>
    internal sealed class AutoSaveManager : IDisposable
    {
        /// <summary>
        /// Sets _lastSave to now, so the first auto-save comes no earlier than one timeout after
        /// construction, and subscribes to settings changes so the interval and the enabled state
        /// follow the user settings.
        /// </summary>
        public AutoSaveManager()
        {
            string companyDirectory = CompanyRelatedConstants.InternalFilesDirectory;
            _backupsDirectory = Path.Combine(companyDirectory, "Backups");
            if (!Directory.Exists(_backupsDirectory))
            {
                Directory.CreateDirectory(_backupsDirectory);
            }
            _lastSave = DateTime.Now;
            // AutoSaveInternal is read as minutes: a value of 5 gives a 5-minute timeout.
            _autoSaveTimeout = TimeSpan.FromMinutes(TIndicationSettings.AutoSaveInternal);
            _autoSaveEnabled = TIndicationSettings.AutoSaveEnabled;
            TIndicationSettings.AutoSaveSettingsChanged += IndicationSettingsOnAutoSaveSettingsChanged;
        }

        /// <summary>
        /// Assigning the same project does nothing. A different project first goes through Stop,
        /// which deletes the previous backup, then Start subscribes to idle only if the new value
        /// is non-null and auto-save is enabled. Assigning null just stops.
        /// </summary>
        public ProjectViewModel CurrentProject
        {
            set
            {
                if (_currentProject != value)
                {
                    Stop();
                    _currentProject = value;
                    Start();
                }
            }
        }

        /// <summary>
        /// True while a background save is in flight; CanRunAutoSave checks it so that idle ticks
        /// do not start a second save. InternalSave and ForceAutoSave reset it.
        /// </summary>
        public bool Saving
        {
            get;
            set;
        }

        public bool IsDisposed
        {
            get
            {
                return _isDisposed;
            }
        }

        #region Backup

        public void AttachToExistingBackupFile(ProjectViewModel projectViewModel, BackupFile backupFileFile)
        {
            // Assigned after CurrentProject so that Stop for the previous project does not delete it,
            // and later saves overwrite this existing backup instead of creating a new GUID-named file.
            CurrentProject = projectViewModel;
            _activeBackupFile = new LockedFile(backupFileFile.Path);
        }

        /// <summary>
        /// Copies the file the project was just saved to into the backup and restarts the timeout.
        /// Calls for any project other than the current one are ignored.
        /// </summary>
        public void ForceAutoSave(ProjectViewModel projectViewModel, string pathToSavedFile)
        {
            if (projectViewModel == _currentProject)
            {                
                ActiveBackupFile.CopyFromFile(pathToSavedFile);                
                _lastSave = DateTime.Now;
                Saving = false;
            }
        }

        /// <summary>
        /// Legacy backups are deleted first. The first remaining backup whose recorded original
        /// path equals path is returned, using C# string equality, which is ordinal and
        /// case-sensitive.
        /// </summary>
        public bool TryGetBackupForFile(string path, out BackupFile backupFile)
        {
            IList<BackupFile> backups = EnumerateAllBackups().ToList();
            CleanUpFromLegacyBackups(backups);

            foreach (var file in backups)
            {
                if (file.OriginalFile == path)
                {
                    backupFile = file;
                    return true;
                }
            }

            backupFile = null;
            return false;
        }

        /// <summary>
        /// Each call rescans the directory and may delete empty backups and backups that are not
        /// newer than their original before returning the rest.
        /// </summary>
        public IEnumerable<BackupFile> GetBackupsList()
        {
            IList<BackupFile> backups = EnumerateAllBackups().ToList();
            CleanUpFromLegacyBackups(backups);
            return backups;
        }
	
        #endregion
	
        #region Dispose Logic

        /// <summary>
        /// Goes through Stop, which deletes the current backup; later calls return at once.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
	
        #region Auto save properties

        private bool AutoSaveEnabled
        {
            get
            {
                return _autoSaveEnabled;
            }
            set
            {
                if (_autoSaveEnabled != value)
                {
                    // Turning auto-save off goes through Stop, which deletes the backup; the current
                    // project is kept so that turning it on again resumes saving it.
                    if (_autoSaveEnabled)
                    {
                        ProjectViewModel project = _currentProject;
                        Stop();    
                        _currentProject = project;
                    }
                    _autoSaveEnabled = value;                    
                    if (_autoSaveEnabled)
                    {
                        Start();
                    }
                }
            }
        }	

        /// <summary>
        /// Created lazily under a new GUID name. Stop also goes through this getter, so it can
        /// create a file only to delete it.
        /// </summary>
        private LockedFile ActiveBackupFile
        {
            get
            {                
                return _activeBackupFile ?? (_activeBackupFile = new LockedFile(Path.Combine(_backupsDirectory, Guid.NewGuid().ToString())));
            }            
        }

        private bool CanRunAutoSave
        {
            get
            {
                return AutoSaveEnabled && _currentProject != null && !Saving;
            }
        }

        /// <summary>
        /// Example: with a 5-minute timeout and the last save at 10:00, a changed project is due
        /// only after 10:05.
        /// </summary>
        private bool NeedAutoSaveNow
        {
            get
            {
                return _currentProject != null && _currentProject.ProjectChanged && DateTime.Now - _lastSave > _autoSaveTimeout;
            }
        }

        #endregion
	
        #region Private methods

        private void Start()
        {
            if (_currentProject != null && _autoSaveEnabled)
            {
                Application.Idle += ApplicationOnIdle;
            }
        }

        /// <summary>
        /// Runs under _backupLock so it cannot interleave with the copy in InternalSave. The
        /// finally block unsubscribes and clears state even when deleting the file throws, and the
        /// exception still reaches the caller.
        /// </summary>
        private void Stop()
        {
            if (_currentProject != null)
            {
                lock (_backupLock)
                {
                    try
                    {
                        ActiveBackupFile.Delete();
                    }
                    finally
                    {
                        Application.Idle -= ApplicationOnIdle;
                        _activeBackupFile = null;
                        _currentProject = null;
                    }
                }
            }
        }

        /// <summary>
        /// Only the explicit Dispose path stops and deletes the backup; the finalizer path does not
        /// touch other objects.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (IsDisposed)
            {
                return;
            }

            _isDisposed = true;

            if (disposing)
            {
                Stop();
            }
        }

        /// <summary>
        /// Runs on the UI thread. The project is serialized here, and the project, the backup file
        /// and the data go to the thread as one tuple, so the thread works on values captured at
        /// this tick and not on fields that may change later.
        /// </summary>
        private void ApplicationOnIdle(object sender, EventArgs eventArgs)
        {
            if (CanRunAutoSave && NeedAutoSaveNow)
            {
                Saving = true;
                ProjectData projectData = ProjectWriter.Write(_currentProject);
                new System.Threading.Thread(InternalSave).Start(Tuple.Create(_currentProject, ActiveBackupFile, projectData));                
            }
        }

        /// <summary>
        /// An IOException is passed to the application handler. The finally block resets _lastSave
        /// and Saving even after a failure, so a failed save is retried only after another full
        /// timeout.
        /// </summary>
        private void InternalSave(object param)
        {
            try
            {
                var args = (Tuple<ProjectViewModel, LockedFile, ProjectData>) param;
                string filePath = SaveLoadHelper.SaveProjectToTmpFile(args.Item1, args.Item3, args.Item1.FileName);
                lock (_backupLock)
                {
                    // Skipped when the project was closed or switched while the file was written.
                    if (args.Item2 == _activeBackupFile)
                    {
                        args.Item2.CopyFromFile(filePath);
                    }
                }
                // The temporary file is removed whether or not it was copied.
                VrfFile.SafelyDelete(filePath);
            }
            catch (IOException e)
            {
                TSApplication.IOExceptionHandler(e);
            }
            finally
            {
                _lastSave = DateTime.Now;
                Saving = false;
            }
        }

        private void CleanUpFromLegacyBackups(ICollection<BackupFile> backups)
        {
            // Iterates over a copy because the collection is changed inside the loop.
            foreach (BackupFile file in backups.ToList())
            {
                if (!file.IsLaterThanTheOriginal)
                {
                    file.Delete();
                    backups.Remove(file);
                }
            }
        }

        /// <summary>
        /// Files held open by another handle are skipped, and this includes backups held by a
        /// LockedFile. Zero-length files are deleted. Files that fail to open as archives are
        /// logged and left out of the result but stay on disk.
        /// </summary>
        private IEnumerable<BackupFile> EnumerateAllBackups()
        {                                    
            List<FileInfo> fileInfos = new DirectoryInfo(_backupsDirectory).GetFiles().Where(file => LockedFile.IsFileLocked(file.FullName) == false).ToList();
            // Walks backwards so that removing an entry does not shift entries still to be
            // visited.
            for (int index = fileInfos.Count - 1; index >= 0; index--)
            {
                FileInfo fileInfo = fileInfos[index];
                if (fileInfo.Length == 0)
                {
                    fileInfo.Delete();
                    fileInfos.Remove(fileInfo);
                }
            }

            var result = new List<BackupFile>();
            IEnumerable<string> fileLocations = fileInfos.Select(fileInfo => fileInfo.FullName);
            foreach (string fileLocation in fileLocations)
            {
                try
                {
                    result.Add(new BackupFile(fileLocation));
                }
                catch (ZipException e)
                {
                    Logger.Log(e);
                }
            }
            return result;
        }

        /// <summary>
        /// The new timeout applies from the next idle check. The enabled flag goes through
        /// AutoSaveEnabled so that toggling it stops or starts saving.
        /// </summary>
        private void IndicationSettingsOnAutoSaveSettingsChanged(object sender, EventArgs eventArgs)
        {
            _autoSaveTimeout = TimeSpan.FromMinutes(TIndicationSettings.AutoSaveInternal);
            AutoSaveEnabled = TIndicationSettings.AutoSaveEnabled;
        }
		
        ~AutoSaveManager()
        {
            Dispose(false);
        }

        #endregion

        #region Вспомогательные классы

        /// <summary>
        /// Keeps the backup file open and byte-range locked for the life of the object, so
        /// EnumerateAllBackups sees it as in use.
        /// </summary>
        private sealed class LockedFile : IDisposable
        {            
            public LockedFile(string path)
            {
                if (path == null)
                {
                    throw new ArgumentNullException("path");
                }

                _path = path;
                
                // OpenOrCreate gives an empty file for a fresh GUID path until the first copy; an
                // empty file left this way is deleted by EnumerateAllBackups.
                _fileStream = new FileStream(_path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
                _fileStream.Lock(0, _fileStream.Length);
            }

            /// <summary>
            /// The lock covers the old length, so it is released before the file is truncated and
            /// taken again over the new length.
            /// </summary>
            public void CopyFromFile(string sourceFile)
            {
                _fileStream.Unlock(0, _fileStream.Length);                
                // Written through the held stream: copying onto the open file fails where the
                // runtime opens the copy's target unshared (Mono).
                using (var source = File.OpenRead(sourceFile))
                {
                    _fileStream.SetLength(0);
                    source.CopyTo(_fileStream);
                    _fileStream.Flush();
                }
                _fileStream.Lock(0, _fileStream.Length);
            }

            /// <summary>
            /// Disposing the stream first releases the handle and the lock, so the file can then be
            /// deleted.
            /// </summary>
            public void Delete()
            {
                _fileStream.Dispose();
                if (File.Exists(_path))
                {                    
                    VrfFile.SafelyDelete(_path);
                }
            }

            public void Dispose()
            {
                Dispose(true);
            }

            /// <summary>
            /// Opens with default sharing, which fails while any other handle is open. The low 16
            /// bits of the HRESULT are compared, for example 0x80070020 &amp; 0xFFFF = 32. Only the
            /// two codes checked count as locked, and any other IOException returns false.
            /// </summary>
            public static bool IsFileLocked(string fullName)
            {
                try
                {
                   File.Open(fullName, FileMode.Open).Close();
                }
                catch (IOException exp)
                {
                   int errorCode = System.Runtime.InteropServices.Marshal.GetHRForException(exp) & ((1 << 16) - 1);
                   return errorCode == 32 || errorCode == 33;
                }
                return false;
            }

            private bool IsDisposed
            {
                get
                {
                    return _isDisposed;
                }
            }

            private void Dispose(bool disposing)
            {
                if (IsDisposed)
                {
                    return;
                }
			
                _isDisposed = true;
			
                if (disposing)
                {                    
                    _fileStream.Unlock(0, _fileStream.Length);
                    _fileStream.Dispose();
                }                
            }

            ~LockedFile()
            {
                Dispose(false);
            }            

            private bool _isDisposed;
            private readonly string _path;
            private readonly FileStream _fileStream;
        }

        /// <summary>
        /// The manifest is read in the constructor, and the full project is loaded only on the
        /// first access to ProjectFile.
        /// </summary>
        public class BackupFile
        {
            public BackupFile(string path)
            {
                if (string.IsNullOrEmpty(path))
                {
                    throw new ArgumentNullException("path");
                }

                if (!File.Exists(path))
                {
                    throw new FileNotFoundException("path");
                }

                _path = path;                
                _vrfManifest = ProjectFile.LoadManifest(path);
            }

            public DateTime CreationDate
            {
                get
                {
                    return _vrfManifest.CreationDate;
                }
            }                      

            public string OriginalFile
            {
                get
                {
                    return _vrfManifest.OriginalFile;
                }
            }

            public string Path
            {
                get
                {
                    return _path;
                }
            }

            public ProjectFile ProjectFile
            {
                get
                {
                    return _projectFile ?? (_projectFile = ProjectFile.Load(Path));
                }
            }

            /// <summary>
            /// True when the original is missing or is not a .pva file, or when its manifest is
            /// older than this backup. With equal dates the result is false, so cleanup deletes
            /// such a backup.
            /// </summary>
            public bool IsLaterThanTheOriginal
            {
                get
                {
                    return ManifestOfOriginal == null || ManifestOfOriginal.CreationDate < CreationDate;
                }
            }            

            /// <summary>
            /// Goes through the ProjectFile property, so the project is loaded if it was not loaded
            /// yet, then disposed before the file is deleted.
            /// </summary>
            public void Delete()
            {
                ProjectFile.Dispose();
                File.Delete(Path);
            }

            /// <summary>
            /// A manifest is cached only once it is found, so a null result is recomputed on every
            /// access. The extension check ignores case: plan.PVA gives .pva.
            /// </summary>
            private VrfManifest ManifestOfOriginal
            {
                get
                {
                    if (_manifestOfOriginal != null)
                    {
                        return _manifestOfOriginal;
                    }

                    if (File.Exists(_vrfManifest.OriginalFile))
                    {
                        string extension = System.IO.Path.GetExtension(_vrfManifest.OriginalFile);
                        if (extension != null && extension.ToLower() == ".pva")
                        {
                            _manifestOfOriginal = ProjectFile.LoadManifest(_vrfManifest.OriginalFile);
                        }
                    }
                    return _manifestOfOriginal;
                }
            }
            
            private readonly string _path;
            private ProjectFile _projectFile;
            private readonly VrfManifest _vrfManifest;
            private VrfManifest _manifestOfOriginal;
        }

        #endregion

        private readonly string _backupsDirectory;
        private TimeSpan _autoSaveTimeout;
        private bool _autoSaveEnabled;
        private ProjectViewModel _currentProject;
        private LockedFile _activeBackupFile;
        /// <summary>
        /// Guards _activeBackupFile between Stop on the UI thread and the copy in InternalSave.
        /// </summary>
        private readonly object _backupLock = new object();
        /// <summary>
        /// Written by the background save thread as well as by the UI thread.
        /// </summary>
        private DateTime _lastSave;
        private bool _isDisposed;
    }
}
