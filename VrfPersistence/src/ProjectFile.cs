/*
 * Reads and writes a project package: a zip archive holding a manifest entry, a binary-serialized
 * ProjectData entry, and background documents under Backgrounds/. Load reads the manifest,
 * deserializes the project data, then copies each referenced background into a memory stream keyed
 * by its document path. For archives with a non-zero file version it also copies the images stored
 * under each background's own folder. Every instance also owns a zip backed by a temporary file:
 * SaveBackground and SaveInternalImages add entries to it and save at once, while Save writes the
 * manifest and project data through temporary streams and then saves the archive under the given
 * name. Dispose releases all streams and the zip and deletes the temporary file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

using Ionic.Zip;

using Pelveza.Collections;
using Vrf.Persistence.Data;
using Vrf.Persistence.DataConverters;

namespace Vrf.Persistence
{
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public sealed class ProjectFile : IDisposable
    {
        private const string VrfDataFileName = "vrf.data";
        private const string ManifestName = "vrf.manifest";

        /// <summary>
        /// Backed by _tmpFileName, so entries added before Save are already on disk in the
        /// temporary archive.
        /// </summary>
        private readonly ZipFile _zipFile;
        private readonly string _tmpFileName;

        /// <summary>
        /// Keyed by BackgroundDocumentPath for current archives, or by the system index as text for
        /// version-0 archives.
        /// </summary>
        private readonly Dictionary<string, MemoryStream> _backgrounds;
        /// <summary>
        /// For each background document path, its images keyed by entry name minus the
        /// Backgrounds/&lt;name without extension&gt;/ prefix.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, MemoryStream>> _internalImages;

        /// <summary>
        /// Delete-on-close temporary streams given to the zip for the manifest and project data;
        /// closing them in Dispose removes their files.
        /// </summary>
        private readonly List<FileStream> _internalStreams;

        private bool _isDisposed;
        /// <summary>
        /// Dictionary capacities follow the system count; Manifest stays null here and is set only
        /// by Load.
        /// </summary>
        public ProjectFile(ProjectData projectData)
        {
            _tmpFileName = VrfFile.GetTempFileName();
            _zipFile = new ZipFile(_tmpFileName);

            _backgrounds = new Dictionary<string, MemoryStream>(projectData.Systems.Length);
            _internalImages = new Dictionary<string, Dictionary<string, MemoryStream>>(projectData.Systems.Length);

            _internalStreams = new List<FileStream>();
            ProjectData = projectData;
        }

        public static ProjectFile Load(string fileName)
        {
            // Empty names are rejected too, with ArgumentNullException.
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return Load(stream);
            }
        }

        public static ProjectFile Load(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            // The archive is closed when Load returns, which is why every background and image is
            // first copied into its own memory stream.
            using (var zipFile = ZipFile.Read(stream))
            {
                var manifest = LoadManifest(zipFile);
                var result = new ProjectFile(LoadProjectData(GetEntry(zipFile, VrfDataFileName)))
                {
                    Manifest = manifest
                };
                // Version-0 archives store backgrounds in per-system index folders and have no
                // internal images, so they need their own loader.
                if (manifest.FileVersion == 0)
                {
                    result.LoadBackgroundsVersion0(zipFile);
                }
                else
                {
                    result.LoadBackgrounds(zipFile);
                }
                return result;
            }
        }

        /// <summary>
        /// Reads only the manifest, without deserializing project data or loading backgrounds.
        /// </summary>
        public static VrfManifest LoadManifest(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return LoadManifest(stream);
            }
        }

        private static VrfManifest LoadManifest(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            using (var zipFile = ZipFile.Read(stream))
            {
                return LoadManifest(zipFile);
            }
        }

        public VrfManifest Manifest { get; private set; }

        public ProjectData ProjectData { get; private set; }

        /// <summary>
        /// Using this property to because it's needed only when save to a new ".vrf" file was saved.
        /// And it's saved in manifest.
        /// In others cases it's ignored.
        /// </summary>
        public string OriginalFile { private get; set; }

        public void SaveBackground(string fileName, FileStream background)
        {
            // Only the file name is kept, so C:\a\plan.dxf becomes Backgrounds/plan.dxf and
            // documents with the same file name share one entry; a name already present is left
            // unchanged and nothing is saved.
            var backgroundFile = @"Backgrounds/" + Path.GetFileName(fileName);
            if (!_zipFile.Entries.Any(entry => entry.FileName.Equals(backgroundFile)))
            {
                _zipFile.AddEntry(backgroundFile, background);
                _zipFile.Save();
            }            
        }

        public void SaveInternalImages(string dxfFileName, string imageHandle, FileStream background)
        {
            // For plan.dxf and handle 1A the entry is Backgrounds/plan/1A, the layout
            // LoadInternalImages later reads back.
            var dxfImageNames = @"Backgrounds/" + Path.GetFileNameWithoutExtension(dxfFileName);            
            var imageName = dxfImageNames + "/" + imageHandle;
            if (!_zipFile.Entries.Any(entry => entry.FileName.Equals(imageName)))
            {
                _zipFile.AddEntry(imageName, background);
                _zipFile.Save();
            }
        }

        /// <summary>
        /// Returns the instance's own stream, which Dispose closes, or null when the key is
        /// unknown.
        /// </summary>
        public Stream GetSystemBackground(string fileName)
        {
            MemoryStream result;
            return _backgrounds.TryGetValue(fileName, out result) ? result : null;
        }

        public IDictionary<string, MemoryStream> GetInternalImages(string fileName)
        {
            Dictionary<string, MemoryStream> internalImages;
            return _internalImages.TryGetValue(fileName, out internalImages) ? internalImages : null;
        }

        /// <summary>
        /// The manifest and project data are replaced in the temporary archive first, so the saved
        /// file holds the current state. An IOException goes to the application handler instead of
        /// propagating; other exceptions propagate.
        /// </summary>
        public void Save(string fileName)
        {
            try
            {
                SaveManifest();
                SaveProjectData();
                _zipFile.Save(fileName);
            }
            catch (IOException exception)
            {
                LanriDor.TSApplication.IOExceptionHandler(exception);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The first stream for a key wins; a later one is neither stored nor disposed here.
        /// </summary>
        private void AddBackground(string fileName, MemoryStream background)
        {
            if (!_backgrounds.ContainsKey(fileName))
            {
                _backgrounds.Add(fileName, background);
            }
        }

        /// <summary>
        /// Single throws when the entry is missing or appears more than once; this holds for every
        /// GetEntry call.
        /// </summary>
        private static VrfManifest LoadManifest(ZipFile zipFile)
        {
            return VrfManifest.Read(GetEntry(zipFile, ManifestName));
        }

        private static ProjectData LoadProjectData(Stream stream)
        {
            // Deserialization goes through VrfSerializationBinder, and the result is then
            // converted by PrincipleSystemsDataConverter before use.
            var binaryFormatter = new BinaryFormatter
            {
                Binder = new VrfSerializationBinder()
            };
            var result = (ProjectData)binaryFormatter.Deserialize(stream);
            PrincipleSystemsDataConverter.ConvertPrincipleSystems(result);
            return result;
        }

        /// <summary>
        /// Skips systems that are not SystemMountingData, parts with no background, and paths
        /// already loaded, so a document shared by several parts is read once.
        /// </summary>
        private void LoadBackgrounds(ZipFile zipFile)
        {
            foreach (var system in ProjectData.Systems)
            {
                var systemMounting = system as SystemMountingData;
                if (systemMounting == null)
                {
                    continue;
                }
                foreach (var systemPart in systemMounting.SystemParts)
                {
                    if (!string.IsNullOrEmpty(systemPart.BackgroundDocumentPath) &&
                        !_backgrounds.ContainsKey(systemPart.BackgroundDocumentPath))
                    {
                        var entryName = @"Backgrounds/" + Path.GetFileName(systemPart.BackgroundDocumentPath);
                        var entry = GetEntry(zipFile, entryName);

                        // The buffer is sized from the entry stream's length and filled by
                        // ReadFully, giving a memory copy independent of the archive.
                        var backgroundByteArray = new Byte[entry.Length];
                        ReadFully(entry, backgroundByteArray);

                        var background = new MemoryStream(backgroundByteArray);
                        AddBackground(systemPart.BackgroundDocumentPath, background);

                        LoadInternalImages(zipFile, systemPart.BackgroundDocumentPath);
                    }
                }
            }
        }

        /// <summary>
        /// Entry names are index/file name, e.g. system 2 with C:\x\plan.dxf reads 2/plan.dxf,
        /// stored under key 2. Because AddBackground keeps the first stream per key, only one
        /// background per system is kept.
        /// </summary>
        private void LoadBackgroundsVersion0(ZipFile zipFile)
        {
            var systems = ProjectData.Systems;
            for (var i = 0; i < systems.Length; i++)
            {
                var systemMounting = systems[i] as SystemMountingData;
                if (systemMounting == null)
                {
                    continue;
                }
                foreach (var systemPart in systemMounting.SystemParts)
                {
                    if (!string.IsNullOrEmpty(systemPart.BackgroundDocumentPath))
                    {
                        var entryName = i + "/" + Path.GetFileName(systemPart.BackgroundDocumentPath);
                        var entry = GetEntry(zipFile, entryName);

                        var backgroundByteArray = new Byte[entry.Length];
                        ReadFully(entry, backgroundByteArray);

                        var background = new MemoryStream(backgroundByteArray);
                        AddBackground(i.ToString(CultureInfo.InvariantCulture), background);
                    }
                }
            }
        }

        private void LoadInternalImages(ZipFile zipFile, string dxfDocumentName)
        {
            // For plan.dxf the prefix is Backgrounds/plan/, and an entry Backgrounds/plan/1A is
            // stored under key 1A.
            var dxfImageNames = @"Backgrounds/" + Path.GetFileNameWithoutExtension(dxfDocumentName) + "/";
            // Dictionary holding this document's images, taken from _internalImages through
            // GetOrAdd.
            var internalImages = _internalImages.GetOrAdd(dxfDocumentName);

            foreach (var entry in (from entry in zipFile.Entries
                                         where entry.FileName.StartsWith(dxfImageNames)
                                         select entry))
            {
                var imageStream = entry.OpenReader();

                var dxfImageByteArray = new Byte[imageStream.Length];
                ReadFully(imageStream, dxfImageByteArray);

                var image = new MemoryStream(dxfImageByteArray);
                // Dictionary.Add throws on a repeated key; LoadBackgrounds calls this once per
                // document path.
                internalImages.Add(entry.FileName.Replace(dxfImageNames, string.Empty), image);
            }
        }

        private void SaveManifest()
        {
            var stream = GetTemporaryStream();
            // OriginalFile is written into the manifest; the stream is then rewound so the zip
            // reads the manifest from its start.
            VrfManifest.Write(stream, OriginalFile);
            stream.Position = 0;
            _zipFile.UpdateEntry(ManifestName, stream);
        }

        private void SaveProjectData()
        {
            var stream = GetTemporaryStream();
            var binaryFormatter = new BinaryFormatter();
            // Serialized without a binder; the binder applies only when reading. The rewind below
            // lets the zip read from the start.
            binaryFormatter.Serialize(stream, ProjectData);
            stream.Position = 0;
            _zipFile.UpdateEntry(VrfDataFileName, stream);
        }

        private Stream GetTemporaryStream()
        {
            // The file is deleted when the stream is closed, and the stream is tracked in
            // _internalStreams so Dispose closes it.
            var result = new FileStream(
              Path.GetTempFileName(),
              FileMode.Open,
              FileAccess.ReadWrite,
              FileShare.ReadWrite,
              8,
              FileOptions.DeleteOnClose);
            _internalStreams.Add(result);
            return result;
        }

        private static Stream GetEntry(ZipFile zipFile, string entryName)
        {
            return zipFile.Entries.Single(entry => entry.FileName == entryName).OpenReader();
        }

        private static void ReadFully(Stream stream, Byte[] buffer)
        {
            var offset = 0;
            int read;
            // Stops when the buffer is full or the stream returns zero bytes; a shorter stream
            // leaves the rest of the buffer as zeros.
            while (offset < buffer.Length && (read = stream.Read(buffer, offset, buffer.Length - offset)) > 0)
            {
                offset += read;
            }
        }

        /// <summary>
        /// The flag makes repeated calls do nothing; with disposing false, nothing is released, not
        /// even the temporary archive file.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_isDisposed)
            {
                return;
            }
            _isDisposed = true;
            if (disposing)
            {
                foreach (var memoryStream in _backgrounds.Values)
                {
                    memoryStream.Dispose();
                }
                _backgrounds.Clear();

                foreach (var dictionary in _internalImages.Values)
                {
                    foreach (var memoryStream in dictionary.Values)
                    {
                        memoryStream.Dispose();
                    }
                }

                foreach (var fileStream in _internalStreams)
                {
                    fileStream.Dispose();
                }

                _backgrounds.Clear();
                _internalImages.Clear();

                _zipFile.Dispose();
                VrfFile.SafelyDelete(_tmpFileName);
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called, and only marks the instance as disposed.
        /// </summary>
        ~ProjectFile()
        {
            Dispose(false);
        }
    }
}
