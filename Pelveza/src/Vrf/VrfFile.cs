using System;
using System.IO;
using System.Linq;

namespace Vrf
{
    /// <summary>
    /// Статический класс, предназначенный для работы с файлами.
    /// </summary>
    public static class VrfFile
    {
        #region Методы

        /// <summary>
        /// Копирует существующий <paramref name="sourceFileName"/> файл на новый <paramref name="destFileName"/>.
        /// </summary>
        /// <param name="sourceFileName">Файл для копирования.</param>
        /// <param name="destFileName">Имя нового файла.</param>
        /// <param name="exceptionHandler">Обработчик исключений.</param>
        public static void Copy(string sourceFileName, string destFileName, Action<IOException> exceptionHandler = null)
        {
            // With overwrite false, an existing destination makes File.Copy throw IOException,
            // which is routed to the handler.
            Copy(sourceFileName, destFileName, false, exceptionHandler);
        }

        /// <summary>
        /// Копирует существующий <paramref name="sourceFileName"/> файл на новый <paramref name="destFileName"/>. 
        /// Если <paramref name="overwrite"/> имеет значение равное <c>true</c>, то перезаписывает существующий файл.
        /// </summary>
        /// <param name="sourceFileName">Файл для копирования.</param>
        /// <param name="destFileName">Имя нового файла.</param>
        /// <param name="overwrite">Перезаписать существующий файл.</param>
        /// <param name="exceptionHandler">Обработчик исключений.</param>
        public static void Copy(string sourceFileName, string destFileName, bool overwrite, Action<IOException> exceptionHandler = null)
        {
            #region try/catch

            try
            {
                // Only IOException and its subclasses are caught. Argument and access errors such
                // as UnauthorizedAccessException always propagate, even when a handler is given.
                File.Copy(sourceFileName, destFileName, overwrite);
            }
            catch (IOException exception)
            {
                // When a handler is given, the exception is swallowed after the handler runs, so
                // the caller learns of the failure only through the handler. The bare throw keeps
                // the original stack trace.
                if (exceptionHandler != null)
                    exceptionHandler(exception);
                else
                    throw;
            }

            #endregion
        }

        /// <summary>
        /// Копирует существующий <paramref name="sourceFileName"/> файл на новый <paramref name="destFileName"/>. 
        /// Если <paramref name="overwrite"/> имеет значение равное <c>true</c>, то перезаписывает существующий файл.
        /// Файл <paramref name="sourceFileName"/> в любом случае будет удалён.
        /// </summary>
        /// <param name="sourceFileName">Файл для копирования.</param>
        /// <param name="destFileName">Имя нового файла.</param>
        /// <param name="overwrite">Перезаписать существующий файл.</param>
        /// <param name="exceptionHandler">Обработчик исключений.</param>
        public static void CopyAndDeleteSourse(string sourceFileName, string destFileName, bool overwrite, Action<IOException> exceptionHandler = null)
        {
            try
            {
                // The finally block deletes the source even when the copy failed or threw.
                Copy(sourceFileName, destFileName, overwrite, exceptionHandler);
            }
            finally
            {
                SafelyDelete(sourceFileName);
            }
        }

        /// <summary>
        /// Безопасное удаление файла.
        /// </summary>
        /// <param name="path">Текущий путь.</param>
        /// <returns><c>true</c> - файл успешно удалён; иначе <c>false</c>.</returns>        
        public static bool SafelyDelete(string path)
        {
            #region try/catch

            try
            {
                // File.Delete does not throw for a missing file, so a nonexistent path still
                // returns true. A null or malformed path returns false.
                File.Delete(path);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

            #endregion
        }

        /// <summary>
        /// Возвращает имя временного файла (файла с расширением .zip) в папке Temp.
        /// </summary>
        /// <returns></returns>
        public static string GetTempFileName()
        {
            // Only a name is produced and no file is created. The new Guid per call keeps names
            // from repeating.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".zip");
        }

        /// <summary>
        /// Проверяет, содержит ли строка недопустимые символы для файловой системы.
        /// </summary>
        /// <param name="value">Проверяемая строка.</param>
        /// <returns><c>true</c> - если содержит недопустимые символы для файловой системы; иначе <c>false</c>.</returns>
        public static bool ContainsInvalidCharacters(string value)
        {
            // The file-name set includes the path separators, so a full path such as one
            // containing '\' reports true. A null value throws at ToCharArray, and an empty string
            // returns false.
            var directoryInvalidChars = Path.GetInvalidFileNameChars();
            var stringChars = value.ToCharArray();

            var commonChars = stringChars.Intersect(directoryInvalidChars);
            return commonChars.Any();
        }

        #endregion
    }
}
