/*
 * Exports a project's systems as DXF drawings into either an archive file or a folder named after
 * the project. Export opens a progress dialog and picks the storage. ExportCore then walks each
 * system, sends principle systems and mounting systems to their own routines according to the
 * export option flags, optionally adds the project wiring diagram, and saves the storage. Most
 * drawings are written to a fresh temporary file and then registered with the storage under a
 * per-system name from GetNameForSystem, which keeps names unique across systems. Mounting systems
 * are converted to principle form for the piping, wiring and power drawings, while FilesProvider
 * groups their mounting schemes into files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Vrf;
using Vrf.Actions;
using Vrf.Dxf;
using Vrf.Persistence;
using Vrf.Presentation;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Report;
using LanriDor.Classes;

namespace LanriDor.Persistence
{
	internal sealed class ExportHelper
	{
		/// <summary>
		/// Both project and systems must be non-null. The name cache starts empty and
		/// GetNameForSystem fills it on demand, so names are unique only within one helper
		/// instance.
		/// </summary>
		public ExportHelper(ProjectViewModel project, IList<SystemViewModelBase> systems,  ExportOptions exportOptions)
		{
			if (project == null) throw new ArgumentNullException("project");
			if (systems == null) throw new ArgumentNullException("systems");
			_project = project;
			_exportOptions = exportOptions;
			_systems = systems;
			_systemNames = new Dictionary<SystemViewModelBase, string>();
		}

		public void Export(string fileName, bool toArchive)
		{
			using (var progressDialog = new ProgressDialog(TfrmMain.Current, true, false) { Title = TSApplication.Instance.translateString(21), Line1 = TSApplication.Instance.translateString(565), Line2 = string.Empty })
			{
				try
				{
					// The range is one more than the number of systems, and ExportCore advances it
					// once per system: three systems give a range of 4 and progress values 1 to 3.
					progressDialog.DoStart((uint)_systems.Count + 1);

					// When toArchive is true, fileName is the archive path; otherwise fileName is
					// a parent directory and the output goes into a subfolder named after the
					// project.
					DxfFilesStorage filesStorage = toArchive
						? (DxfFilesStorage) new DxfFilesArchive(fileName)
						: (DxfFilesStorage) new DxfFilesDirectory(Path.Combine(fileName, _project.ProjectName));
					ExportCore(progressDialog, filesStorage);
					filesStorage.Dispose();
				}
				finally
				{
					// Runs in finally, so the dialog is stopped even when the export throws.
					progressDialog.DoStop();
				}
			}
		}

		private void ExportCore(ProgressDialog progressDialog, DxfFilesStorage filesStorage)
		{
			uint completeParts = 0;
			// Both casts are tried on each system; a system of neither type only advances the
			// progress.
			foreach (var system in _systems)
			{
				progressDialog.Line3 = system.SystemName;
				var principleSystem = system as Vrf.Presentation.ViewModels.Principle.SystemViewModel;
				if(principleSystem != null)
					ExportPrincipleSystem(filesStorage, principleSystem);
				var mountingSystem = system as Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
				if(mountingSystem != null)
					ExportMountingSystem(filesStorage, mountingSystem);

				progressDialog.DoProgress(++completeParts);
			}
			// Runs after the loop. By then, when this option is set, each system routine has
			// already recalculated its wiring coordinates or legacy unit locations.
			if (_exportOptions.ExportProjectWiring)
			{
				progressDialog.Line3 = TSApplication.Instance.translateString(567);
				ExportProjectWiring(filesStorage);
			}
			// Save is called once, after every entry has been added to the storage.
			filesStorage.Save();
		}

		private void ExportProjectWiring(DxfFilesStorage filesStorage)
		{
			FileStream stream = GetTemporaryFileStream();
			TAutoCADExporter.ExportProjectWiring(_project, stream);
			// The stream is closed before its path is handed over, so the storage receives a
			// finished file; Name stays readable after disposal.
			stream.Dispose();
			filesStorage.AddProjectWiringScheme(ProjectWiringDiagramName, stream.Name);
		}
		/// <summary>
		/// A principle system is exported as is, after its legacy unit locations are updated. A
		/// mounting system is first converted to a principle system laid out for the wiring scheme,
		/// its calculations are run, and its capacity ratio, additional charge and limit density
		/// are copied from the mounting model before export.
		/// </summary>
		private void ExportSystemPower(DxfFilesStorage filesStorage, SystemViewModelBase system)
		{
			FileStream stream = GetTemporaryFileStream();
			var principleSystem = system as Vrf.Presentation.ViewModels.Principle.SystemViewModel;
			if (principleSystem != null)
			{
				principleSystem.UpdateLocationForLegacyUnitsBeforeExport();
				TAutoCADExporter.ExportSystemPower(_project, system, stream);
				stream.Dispose();
				filesStorage.AddSystemScheme(GetNameForSystem(system), TSApplication.Instance.translateString(557)+".dxf", stream.Name);
				return;
			}
			var mountingSystem = system as Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
			if (mountingSystem != null)
			{
				using (var convertedSystem = SystemConverter.ToPrinciple(mountingSystem, ActiveSchema.SystemWiringScheme, PrincipleCoordinatesCalculation.Calcucate, mountingSystem.Project))
				{
					convertedSystem.Model.PerformCalculations();
					convertedSystem.UpdateLocationForLegacyUnitsBeforeExport();
					convertedSystem.Model.LegacyModel.capacityRatio = mountingSystem.Model.LegacyModel.capacityRatio;
					convertedSystem.Model.LegacyModel.SetAdditionalCharge(mountingSystem.Model.LegacyModel.AdditionalCharge);
					convertedSystem.Model.LegacyModel.SetLimitDensity(mountingSystem.Model.LegacyModel.LimitDensity);

					TAutoCADExporter.ExportSystemPower(_project, convertedSystem, stream);
					stream.Dispose();
					filesStorage.AddSystemScheme(GetNameForSystem(system), TSApplication.Instance.translateString(557) + ".dxf", stream.Name);
				}
			}
		}
		/// <summary>
		/// Results are cached per system, so repeated calls for one system return the same name.
		/// Clashing names get a numeric suffix. For three systems all named A, the first gets A.
		/// The second finds A taken and tries A(1). The third tries A, then A(1), then A(2).
		/// Comparison is ordinal and case-sensitive.
		/// </summary>
		private string GetNameForSystem(SystemViewModelBase systemViewModel)
		{
			string systemName;
			if (_systemNames.TryGetValue(systemViewModel, out systemName)) return systemName;
			systemName = systemViewModel.SystemName;
			int modifier = 1;
			while (_systemNames.Values.Any(name => string.Equals(name, systemName)))
			{
				systemName = systemViewModel.SystemName + "(" + modifier++ + ")";
			}
			_systemNames.Add(systemViewModel, systemName);
			return systemName;
		}

		/// <summary>
		/// Creates an empty file with a GUID name in the system temp directory and returns it open
		/// for writing; the caller is responsible for closing it.
		/// </summary>
		private FileStream GetTemporaryFileStream()
		{
			string tempDirectory = Path.GetTempPath();
			string tempFile = Guid.NewGuid().ToString();
			return File.Create(Path.Combine(tempDirectory, tempFile));
		}

		/// <summary>
		/// The mounting scheme is exported only for mounting systems; the other drawings follow the
		/// same flags as for principle systems.
		/// </summary>
		private void ExportMountingSystem(DxfFilesStorage filesStorage, Vrf.Presentation.ViewModels.Mounting.SystemViewModel mountingSystem)
		{

			if (_exportOptions.ExportMountingScheme)
			{
				ExportMountingSchemeToDxf(mountingSystem, filesStorage);
			}
			if (_exportOptions.ExportPiping)
			{
				ExportMountingPipingSchemeToDxf(mountingSystem, filesStorage);
			}
			if (_exportOptions.ExportWiring)
			{
				ExportMountingWiringSchemeToDxf(mountingSystem, filesStorage);

			}
			if (_exportOptions.ExportSystemPower)
			{
				ExportSystemPower(filesStorage, mountingSystem);
			}
			if (_exportOptions.ExportProjectWiring)
			{
				mountingSystem.CalculateCoordinates(ActiveSchema.SystemWiringScheme);
			}
		}

		/// <summary>
		/// Writes one DXF per file from FilesProvider. Each file is composed from a template,
		/// either the parts' DXF background or the embedded template. Each system part in the file
		/// is drawn into the composer, and any background image file is registered alongside the
		/// drawing.
		/// </summary>
		private void ExportMountingSchemeToDxf(Vrf.Presentation.ViewModels.Mounting.SystemViewModel mountingSystem, DxfFilesStorage filesStorage)
		{
			string name = TSApplication.Instance.translateString(962);
			var names = new List<string>();
			var filesProvider = new FilesProvider(mountingSystem.SystemParts);
			filesProvider.MergeMaximum = _exportOptions.MergeMaximum;
			foreach (var dxfFile in filesProvider.GetFilesForExport())
			{
				FileStream dxfStream = GetTemporaryFileStream();
				string fileName;
				DxfDocument dxfDocument;
				// The writer uses UTF-8 without a byte order mark and throws on characters it
				// cannot encode.
				using (var dxfWriter = new DxfAsciiWriter(dxfStream, new UTF8Encoding(false, true)))
				using (var templateStream = GetMountingSchemeTemplateStream(dxfFile.Background, out dxfDocument))
				using (var dxfTemplateWriter = DxfReader.Create(templateStream))
				using (var dxfComposer = new DxfComposer(dxfTemplateWriter, dxfWriter, dxfDocument.GetAvailableHandle))
				{
					foreach (var systemPart in dxfFile.SystemParts) //систем на схемах монтажа может быть несколько. т.к. кампособираемые раздельно размещены на схеме
					{
						// The exporter draws into the composer with the document chosen for this
						// file, which also supplies new handles.
						var exporter = new MountingDxfExporter(dxfComposer, systemPart, dxfDocument);
						exporter.Export();
						if (systemPart.BackgroundImage != null)
						{
							string backgroundFilePath = BackgroundManager.GetBackgroundFilePath(systemPart.BackgroundRef);
							filesStorage.AddSystemScheme(GetNameForSystem(mountingSystem), name, systemPart.BackgroundPath, backgroundFilePath, false);
						}
					}
				}
				// File names are unique only within this system's mounting scheme, because the
				// names list is local to this call. Two files named Hall become Hall and Hall(1).
				fileName = dxfFile.FileName;
				if (names.Contains(fileName))
				{
					var nameBase = fileName;
					int modifier = 1;
					do
					{
						fileName = nameBase + "(" + modifier++ + ")";
					} while (names.Contains(fileName));
				}
				filesStorage.AddSystemScheme(GetNameForSystem(mountingSystem), name, fileName + ".dxf", dxfStream.Name, true);
				names.Add(fileName);
			}
		}

		/// <summary>
		/// If the background is a DXF document, that document and its stored stream are used.
		/// Otherwise the embedded template is read twice: the first stream is consumed by Load and
		/// disposed, and a fresh stream is returned for the reader. The caller owns and disposes
		/// the returned stream.
		/// </summary>
		private static Stream GetMountingSchemeTemplateStream(IBackgroundRef backgroundRef, out DxfDocument dxfDocument)
		{
			if (backgroundRef != null)
			{
				var backgroundDocument = backgroundRef.Background as DxfDocument;
				if (backgroundDocument != null)
				{
					dxfDocument = backgroundDocument;
					return BackgroundManager.GetBackgroundStream(backgroundRef);
				}
			}
			using (Stream templateStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"LanriDor.Resources.DxfTemplate.dxf"))
			{
				dxfDocument = DxfDocument.Load(templateStream, null, null);
				return Assembly.GetExecutingAssembly().GetManifestResourceStream(@"LanriDor.Resources.DxfTemplate.dxf");
			}
		}

		/// <summary>
		/// Background stays null when no document is given, which makes the template lookup fall
		/// back to the embedded template.
		/// </summary>
		private struct DxfFile
		{
			public DxfFile(DxfDocument dxfDocument, IList<SystemViewModel.SystemPart> systemParts)
				: this()
			{
				if (systemParts == null) throw new ArgumentNullException("systemParts");
				if (dxfDocument != null)
					Background = BackgroundManager.GetBackground(dxfDocument);
				SystemParts = systemParts;
			}

			public IBackgroundRef Background { get; private set; }
			public IList<SystemViewModel.SystemPart> SystemParts { get; private set; }
			/// <summary>
			/// Joins the part names with commas, so parts A and B give "A, B". It reads index 0, so
			/// at least one part is needed; FilesProvider always supplies at least one.
			/// </summary>
			public string FileName
			{
				get
				{
					string s = SystemParts[0].Name;
					for (int i = 1; i < SystemParts.Count; i++)
					{
						s += ", " + SystemParts[i].Name;
					}
					return s;
				}
			}
		}

		/// <summary>
		/// With MergeMaximum set, parts sharing a DXF document go into one file, and each part
		/// without a document gets its own file after the merged ones. Parts P1 and P2 on document
		/// D and P3 with none give [P1, P2] then [P3]. Without it, every part gets its own file.
		/// </summary>
		private class FilesProvider
		{
			private readonly IList<SystemViewModel.SystemPart> _systemParts;
			public FilesProvider(IList<SystemViewModel.SystemPart> systemParts)
			{
				if (systemParts == null) throw new ArgumentNullException("systemParts");
				_systemParts = systemParts;
			}

			/// <summary>
			/// Only the helper sets this, from the export options; it defaults to false.
			/// </summary>
			public bool MergeMaximum { private get; set; }

			/// <summary>
			/// The result is a lazily evaluated query, and grouping uses the document's default
			/// equality.
			/// </summary>
			public IEnumerable<DxfFile> GetFilesForExport()
			{
				if (MergeMaximum)
				{
					return
						(_systemParts.Where(systemPart => systemPart.DxfDocument != null)
							.GroupBy(systemPart => systemPart.DxfDocument)
							.Select(dxf => new DxfFile(dxf.Key, dxf.ToList())))
							.Concat(
								_systemParts.Where(systemPart => systemPart.DxfDocument == null)
											.Select(systemPart => new DxfFile(systemPart.DxfDocument, new List<SystemViewModel.SystemPart>() {systemPart})));

				}
				return
					_systemParts.Select(systemPart => new DxfFile(systemPart.DxfDocument, new List<SystemViewModel.SystemPart>() { systemPart }));
			}
		}
		
		/// <summary>
		/// Converts the system with piping-scheme coordinates and runs calculations before
		/// exporting. The exporter also receives the original mounting system's legacy model.
		/// </summary>
		private void ExportMountingPipingSchemeToDxf(Vrf.Presentation.ViewModels.Mounting.SystemViewModel mountingSystem, DxfFilesStorage filesStorage)
		{
			string name = TSApplication.Instance.translateString(1007) + ".dxf";
			FileStream dxfStream = GetTemporaryFileStream();
			using (var convertedSystem = SystemConverter.ToPrinciple(mountingSystem, ActiveSchema.PipingScheme, PrincipleCoordinatesCalculation.Calcucate, mountingSystem.Project))
			{
				convertedSystem.Model.PerformCalculations();
				using (var dxfWriter = new DxfAsciiWriter(dxfStream, new UTF8Encoding(false, true)))
				using (var dxfTemplateWriter = DxfReader.Create(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"LanriDor.Resources.DxfPrincipleTemplate.dxf")))
				using (var dxfComposer = new DxfComposer(dxfTemplateWriter, dxfWriter, () => "0"))
				{
					var exporter = new PrincipleDxfExporter(dxfComposer, convertedSystem, mountingSystem.Model.LegacyModel);
					exporter.ExportPipingDiagram();
				}
			}
			filesStorage.AddSystemScheme(GetNameForSystem(mountingSystem), name, dxfStream.Name);
		}
		/// <summary>
		/// Converts the system with wiring-scheme coordinates. Unlike the piping export, no
		/// calculations are run on the converted system here. The result is registered before the
		/// converted system is disposed.
		/// </summary>
		private void ExportMountingWiringSchemeToDxf(Vrf.Presentation.ViewModels.Mounting.SystemViewModel mountingSystem, DxfFilesStorage filesStorage)
		{
			string name = TSApplication.Instance.translateString(1015) + ".dxf";
			FileStream dxfStream = GetTemporaryFileStream();
			using (var convertedSystem = SystemConverter.ToPrinciple(mountingSystem, ActiveSchema.SystemWiringScheme, PrincipleCoordinatesCalculation.Calcucate, mountingSystem.Project))
			{
				using (var dxfWriter = new DxfAsciiWriter(dxfStream, new UTF8Encoding(false, true)))
				using (var dxfTemplateWriter = DxfReader.Create(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"LanriDor.Resources.DxfPrincipleTemplate.dxf")))
				using (var dxfComposer = new DxfComposer(dxfTemplateWriter, dxfWriter, () => "0"))
				{
					var exporter = new PrincipleDxfExporter(dxfComposer, convertedSystem, mountingSystem.Model.LegacyModel);
					exporter.ExportSystemWiringDiagram();
				}
				filesStorage.AddSystemScheme(GetNameForSystem(mountingSystem), name, dxfStream.Name);
			}
		}

		/// <summary>
		/// Principle systems have no mounting scheme, so only the piping, wiring and power flags
		/// apply.
		/// </summary>
		private void ExportPrincipleSystem(DxfFilesStorage filesStorage, Vrf.Presentation.ViewModels.Principle.SystemViewModel principleSystem)
		{
			if (_exportOptions.ExportPiping)
			{
				ExportPrinciplePipingSchemeToDxf(principleSystem, filesStorage);
			}
			if (_exportOptions.ExportWiring)
			{
				ExportPrincipleWiringSchemeToDxf(principleSystem, filesStorage);
			}
			if (_exportOptions.ExportSystemPower)
			{
				ExportSystemPower(filesStorage, principleSystem);
			}
			if (_exportOptions.ExportProjectWiring)
			{
				principleSystem.UpdateLocationForLegacyUnitsBeforeExport();
			}
		}
		/// <summary>
		/// The principle system is exported directly from the embedded principle template, without
		/// conversion.
		/// </summary>
		private void ExportPrinciplePipingSchemeToDxf(Vrf.Presentation.ViewModels.Principle.SystemViewModel systemViewModel, DxfFilesStorage filesStorage)
		{
			string name = TSApplication.Instance.translateString(1007) + ".dxf";
			FileStream dxfStream = GetTemporaryFileStream();
			using (var dxfWriter = new DxfAsciiWriter(dxfStream, new UTF8Encoding(false, true)))
			using (var dxfTemplateWriter = DxfReader.Create(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"LanriDor.Resources.DxfPrincipleTemplate.dxf")))
			using (var dxfComposer = new DxfComposer(dxfTemplateWriter, dxfWriter, () => "0"))
			{
				var exporter = new PrincipleDxfExporter(dxfComposer, systemViewModel);
				exporter.ExportPipingDiagram();
			}
			filesStorage.AddSystemScheme(GetNameForSystem(systemViewModel), name, dxfStream.Name);
		}
		/// <summary>
		/// Same steps as the piping export, but drawing the system wiring diagram.
		/// </summary>
		private void ExportPrincipleWiringSchemeToDxf(Vrf.Presentation.ViewModels.Principle.SystemViewModel systemViewModel, DxfFilesStorage filesStorage)
		{
			string name = TSApplication.Instance.translateString(1015) + ".dxf";
			FileStream dxfStream = GetTemporaryFileStream();
			using (var dxfWriter = new DxfAsciiWriter(dxfStream, new UTF8Encoding(false, true)))
			using (var dxfTemplateWriter = DxfReader.Create(Assembly.GetExecutingAssembly().GetManifestResourceStream(@"LanriDor.Resources.DxfPrincipleTemplate.dxf")))
			using (var dxfComposer = new DxfComposer(dxfTemplateWriter, dxfWriter, () => "0"))
			{
				var exporter = new PrincipleDxfExporter(dxfComposer, systemViewModel);
				exporter.ExportSystemWiringDiagram();
			}
			filesStorage.AddSystemScheme(GetNameForSystem(systemViewModel), name, dxfStream.Name);
		}

		private readonly ProjectViewModel _project;
		private readonly ExportOptions _exportOptions;
		private readonly IList<SystemViewModelBase> _systems;
		/// <summary>
		/// The translated title is looked up on each read and given a .dxf extension.
		/// </summary>
		private string ProjectWiringDiagramName
		{
			get { return TSApplication.Instance.translateString(567) + ".dxf"; }
		}
		/// <summary>
		/// Maps each system to the unique folder name that GetNameForSystem assigned it.
		/// </summary>
		private readonly Dictionary<SystemViewModelBase,string> _systemNames;
	}
}
