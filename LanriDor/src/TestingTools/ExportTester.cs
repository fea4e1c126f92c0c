namespace LanriDor.TestingTools
{
    using System;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using LanriDor.Design;
    using LanriDor.Persistence;
    using Vrf.Dxf;
    using Vrf.Presentation;
    using Vrf.Presentation.ViewModels.Mounting;

    /// <summary>
    /// Exports the mounting plan of a drawing's system part onto every DXF plan of a folder, one
    /// DXF file each under the same relative path in the destination folder, to check the export
    /// against many plans. Each plan is put under the part in turn, as a loaded background is,
    /// and the part gets its own plan back at the end.
    /// </summary>
    internal sealed class ExportTester
    {
        private readonly MountingDrawing _drawing;
        private readonly string _sourceFolder;
        private readonly string _destinationFolder;

        public ExportTester(MountingDrawing drawing, string sourceFolder, string destinationFolder)
        {
            if (drawing == null)
            {
                throw new ArgumentNullException("drawing");
            }

            _drawing = drawing;
            _sourceFolder = Path.GetFullPath(sourceFolder);
            _destinationFolder = Path.GetFullPath(destinationFolder);
        }

        /// <summary>
        /// Whether the plans of the source folder's subfolders are exported too.
        /// </summary>
        public bool IncludeSubdirectories { get; set; }

        /// <summary>
        /// Opens the export tester for the drawing.
        /// </summary>
        public static void Show(MountingDrawing drawing)
        {
            using (var form = new ExportTesterForm(drawing))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Exports onto every plan; a plan that fails is logged and the others still go.
        /// </summary>
        /// <param name="owner">The window that shows the wait cursor meanwhile.</param>
        /// <returns>true when every plan was exported.</returns>
        public bool ExportFiles(Control owner)
        {
            var systemPart = _drawing.SystemPart;
            var ownBackground = systemPart.BackgroundRef;
            var searchOption = IncludeSubdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            var success = true;
            owner.Cursor = Cursors.WaitCursor;
            try
            {
                foreach (var sourceFile in Directory.GetFiles(_sourceFolder, "*.dxf", searchOption))
                {
                    try
                    {
                        var background = BackgroundManager.GetBackground(sourceFile, null);
                        systemPart.LoadBackground(background);

                        var relativePath = sourceFile.Substring(_sourceFolder.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
                        var destinationFile = Path.Combine(_destinationFolder, relativePath);
                        Directory.CreateDirectory(Path.GetDirectoryName(destinationFile));
                        Export(systemPart, background, destinationFile);
                    }
                    catch (Exception ex)
                    {
                        Logger.Log(ex, sourceFile);
                        success = false;
                    }
                }
            }
            finally
            {
                systemPart.LoadBackground(ownBackground);
                owner.Cursor = Cursors.Default;
            }

            return success;
        }

        /// <summary>
        /// Writes the part onto the plan as the project export does: the plan is the template the
        /// composer copies, and gives the handles.
        /// </summary>
        private static void Export(SystemViewModel.SystemPart systemPart, IBackgroundRef background, string fileName)
        {
            var dxfDocument = (DxfDocument)background.Background;
            using (var dxfStream = File.Create(fileName))
            using (var dxfWriter = new DxfAsciiWriter(dxfStream, new UTF8Encoding(false, true)))
            using (var templateStream = BackgroundManager.GetBackgroundStream(background))
            using (var dxfTemplateWriter = DxfReader.Create(templateStream))
            using (var dxfComposer = new DxfComposer(dxfTemplateWriter, dxfWriter, dxfDocument.GetAvailableHandle))
            {
                new MountingDxfExporter(dxfComposer, systemPart, dxfDocument).Export();
            }
        }
    }
}
