using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Vrf.Dxf;
using Vrf.Dxf.Objects;

namespace Vrf.Presentation
{
	/// <summary>
	/// Loads the building plans put under mounting system parts. Every plan is first copied into a
	/// local storage folder under its file name, and is read from there: a DXF file as a
	/// DxfDocument, any other file as an image. The copy is what a project saves, so a plan keeps
	/// working when its original file is moved. Images a DXF plan shows are kept beside the copy,
	/// by the handle of their image definition.
	/// </summary>
	public static class BackgroundManager
	{
		private static readonly string LocalStorage = Path.Combine(Path.GetTempPath(), "VrfBackgrounds");

		/// <summary>
		/// The plan loaded for each DXF document, so a document leads back to its file.
		/// </summary>
		private static readonly ConditionalWeakTable<DxfDocument, BackgroundRef> DxfBackgrounds = new ConditionalWeakTable<DxfDocument, BackgroundRef>();

		/// <summary>
		/// Copies the file into the local storage and loads it from there.
		/// </summary>
		/// <exception cref="InvalidDxfVersionException">The DXF drawing is older than AutoCAD 2004.</exception>
		public static IBackgroundRef GetBackground(string filePath, IProgressListener progressListener)
		{
			string localPath = GetLocalPath(filePath);
			if (!string.Equals(Path.GetFullPath(filePath), Path.GetFullPath(localPath), StringComparison.OrdinalIgnoreCase))
			{
				File.Copy(filePath, localPath, true);
			}
			return Load(localPath, progressListener);
		}

		/// <summary>
		/// Stores the plan a project file holds under the given file name and loads it.
		/// </summary>
		public static IBackgroundRef GetBackground(Stream stream, string filePath, IProgressListener progressListener)
		{
			string localPath = GetLocalPath(filePath);
			WriteFile(stream, localPath);
			return Load(localPath, progressListener);
		}

		/// <summary>
		/// The plan loaded for the document.
		/// </summary>
		public static IBackgroundRef GetBackground(DxfDocument dxfDocument)
		{
			BackgroundRef backgroundRef;
			return DxfBackgrounds.TryGetValue(dxfDocument, out backgroundRef) ? backgroundRef : null;
		}

		/// <summary>
		/// Stores a rendered page of a PDF file as an image named after that file, with the given
		/// extension (for example plan.pdf gives plan.png), and loads it.
		/// </summary>
		public static IBackgroundRef GetBackgroundFromPdf(Stream imageStream, string pdfFilePath, string extension)
		{
			string localPath = GetLocalPath(Path.ChangeExtension(pdfFilePath, extension));
			WriteFile(imageStream, localPath);
			return Load(localPath, null);
		}

		/// <summary>
		/// Loads again a plan already copied into the local storage.
		/// </summary>
		public static IBackgroundRef GetBackgroundFromLocalStorage(string fileName, IProgressListener progressListener)
		{
			return Load(GetLocalPath(fileName), progressListener);
		}

		/// <summary>
		/// Removes the plans copied into the local storage.
		/// </summary>
		public static void ClearLocalStorage()
		{
			if (Directory.Exists(LocalStorage))
			{
				Directory.Delete(LocalStorage, true);
			}
		}

		/// <summary>
		/// The local copy of the plan.
		/// </summary>
		public static string GetBackgroundFilePath(IBackgroundRef backgroundRef)
		{
			return backgroundRef.PathToRealFile;
		}

		/// <summary>
		/// Opens the local copy of the plan for reading; the caller disposes it.
		/// </summary>
		public static FileStream GetBackgroundStream(IBackgroundRef backgroundRef)
		{
			return new FileStream(backgroundRef.PathToRealFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
		}

		/// <summary>
		/// Stores the images of a DXF plan that a project file holds, by image definition handle.
		/// </summary>
		public static void LoadImageForDxf(IBackgroundRef backgroundRef, IDictionary<string, MemoryStream> internalImages)
		{
			var background = (BackgroundRef)backgroundRef;
			foreach (var image in internalImages)
			{
				image.Value.Position = 0;
				WriteFile(image.Value, background.GetImagePath(image.Key));
			}
		}

		/// <summary>
		/// The image an image definition of the DXF plan shows: the one stored for its handle, else
		/// the file it names (which is then stored for the handle), else null.
		/// </summary>
		public static Image GetImageForDxf(IBackgroundRef backgroundRef, ImageDef imageDef)
		{
			var background = (BackgroundRef)backgroundRef;
			string imagePath = background.GetImagePath(imageDef.Handle);
			if (!File.Exists(imagePath))
			{
				string sourcePath = imageDef.ImageFileName.ToUnicode();
				if (!File.Exists(sourcePath))
				{
					sourcePath = Path.Combine(LocalStorage, Path.GetFileName(sourcePath));
					if (!File.Exists(sourcePath))
						return null;
				}
				Directory.CreateDirectory(Path.GetDirectoryName(imagePath));
				File.Copy(sourcePath, imagePath, true);
			}
			return LoadImage(imagePath);
		}

		/// <summary>
		/// The stored images of the DXF plan, by image definition handle, opened for reading.
		/// </summary>
		public static IEnumerable<KeyValuePair<string, FileStream>> GetRawImageForDxf(IBackgroundRef backgroundRef)
		{
			string imagesFolder = ((BackgroundRef)backgroundRef).ImagesFolder;
			if (!Directory.Exists(imagesFolder))
				return Enumerable.Empty<KeyValuePair<string, FileStream>>();
			return Directory.GetFiles(imagesFolder)
				.Select(path => new KeyValuePair<string, FileStream>(Path.GetFileName(path),
					new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
				.ToList();
		}

		private static string GetLocalPath(string filePath)
		{
			Directory.CreateDirectory(LocalStorage);
			return Path.Combine(LocalStorage, Path.GetFileName(filePath));
		}

		private static void WriteFile(Stream stream, string path)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (var file = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				stream.CopyTo(file);
			}
		}

		private static IBackgroundRef Load(string localPath, IProgressListener progressListener)
		{
			if (string.Equals(Path.GetExtension(localPath), ".dxf", StringComparison.OrdinalIgnoreCase))
			{
				var dxfDocument = DxfDocument.Load(localPath, progressListener);
				var backgroundRef = new BackgroundRef(dxfDocument, localPath);
				DxfBackgrounds.Add(dxfDocument, backgroundRef);
				return backgroundRef;
			}
			return new BackgroundRef(LoadImage(localPath), localPath);
		}

		/// <summary>
		/// Reads the image into memory, so the file stays free to be replaced or removed.
		/// </summary>
		private static Image LoadImage(string path)
		{
			return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
		}

		private sealed class BackgroundRef : IBackgroundRef
		{
			public BackgroundRef(object background, string localPath)
			{
				Background = background;
				PathToRealFile = localPath;
			}

			public object Background { get; private set; }

			public string PathToRealFile { get; private set; }

			public string FileName
			{
				get { return Path.GetFileName(PathToRealFile); }
			}

			/// <summary>
			/// The folder of the images a DXF plan shows: the plan's name without extension, beside
			/// it, as a project file keeps them.
			/// </summary>
			public string ImagesFolder
			{
				get { return Path.Combine(Path.GetDirectoryName(PathToRealFile), Path.GetFileNameWithoutExtension(PathToRealFile)); }
			}

			public string GetImagePath(string handle)
			{
				return Path.Combine(ImagesFolder, handle);
			}

			public void Dispose()
			{
				var image = Background as Image;
				if (image != null)
				{
					image.Dispose();
				}
			}
		}
	}
}
