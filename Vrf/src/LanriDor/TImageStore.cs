/*
 * Maps model names, or a category name plus an inclusive integer range, to image files under a
 * base directory, and returns the loaded bitmap or DXF lines together with a per-rule scale. Each
 * addItem call records one rule in rules, keyed by the rule's string form, and points it at a
 * shared image object kept in images under its full path, so several rules can reuse one file.
 * Files are read lazily on first bmp or dxf access, or all at once through loadAll. A lookup that
 * finds no rule returns null and reports a scale of 1.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace LanriDor
{
	/// <summary>
	/// Caches plan images (bitmaps or DXF drawings) by model name or by category value range.
	/// </summary>
	public class TImageStore
	{
		/// <summary>
		/// Prefixed verbatim to every source file name with no separator added, so it must end with
		/// one unless the file names start with one.
		/// </summary>
		private string baseDir = "";
		/// <summary>
		/// Full path to the shared image object: one entry per distinct path, however many rules
		/// use it.
		/// </summary>
		private Hashtable images = new Hashtable();
		/// <summary>
		/// Rule string form (model name, or category:lo..hi) to its key object.
		/// </summary>
		private Hashtable rules = new Hashtable();

		public TImageStore(string pBaseDir)
		{
			baseDir = pBaseDir;
		}

		public bool addItem(string pSourceFile, string model)
		{
			return addItem(pSourceFile, model, false);
		}

		public bool addItem(string pSourceFile, string model, bool pDoConversion)
		{
			return addItem(pSourceFile, model, pDoConversion, 1d);
		}

		public bool addItem(string pSourceFile, string model, bool pDoConversion, double pScale)
		{
			pSourceFile = baseDir + pSourceFile;
			// True only when this call introduced a new path; two models sharing one file give
			// true, then false.
			bool newImage = false;
			TImageStoreKey key = new TImageStoreKey(model, pScale);
			TImageStoreImage image;
			// A known path reuses its image. Conversion is sticky: once any rule requests it, the
			// image converts on load, but the flag has no effect once the image is already loaded.
			if (images.ContainsKey(pSourceFile))
			{
				image = (TImageStoreImage)images[pSourceFile];
				image.doConversion |= pDoConversion;
			}
			else
			{
				image = new TImageStoreImage(pSourceFile, pDoConversion);
				images.Add(pSourceFile, image);
				newImage = true;
			}
			image.usageCount += 1;
			key.ISImage = image;
			// Hashtable.Add throws ArgumentException when this model name is already registered.
			rules.Add(key.ToString(), key);
			return newImage;
		}

		public bool addItem(string pSourceFile, string category, int firstVal, int lastVal)
		{
			return addItem(pSourceFile, category, firstVal, lastVal, false);
		}

		public bool addItem(string pSourceFile, string category, int firstVal, int lastVal, bool pDoConversion)
		{
			return addItem(pSourceFile, category, firstVal, lastVal, pDoConversion, 1d);
		}

		public bool addItem(string pSourceFile, string category, int firstVal, int lastVal, bool pDoConversion, double pScale)
		{
			pSourceFile = baseDir + pSourceFile;
			bool newImage = false;
			// The key string is category:lo..hi, so one category may hold several ranges; only an
			// identical category and range pair throws on Add.
			TImageStoreKey key = new TImageStoreKey(category, firstVal, lastVal, pScale);
			TImageStoreImage image;
			if (images.ContainsKey(pSourceFile))
			{
				image = (TImageStoreImage)images[pSourceFile];
				image.doConversion |= pDoConversion;
			}
			else
			{
				image = new TImageStoreImage(pSourceFile, pDoConversion);
				images.Add(pSourceFile, image);
				newImage = true;
			}
			image.usageCount += 1;
			key.ISImage = image;
			rules.Add(key.ToString(), key);
			return newImage;
		}

		/// <summary>
		/// Loads every image now; images already loaded are read again, because doLoad doesn't
		/// check isLoaded.
		/// </summary>
		public void loadAll()
		{
			foreach (TImageStoreImage image in images.Values)
			{
				image.doLoad();
			}
		}

		public Bitmap getBitmap(string pModel)
		{
			double scale = 1d;
			return getBitmap(pModel, ref scale);
		}

		public Bitmap getBitmap(string pModel, ref double pScale)
		{
			Bitmap result = null;
			pScale = 1d;
			TImageStoreKey key;
			// Direct hash lookup on the key string, so a category rule is found here only when its
			// full category:lo..hi string is passed.
			if ((key = (TImageStoreKey)rules[pModel]) != null)
			{
				result = key.ISImage.bmp;
				pScale = key.scale;
			}
			return result;
		}

		/// <summary>
		/// Returns the stored full path for whatever file the rule points to, DXF or not, without
		/// loading it.
		/// </summary>
		public string GetPathToDxf(string pModel)
		{
			TImageStoreKey key;
			if ((key = (TImageStoreKey)rules[pModel]) != null)
			{
				return key.ISImage.sourceFile;
			}
			return null;
		}

		public string[] getDxf(string pModel)
		{
			double scale = 1d;
			return getDxf(pModel, ref scale);
		}

		public string[] getDxf(string pModel, ref double pScale)
		{
			string[] result = null;
			pScale = 1d;
			TImageStoreKey key;
			if ((key = (TImageStoreKey)rules[pModel]) != null)
			{
				result = key.ISImage.dxf;
				pScale = key.scale;
			}
			return result;
		}

		public Bitmap getBitmap(string pCategory, int pVal)
		{
			double scale = 1d;
			return getBitmap(pCategory, pVal, ref scale);
		}

		public Bitmap getBitmap(string pCategory, int pVal, ref double pScale)
		{
			Bitmap result = null;
			pScale = 1d;
			// Takes the first matching rule; Hashtable order is not defined, so with overlapping
			// ranges which image is returned is not fixed.
			foreach (TImageStoreKey key in rules.Values)
			{
				// Both bounds are inclusive: a rule for 10..20 matches 10 and 20. The type, the
				// category name and the range are compared.
				if (key.type == TImageStoreKey.eKeyType.byCategory && key.category == pCategory && key.loVal <= pVal && key.hiVal >= pVal)
				{
					result = key.ISImage.bmp;
					pScale = key.scale;
					break;
				}
			}
			return result;
		}

		public string[] getDxf(string pCategory, int pVal)
		{
			double scale = 1d;
			return getDxf(pCategory, pVal, ref scale);
		}

		public string[] getDxf(string pCategory, int pVal, ref double pScale)
		{
			string[] result = null;
			pScale = 1d;
			foreach (TImageStoreKey key in rules.Values)
			{
				if (key.type == TImageStoreKey.eKeyType.byCategory && key.category == pCategory && key.loVal <= pVal && key.hiVal >= pVal)
				{
					result = key.ISImage.dxf;
					pScale = key.scale;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// One file shared by every rule that names its path.
		/// </summary>
		private class TImageStoreImage
		{
			private Bitmap m_bmp;
			private string[] m_dxf;

			public string sourceFile { get; private set; }
			public bool isFromDXF { get; private set; }
			public bool isLoaded { get; private set; }
			public int usageCount { get; set; }

			public Bitmap bmp
			{
				get
				{
					if (!isLoaded)
						doLoad();
					return m_bmp;
				}
				private set { m_bmp = value; }
			}

			public string[] dxf
			{
				get
				{
					if (!isLoaded)
						doLoad();
					return m_dxf;
				}
				private set { m_dxf = value; }
			}

			public bool doConversion { get; set; }

			public override bool Equals(object obj)
			{
				TImageStoreImage other = (TImageStoreImage)obj;
				if (other.sourceFile.Equals(sourceFile))
					return true;
				return base.Equals(obj);
			}

			public override int GetHashCode()
			{
				return sourceFile.GetHashCode();
			}

			public TImageStoreImage(string pSourceFile, bool pDoConversion)
			{
				sourceFile = pSourceFile;
				doConversion |= pDoConversion;
				isFromDXF = false;
				bmp = null;
				dxf = null;
				usageCount = 0;
			}

			public void doLoad()
			{
				doLoad(doConversion);
			}

			public void doLoad(bool doConvert)
			{
				// isLoaded is set before reading, so a missing file is not retried on later getter
				// calls.
				isLoaded = true;
				// The extension test ignores case; any other extension is loaded as a bitmap.
				if (sourceFile.ToLower().EndsWith(".dxf"))
				{
					loadDXF(doConvert);
					return;
				}
				loadBMP();
			}

			private void loadDXF(bool doConvert)
			{
				isFromDXF = true;
				try
				{
					dxf = File.ReadAllLines(sourceFile);
					Console.WriteLine("loadDXF() loaded {0}", sourceFile);
					if (doConvert)
					{
						bmp = TDXFPrinter.DXFtoBMP(dxf);
						Console.WriteLine("loadDXF() converted DXF to BMP");
					}
				}
				catch (FileNotFoundException ex)
				{
					Console.WriteLine("loadDXF()" + ex);
					// A missing DXF leaves one empty line and no bitmap, so getBitmap returns null
					// for it.
					dxf = new string[] { "" };
				}
			}

			private void loadBMP()
			{
				try
				{
					// Backslashes become the platform separator so stored Windows-style paths
					// resolve on other systems.
					bmp = (Bitmap)Image.FromFile(sourceFile.Replace('\\', Path.DirectorySeparatorChar));
					Console.WriteLine("loadBMP() loaded {0}", sourceFile);
				}
				catch (FileNotFoundException ex)
				{
					Console.WriteLine("loadBMP()" + ex);
					// A missing bitmap falls back to a built-in placeholder image instead of null.
					bmp = Vrf.Core.Properties.Resources.BmpNotFound;
				}
			}
		}

		private class TImageStoreKey
		{
			public eKeyType type;
			public string name;
			public int loVal;
			public int hiVal;
			public string category;
			public double scale;
			public TImageStoreImage ISImage;

			public TImageStoreKey(string name, double pScale)
			{
				type = eKeyType.byName;
				this.name = name;
				scale = pScale;
			}

			public TImageStoreKey(string pCategory, int pLoVal, int pHiVal, double pScale)
			{
				type = eKeyType.byCategory;
				category = pCategory;
				loVal = pLoVal;
				hiVal = pHiVal;
				scale = pScale;
				ISImage = null;
			}

			/// <summary>
			/// Example: name key X gives X; category cat with 10 and 20 gives cat:10..20.
			/// </summary>
			public override string ToString()
			{
				string result;
				if (type == eKeyType.byName)
					result = name;
				else
					result = category + ":" + loVal + ".." + hiVal;
				return result;
			}

			public enum eKeyType
			{
				byName = 1,
				byCategory = 2,
			}
		}
	}
}
