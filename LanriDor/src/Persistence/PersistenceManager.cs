/*
 * Opens, saves and restores projects for the main form, working alongside the AutoSaveManager
 * backups. The backup list is read once at construction and feeds the restore dialog. Opening a
 * file first shows a file dialog if no name is given. It then offers any backup for that file,
 * refuses read-only files, and loads by extension. The loaded project becomes the main form's
 * current project and the file is added to the MRU list. Both save methods set
 * AutoSaveManager.Saving for the duration of the write and clear it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LanriDor.Forms;
using Vrf.Presentation.ViewModels;

namespace LanriDor.Persistence
{
    sealed class PersistenceManager
    {
        public const string PvaFileExtension = ".pva";
        private const string ApplicationFileExtensionForSave = " (*.pva) |*.pva";
        private const string ApplicationFileExtensionForLoad = " (*.pva,*.spw) |*.pva;*.spw";

        private const string SpwFileExtension = ".spw";
        
        /// <summary>
        /// A snapshot taken at construction; backups created later do not appear in the restore
        /// form.
        /// </summary>
        private readonly IList<AutoSaveManager.BackupFile> _backupFiles;
        private readonly AutoSaveManager _autoSaveManager;

        public PersistenceManager(AutoSaveManager autoSaveManager)
        {
            _autoSaveManager = autoSaveManager;
            _backupFiles = autoSaveManager.GetBackupsList().ToList();
        }

        /// <summary>
        /// Returns true only when backups exist and the user closes the restore form with OK. With
        /// no backups the form is not shown.
        /// </summary>
        public bool ShowRestoreFilesForm()
        {
            if (_backupFiles.Any() && new RestoreFilesForm(this, _backupFiles).ShowDialog() == DialogResult.OK)
                return true;
            return false;
        }
        public bool OpenFile(string fileName)
        {
            // An empty name skips the existence check so that LoadProject shows the open dialog. A
            // name that does not exist shows a translated error and returns false.
            if (fileName!= string.Empty && !File.Exists(fileName))
            {
                TSApplication.Instance.translator.translateDialog(113, 5, MessageBoxButtons.OK, MessageBoxIcon.Hand, fileName);
                return false;
            }

            // After a successful load the MRU menu is reloaded and toolbar state is refreshed.
            if (LoadProject(fileName))
            {
                TfrmMain.Current.LoadMru();
                TfrmMain.Current.DisableToolbarsWhenNoProject();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads the backup's project and attaches autosave to that same backup file before making
        /// the project current. The project is then marked changed, so the restored state counts as
        /// unsaved.
        /// </summary>
        public void RestoreProjectFromBackupFile(AutoSaveManager.BackupFile backupFileFile)
        {
            try
            {
                ProjectViewModel newProject = SaveLoadHelper.LoadProject(backupFileFile.ProjectFile);
                _autoSaveManager.AttachToExistingBackupFile(newProject, backupFileFile);
                TfrmMain.Current.ChangeCurrentProject(newProject);
                
                if (CurrentProject != null)
                    CurrentProject.ProjectChanged = true;
            }
            catch (TargetInvocationException tae)
            {
                Logger.Log(tae);
                // Only an InvalidDataException wrapped in the invocation exception is reported to
                // the user. Any other inner cause is rethrown after logging.
                if (tae.InnerException is InvalidDataException)
                    TSApplication.Instance.translator.translateDialog(994, 619, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    throw;
            }
            catch (IOException ioe)
            {
                Logger.Log(ioe);
                TSApplication.Instance.translator.translateDialog(804, 619, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on success and failure alike, so the menu and toolbars match whatever
                // project is current afterward.
                TfrmMain.Current.LoadMru();
                TfrmMain.Current.DisableToolbarsWhenNoProject();
            }
        }

        public static void SaveProjectAs(ProjectViewModel project)
        {
            // The suggested name is the existing file path, or the project name plus ".pva" when
            // the project has never been saved.
            using (var saveFileDialog = new SaveFileDialog
                                            {
                                                Title = TSApplication.Instance.translateString(111),
                                                Filter = TSApplication.Instance.translator.getString(112) + ApplicationFileExtensionForSave,
                                                FileName = string.IsNullOrEmpty(project.FileName) ? project.ProjectName + PvaFileExtension : project.FileName
                                            })
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    TfrmMain.Current.ActivateOrCreateProjectOverviewTab(project, false);

                    string filename = saveFileDialog.FileName;

                    // Any other extension is kept and ".pva" is appended, so "plan.txt" becomes
                    // "plan.txt.pva".
                    if (Path.GetExtension(filename) != PvaFileExtension)
                        filename = filename + PvaFileExtension;

                    try
                    {
                        // Saving stays true only while the file is written; finally clears it even
                        // when the write throws. The project takes the new name and is marked
                        // unchanged only when the write succeeds.
                        TfrmMain.Current.AutoSaveManager.Saving = true;
                        SaveLoadHelper.SaveProjectToFile(filename, project);
                        project.FileName = filename;
                        project.Model.projectChanged = false;
                    }
                    catch (IOException ioe)
                    {
                        TSApplication.IOExceptionHandler(ioe);
                    }
                    catch (UnauthorizedAccessException uae)
                    {
                        // Wrapping access errors in an IOException lets one handler report both
                        // kinds of failure.
                        TSApplication.IOExceptionHandler(new IOException(uae.Message, uae));
                    }
                    finally
                    {
                        TfrmMain.Current.AutoSaveManager.Saving = false;
                    }
                }
            }
        }
        /// <summary>
        /// Writes to the given path without a dialog. The name and change flag are updated only
        /// when the write does not throw.
        /// </summary>
        public static void SaveProject(string filename, ProjectViewModel project)
        {
            try
            {
                TfrmMain.Current.AutoSaveManager.Saving = true;
                TfrmMain.Current.ActivateOrCreateProjectOverviewTab(project, false);
                
                SaveLoadHelper.SaveProjectToFile(filename, project);
                project.FileName = filename;
                project.ProjectChanged = false;
            }
            catch (IOException ioe)
            {
                TSApplication.IOExceptionHandler(ioe);
            }
            catch (UnauthorizedAccessException uae)
            {
                TSApplication.IOExceptionHandler(new IOException(uae.Message, uae));
            }
            finally
            {
                TfrmMain.Current.AutoSaveManager.Saving = false;
            }
        }

        /// <summary>
        /// Checks if we can open file that has given extension
        /// </summary>
        public bool CanOpenFile(string fileExtension)
        {
            // A null extension counts as empty and is rejected. The match ignores case but needs
            // the leading dot, so ".PVA" is accepted and "pva" is not.
            var extension = fileExtension == null ? string.Empty : fileExtension.ToLower();
            return extension == PvaFileExtension || extension == SpwFileExtension;
        }

        private ProjectViewModel CurrentProject
        {
            get { return TfrmMain.Current.CurrentProject; }
        }
        /// <summary>
        /// Returns true when a backup was restored or a .pva or .spw file was loaded.
        /// </summary>
        private bool LoadProject(string filename)
        {
            bool result = false;

            // If the dialog is cancelled the name stays empty, so both the restore attempt and the
            // existence check fail and the method returns false.
            if (string.IsNullOrEmpty(filename))
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.Title = TSApplication.Instance.translator.getString(10);
                    dlg.Filter = TSApplication.Instance.translator.getString(112) + ApplicationFileExtensionForLoad;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        filename = dlg.FileName;
                    }
                }
            }

            // A restored backup takes the place of the file itself; the file on disk is not read
            // in that case.
            if (TryToRestore(filename))
                return true;

            var extension = Path.GetExtension(filename);

            // Names without an extension are rejected without any message.
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename) && !string.IsNullOrEmpty(extension))
            {
                // test if file is readonly
                if (new FileInfo(filename).IsReadOnly)
                {
                    TSApplication.Instance.translator.translateDialog(1526, 5, MessageBoxButtons.OK, MessageBoxIcon.Hand, filename);
                    return false;
                }

                extension = extension.ToLower();
                ProjectViewModel fchProject = null;

                // Any other extension leaves fchProject null, so the method returns false.
                if (extension == SpwFileExtension)
                {
                    fchProject = SaveLoadHelper.LoadSpwProjectFromFile(filename);
                    if (fchProject != null)
                        fchProject.FileName = string.Empty;   //force the save as for *.spw file
                }
                else if (extension == PvaFileExtension)
                {
                    fchProject = SaveLoadHelper.LoadProjectFromFile(filename);
                    if (fchProject != null)
                        fchProject.FileName = filename;
                }

                if (fchProject != null)
                {
                    TfrmMain.Current.ChangeCurrentProject(fchProject);
                    // A .spw project keeps the empty name assigned above, so its first save asks
                    // for a .pva name instead of writing over the .spw file.
                    if (extension == PvaFileExtension)
                        CurrentProject.FileName = filename;
                    TLog.WriteMRULine(filename);
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true only when the user accepts the backup and a project is current afterward.
        /// Answering No deletes the backup so it is not offered again. Answering No, or a restore
        /// that leaves no current project, returns false and lets the normal load go ahead.
        /// </summary>
        private bool TryToRestore(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !File.Exists(fileName))
                return false;

            AutoSaveManager.BackupFile backupFoundFile;

            if (TfrmMain.Current.AutoSaveManager.TryGetBackupForFile(fileName, out backupFoundFile))
            {
                switch (MessageBox.Show(
                    TSApplication.Instance.translateString(1506),
                    TSApplication.Instance.translateString(1502),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        RestoreProjectFromBackupFile(backupFoundFile);

                        if (CurrentProject != null)
                            return true;

                        break;

                    case DialogResult.No:
                        backupFoundFile.Delete();

                        break;

                    default:
                        break;
                }
            }

            return false;
        }
    }
}
