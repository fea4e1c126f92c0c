/*
 * Collects DXF scheme files as open read streams and packs them into one zip archive at the
 * storage path. The project wiring scheme goes to the archive root, and each system scheme goes to
 * an entry named "system/scheme". Streams stay open from the Add calls until Save has written the
 * archive. Dispose then closes them and deletes the temp files marked for removal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using Ionic.Zip;

namespace Vrf.Persistence
{
    public sealed class DxfFilesArchive : DxfFilesStorage
    {
        /// <summary>
        /// Streams whose source temp files are deleted on Dispose: the project wiring stream and
        /// system schemes added with deleteSource true.
        /// </summary>
        private readonly List<FileStream> _streamsToDispose = new List<FileStream>();

        private string _projectWiringName;
        private FileStream _projectWiringStream;
        /// <summary>
        /// Maps system name, then scheme name, to the open stream of that scheme. All of these are
        /// closed on Dispose, but only those also in _streamsToDispose have their files deleted.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, FileStream>> _systemSchemes;

        public DxfFilesArchive(string fileName) : base(fileName)
        {
            _systemSchemes = new Dictionary<string, Dictionary<string, FileStream>>();
        }
        /// <summary>
        /// A second call replaces the name and stream used for the archive, while the earlier
        /// stream stays in _streamsToDispose and is still closed and its file deleted on Dispose.
        /// </summary>
        public override void AddProjectWiringScheme(string name, string schemeTempFilePath)
        {
            _projectWiringName = name;
            _projectWiringStream = OpenStream(schemeTempFilePath);
            _streamsToDispose.Add(_projectWiringStream);
        }
        public override void Save()
        {
            try
            {
                // The archive is built in a temp file and copied over StorageName only afterwards,
                // so a failure while zipping leaves any existing storage file as it was.
                var tempFile = VrfFile.GetTempFileName();
                using (var zipFile = new ZipFile(tempFile, Encoding.UTF8))
                {
                    SaveProjectScheme(zipFile);
                    SaveSystemsScheme(zipFile);
                    // The added streams are read here, so they must still be open; Dispose must
                    // not run before Save.
                    zipFile.Save(tempFile);
                } //using 
                // Copies with overwrite and then removes the temp zip; IO errors in the copy go to
                // the same application handler as the catch below.
                VrfFile.CopyAndDeleteSourse(tempFile, StorageName, true, LanriDor.TSApplication.IOExceptionHandler);
            }
            catch (IOException ex)
            {
                LanriDor.TSApplication.IOExceptionHandler(ex);
            }
        }

        #region Implementation IDisposable
        /// <summary>
        /// If the scheme name is already present under that system, the first stream is kept and
        /// the new file is neither opened nor deleted later.
        /// </summary>
        protected override void AddSystemSchemeCore(string systemName, string schemeName, string schemeTempFilePath, bool deleteSource)
        {
            Dictionary<string, FileStream> systemSchemes;
            if (!_systemSchemes.TryGetValue(systemName, out systemSchemes))
            {
                systemSchemes = new Dictionary<string, FileStream>();
                _systemSchemes.Add(systemName, systemSchemes);
            }

            if (!systemSchemes.ContainsKey(schemeName))
            {
                var stream = OpenStream(schemeTempFilePath);
                systemSchemes.Add(schemeName, stream);

                if (deleteSource)
                {
                    // Не-переименованные схемы, для которых deleteSource == false, не нужно удалять
                    _streamsToDispose.Add(stream);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (IsDisposed) return;
            if (disposing)
            {
                foreach (var schemes in _systemSchemes.Values)
                    foreach (var schemeStream in schemes.Values)
                        schemeStream.Dispose();
                _systemSchemes.Clear();

                // Each stream is closed before its file is deleted, because on Windows a handle
                // opened without delete sharing would keep the file from being removed.
                foreach (var fs in _streamsToDispose)
                {
                    fs.Dispose();
                    VrfFile.SafelyDelete(fs.Name);
                }
                _streamsToDispose.Clear();

                _projectWiringStream = null;
            }

            base.Dispose(disposing);
        }

        #endregion // Implementation IDisposable

        #region Private
        /// <summary>
        /// Opens a read-only handle that still lets other code open the same file for reading or
        /// writing.
        /// </summary>
        private FileStream OpenStream(string filePath)
        {
            return File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        }
        private void SaveProjectScheme(ZipFile zipFile)
        {
            // If no wiring scheme was added, the archive holds only system entries.
            if (_projectWiringStream != null && !string.IsNullOrEmpty(_projectWiringName))
                zipFile.AddEntry(_projectWiringName, _projectWiringStream);
        }
        private void SaveSystemsScheme(ZipFile zipFile)
        {
            foreach (var systemScheme in _systemSchemes)
            {
                var systemName = systemScheme.Key;
                var systemSchemes = systemScheme.Value;

                foreach (var schemeStreams in systemSchemes)
                {
                    var schemeName = schemeStreams.Key;
                    var stream = schemeStreams.Value;

                    // For example, system "S1" and scheme "a.dxf" give the entry "S1/a.dxf", a
                    // folder per system inside the zip.
                    zipFile.AddEntry(string.Format("{0}/{1}", systemName, schemeName), stream);
                }
            } //foreach systemScheme
        }

        #endregion
    }// class DxfFilesArchive

}
