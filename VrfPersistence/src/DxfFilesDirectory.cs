/*
 * Writes DXF scheme files into a new folder on disk rather than into an archive. The constructor
 * picks and creates a folder that did not exist before. Each added scheme is then copied from its
 * temp file into that folder, with system schemes going into a subfolder named after the system.
 * Files are written at once, so nothing is held open between calls.
 */
using System;
using System.IO;

namespace Vrf.Persistence
{
    public sealed class DxfFilesDirectory : DxfFilesStorage
    {
        private readonly string _dirName;

        public DxfFilesDirectory(string name) : base(name)
        {
            _dirName = GetDirectory(name);
        }
        #region Implementation IDxfFilesStorage
        /// <summary>
        /// The project wiring scheme lands at the folder root, and its temp file is always removed
        /// after copying.
        /// </summary>
        public override void AddProjectWiringScheme(string name, string schemeTempFilePath)
        {
            Copy(name, schemeTempFilePath);
        }
        #endregion
        #region Overrides of DxfFilesStorage
        protected override void AddSystemSchemeCore(string systemName, string schemeName, string schemeTempFilePath, bool deleteSource)
        {
            // For example, system "S1" and scheme "a.dxf" become "S1" and "a.dxf" joined by the
            // platform path separator under the storage folder.
            var name = Path.Combine(systemName, schemeName);
            Copy(name, schemeTempFilePath, deleteSource);
        }
        #endregion
        #region Private
        /// <summary>
        /// An empty name throws, and an existing folder is never reused but replaced by a numbered
        /// sibling name.
        /// </summary>
        private static string GetDirectory(string storageName)
        {
            if (string.IsNullOrEmpty(storageName))
                throw new ArgumentNullException("storageName");

            if (Directory.Exists(storageName)) storageName = GetUniqueDirectory(storageName);
            Directory.CreateDirectory(storageName);
            return storageName;
        }
        private static string GetUniqueDirectory(string directoryName)
        {
            int itr = 1;
            string result;
            do
            {
                // For example, if "Out" and "Out(01)" exist, this tries "Out(01)" and then returns
                // "Out(02)"; the 00 format pads the number to two digits.
                result = string.Format("{0}({1:00})", directoryName, itr++);
            } while (Directory.Exists(result));

            return result;
        }        
        /// <summary>
        /// Builds the target under the storage folder and creates missing parent folders. It then
        /// either copies and deletes the temp file or copies it and keeps the source, overwriting
        /// any existing target.
        /// </summary>
        private void Copy(string name, string tempFilePath, bool deleteSource = true)
        {
            var dstFileName = Path.Combine(_dirName, name);
            var directoryName = Path.GetDirectoryName(dstFileName);

            if (string.IsNullOrEmpty(directoryName))
                throw new ArgumentNullException();

            if (!Directory.Exists(directoryName))
                Directory.CreateDirectory(directoryName);

            if(deleteSource)
                VrfFile.CopyAndDeleteSourse(tempFilePath, dstFileName, true, LanriDor.TSApplication.IOExceptionHandler);
            else
                VrfFile.Copy(tempFilePath, dstFileName, true, LanriDor.TSApplication.IOExceptionHandler);
        }
        #endregion
    }// class DxfFilesDirectory
}
