using System;
using System.IO;
using System.Reflection;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Vrf.Persistence
{
    /// <summary>
    ///     Представляет файл-манифест входящий в архив с данными Васфинатора
    /// </summary>
    [Serializable]
    [XmlRoot( "manifest" )]
    public sealed class VrfManifest
    {
        #region Constant

        /// <summary>
        ///     Название приложения
        /// </summary>
        internal const string ApplicationName = "Lorvolin VRF Advanced";

        /// <summary>
        ///     Version of vrf architect data file format
        ///     It's allowed to change file format only while change this value
        /// </summary>
        internal const UInt16 CurrentFileVersion = 1;

        private string _originalFile;

        #endregion

        #region Public properties

        /// <summary>
        ///     Название приложения
        /// </summary>
        [XmlElement( "application", Form = XmlSchemaForm.Unqualified )]
        public string Application { get; set; }

        /// <summary>
        ///     Версия приложения
        /// </summary>
        [XmlElement( "application-version", Form = XmlSchemaForm.Unqualified )]
        public string ApplicationVersion { get; set; }

        /// <summary>
        ///     Формат файла-данных
        /// </summary>
        [XmlElement( "file-version", Form = XmlSchemaForm.Unqualified )]
        public UInt16 FileVersion { get; set; }

        [XmlElement( "creation-date", Form = XmlSchemaForm.Unqualified )]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Полный путь к файлу Архива, из которого был создан данный.
        /// </summary>
        /// <returns>Path to original VRF file</returns>
        [XmlElement("original-file", Form = XmlSchemaForm.Unqualified)]
        public string OriginalFile
        {
            get
            {
                return _originalFile;
            }
            set
            {
                _originalFile = value;
                OriginalFileSpecified = !string.IsNullOrEmpty(_originalFile);
            }
        }

        [XmlIgnore]
        public bool OriginalFileSpecified { get; set; }

        #endregion

        #region Internal methods

        /// <summary>
        /// Reads the specified stream and deserialize manifest from it
        /// </summary>
        /// <param name="stream">The stream.</param>
        internal static VrfManifest Read( Stream stream )
        {
            if( stream == null )
            {
                throw new ArgumentNullException("stream");
            }

            VrfManifest manifest = ( VrfManifest ) new XmlSerializer( typeof( VrfManifest ) ).Deserialize( stream );

            if( manifest.Application != ApplicationName )
            {
                throw new InvalidDataException( "Invalid file" );
            }

            return manifest;
        }

        /// <summary>
        ///     Записать манифест в поток
        /// </summary>
        internal static void Write(Stream stream, string originalFile = null)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            Assembly appAssembly = Assembly.GetEntryAssembly();

            string version = string.Empty;

            if( appAssembly != null )
            {
                version = appAssembly.GetName().Version.ToString();
            }

            VrfManifest manifest = new VrfManifest {
                                                   Application = ApplicationName,
                                                   ApplicationVersion = version,
                                                   FileVersion = CurrentFileVersion,
                                                   CreationDate = DateTime.Now,
                                                   OriginalFile = originalFile
                                                   };

            XmlSerializer xs = new XmlSerializer( typeof( VrfManifest ) );
            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            ns.Add( string.Empty, string.Empty );
            xs.Serialize( stream, manifest, ns );
        }
        #endregion
    }
}
