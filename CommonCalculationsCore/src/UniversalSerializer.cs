/*
 * Reads and writes any XmlSerializer-compatible type as XML: from a file path, from an open
 * stream, or to a file. Each call builds its own XmlSerializer for T.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CommonCalculationsCore
{
    public class UniversalSerializer
    {
        /// <summary>
        /// Получение данных
        /// </summary>
        /// <param name="path">Полный путь к файлу</param>
        public static T GetDataFromXml<T>(string path)
        {
            var returnValue = default(T);
            // A missing file throws ApplicationException with the path in its message.
            if (File.Exists(path))
            {

                using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    var ser = new XmlSerializer(typeof(T));
                    returnValue = (T)ser.Deserialize(fs);
                    fs.Close();
                }
            }
            else
            {
                throw new ApplicationException(string.Format("File for deserialization not found. Path: {0}", path));
            }
            return returnValue;
        }

        /// <summary>
        /// Reads from the stream's current position; the stream is not closed here, so the caller
        /// keeps it.
        /// </summary>
        public static T GetDataFromXml<T>(Stream dataStream)
        {
            var returnValue = default(T);

            var ser = new XmlSerializer(typeof(T));
            returnValue = (T)ser.Deserialize(dataStream);

            return returnValue;
        }

        /// <summary>
        /// Сериализация данных
        /// </summary>
        public static void SaveDataToXml<T>(T fsData, string path)
        {
            var directoryName = System.IO.Path.GetDirectoryName(path);

            // GetDirectoryName gives an empty string for a bare file name, so no directory is
            // created and the file goes to the current directory.
            if (directoryName != string.Empty && !Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }

            // FileMode.Create replaces an existing file.
            using (var fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                // A null encoding makes XmlTextWriter write UTF-8 and leave the encoding out of
                // the XML declaration.
                using (var writer = new XmlTextWriter(fs, null))
                {
                    var ser = new XmlSerializer(typeof(T));
                    ser.Serialize(writer, fsData);
                }
                fs.Close();
            }
        }
    }
}
