/*
 * Reads a key=value text file into a case-insensitive map from model name to file path, and
 * answers unknown names with null. Instance creates a single mapping from UnitImages.ini in the
 * AC\Units folder under the base directory.
 */
using System.Collections.Generic;
using System.IO;

namespace LanriDor.Classes
{
	internal sealed class UnitFileMapping
	{
		private static UnitFileMapping _instance;
		private readonly Dictionary<string, string> _mapping;

		public UnitFileMapping(string filesDirPath, string fileMapping)
		{
			_mapping = new Dictionary<string, string>(System.StringComparer.OrdinalIgnoreCase);

			string configPath = Path.Combine(filesDirPath, fileMapping);
			// With no config file, the map stays empty and every lookup returns null.
			if (!File.Exists(configPath))
				return;

			using (StreamReader reader = File.OpenText(configPath))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					var items = line.Split('=');
					// Lines with no '=' or with several, and lines with an empty value, are
					// skipped. Keys are trimmed, but values are not.
					if (items.Length != 2 || string.IsNullOrEmpty(items[1]))
						continue;

					// A repeated key throws ArgumentException, even when only its case differs,
					// for example "A=x" followed by "a=y".
					_mapping.Add(items[0].Trim(), Path.Combine(filesDirPath, items[1]));
				}
			}
		}

		public static UnitFileMapping Instance
		{
			get
			{
				return _instance ?? (_instance = new UnitFileMapping(
					System.AppDomain.CurrentDomain.BaseDirectory + @"\AC\Units\", @"UnitImages.ini"));
			}
		}

		public string GetFileName(string modelName)
		{
			string fileName;
			if (!_mapping.TryGetValue(modelName, out fileName))
				return null;

			return fileName;
		}
	}
}
