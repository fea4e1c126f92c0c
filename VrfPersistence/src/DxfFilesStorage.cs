using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Vrf.Persistence
{
	/// <summary>
	/// Хранилище DXF-файлов
	/// </summary>
	public abstract class DxfFilesStorage : IDisposable
	{
		#region Поля

		/// <summary>
		/// Имя хранилища
		/// </summary>
		private readonly string _name;

		#endregion

		#region Конструктор

		protected DxfFilesStorage(string name)
		{
			_name = name;
		}

		#endregion

		#region Свойства

		/// <summary>
		/// Имя хранилища
		/// </summary>
		protected string StorageName
		{
			get { return _name; }
		}

		/// <summary>
		/// Признак того, что состояние объекта является недействительным 
		/// </summary>
		protected bool IsDisposed
		{ get; private set; }

		#endregion

		#region Методы

		/// <summary>
		/// Добавление файла схемы в существующий каталог для системы
		/// </summary>
		/// <param name="systemName">Имя системы (каталога), в который помещается схема для переноса</param>
		/// <param name="schemeName">Имя файла схемы для переноса</param>
		/// <param name="schemeTempFilePath">Полный путь к временному файлу схемы, который необходимо добавить в указанный каталог</param>
		public void AddSystemScheme(string systemName, string schemeName, string schemeTempFilePath)
		{
			systemName = ValidateFilePath(systemName);
			schemeName = ValidateFilePath(schemeName);

			// This overload always moves the file, so the temporary file is deleted after it is
			// added.
			AddSystemSchemeCore(systemName, schemeName, schemeTempFilePath, true);
		}

		/// <summary>
		/// Добавление файла схемы в существующий каталог для системы указанного уровни в существующем каталоге другой системы
		/// </summary>
		/// <param name="systemName1">Имя первой системы (первый уровень каталогов)</param>
		/// <param name="systemName2">Имя второй системы (второй уровень каталогов), в который помещается схема для переноса</param>
		/// <param name="schemeName">Имя файла схемы для переноса</param>
		/// <param name="schemeTempFilePath">Полный путь к временному файлу схемы, который необходимо добавить в указанный каталог</param>
		/// <param name="deleteSource">Флаг, указывающий (если true), что файл нужно переместить (после добавления удалить временный файл)</param>
		public void AddSystemScheme(string systemName1, string systemName2, string schemeName, string schemeTempFilePath, bool deleteSource = true)
		{
			systemName1 = ValidateFilePath(systemName1);
			systemName2 = ValidateFilePath(systemName2);
			schemeName = ValidateFilePath(schemeName);

			// Names are cleaned before joining, so a slash inside a name turns into '_' and this
			// separator is the only one, giving exactly two folder levels: "A/B" and "C" become
			// "A_B/C".
			string systemName = String.Format("{0}/{1}", systemName1, systemName2);
			AddSystemSchemeCore(systemName, schemeName, schemeTempFilePath, deleteSource);
		}

		/// <summary>
		/// Сохранение состояния объекта
		/// </summary>
		public virtual void Save()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			// After an explicit Dispose the finalizer does not run.
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Repeated calls do nothing, so derived overrides should check this flag before
			// releasing anything.
			if (IsDisposed)
				return;

			IsDisposed = true;
		}

		/// <summary>
		/// Добавление файла схемы настройки системы электропитания в проект
		/// </summary>
		/// <param name="name">Имя добавляемого файлаcхемы</param>
		/// <param name="filePath">Полный путь к файлу схемы для переноса</param>
		public abstract void AddProjectWiringScheme(string name, string filePath);

		/// <summary>
		/// Добавление файла схемы в указанный каталог
		/// </summary>
		/// <param name="systemName">Имя системы (каталога), в который помещается схема для переноса</param>
		/// <param name="schemeName">Имя файла схемы для переноса</param>
		/// <param name="filePath">Полный путь к временному файлу схемы, который необходимо добавить в указанный каталог</param>
		/// <param name="deleteSource">Флаг, указывающий (если true), что файл нужно переместить (после добавления удалить временный файл)</param>
		protected abstract void AddSystemSchemeCore(string systemName, string schemeName, string filePath, bool deleteSource);

		/// <summary>
		/// Проверка и исправление пути к файлу (из-за невалидных имен систем в "Сх.эл.принц." могут появиться запрещённые в имени файла символы "?\/|<>:"" и т.д.)
		/// </summary>
		/// <param name="path">Путь к файлу, требующий исправление</param>
		private static string ValidateFilePath(string path)
		{
			// A null or empty name becomes "_", so no folder or file name segment is ever empty.
			if (String.IsNullOrEmpty(path))
				return '_'.ToString(CultureInfo.InvariantCulture);

			// Each character that is invalid in a file name becomes '_', so the length never
			// changes: "a?b:c" becomes "a_b_c".
			return Path.GetInvalidFileNameChars().Aggregate(path,
				(current, invalidPathChar) => current.Replace(invalidPathChar, '_'));
		}

		#endregion

		#region Деструкторы

		/// <summary>
		/// Деструктор объекта.
		/// </summary>
		~DxfFilesStorage()
		{
			// Overrides get false here and must not touch other managed objects, which may already
			// be finalized.
			Dispose(false);
		}

		#endregion
	}
}
