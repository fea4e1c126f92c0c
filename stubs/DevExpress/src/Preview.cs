// Stand-in for DevExpress: the print preview, which lists each page's texts and pictures.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Localization;

namespace DevExpress.XtraPrinting.Control
{
    /// <summary>Shows one page of the printing system at a time: a page title, then its texts and pictures.</summary>
    public class PrintControl : Panel
    {
        PrintingSystem printingSystem;
        readonly FlowLayoutPanel content = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };

        public PrintControl()
        {
            AutoScroll = true;
            BackColor = SystemColors.AppWorkspace;
            Controls.Add(content);
        }

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem; }
            set
            {
                if (printingSystem != null) printingSystem.AfterChange -= OnDocumentChanged;
                printingSystem = value;
                if (printingSystem != null) printingSystem.AfterChange += OnDocumentChanged;
                UpdateContent();
            }
        }

        public int SelectedPageIndex { get; private set; }

        void OnDocumentChanged(object sender, EventArgs e)
        {
            UpdateContent();
        }

        public void UpdateContent()
        {
            content.SuspendLayout();
            foreach (System.Windows.Forms.Control c in content.Controls.Cast<System.Windows.Forms.Control>().ToList()) c.Dispose();
            content.Controls.Clear();
            if (printingSystem != null)
            {
                var pageWord = PreviewLocalizer.Active.GetLocalizedString(PreviewStringId.Page);
                if (pageWord == PreviewStringId.Page.ToString()) pageWord = "Page";
                if (SelectedPageIndex >= printingSystem.Pages.Count) SelectedPageIndex = 0;
                foreach (var page in printingSystem.Pages.Where(p => p.Index == SelectedPageIndex))
                {
                    content.Controls.Add(new Label { Text = pageWord + " " + (page.Index + 1) + " / " + printingSystem.Pages.Count, Font = new Font(Font, FontStyle.Bold), AutoSize = true, Margin = new Padding(8, 12, 8, 4), Tag = page });
                    foreach (var brick in page.Bricks.OrderBy(b => b.Rect.Top).ThenBy(b => b.Rect.Left))
                    {
                        var image = brick.PreviewImage;
                        if (image != null)
                            content.Controls.Add(new PictureBox { Image = image, SizeMode = PictureBoxSizeMode.Zoom, Size = FitSize(image.Size), Margin = new Padding(16, 2, 8, 2), BackColor = Color.White });
                        else if (!string.IsNullOrEmpty(brick.Text))
                            content.Controls.Add(new Label { Text = brick.Text, AutoSize = true, MaximumSize = new Size(700, 0), Margin = new Padding(16, 1, 8, 1), BackColor = Color.White });
                    }
                }
            }
            content.ResumeLayout();
        }

        static Size FitSize(Size size)
        {
            const int max = 600;
            if (size.Width <= max && size.Height <= max) return size;
            float scale = Math.Min((float)max / size.Width, (float)max / size.Height);
            return new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
        }

        public void ShowPage(int index)
        {
            if (printingSystem == null || index < 0 || index >= printingSystem.Pages.Count) return;
            SelectedPageIndex = index;
            UpdateContent();
            AutoScrollPosition = Point.Empty;
        }

        /// <summary>
        /// This stub acts only on these seven commands, and any other, such as a zoom command, does
        /// nothing, whereas the DevExpress print control carries out the full preview command set.
        /// </summary>
        public void ExecCommand(PrintingSystemCommand command)
        {
            if (printingSystem == null) return;
            switch (command)
            {
                case PrintingSystemCommand.ShowFirstPage: ShowPage(0); break;
                case PrintingSystemCommand.ShowPrevPage: ShowPage(SelectedPageIndex - 1); break;
                case PrintingSystemCommand.ShowNextPage: ShowPage(SelectedPageIndex + 1); break;
                case PrintingSystemCommand.ShowLastPage: ShowPage(printingSystem.Pages.Count - 1); break;
                case PrintingSystemCommand.Print: printingSystem.PrintDlg(); break;
                case PrintingSystemCommand.ExportFile:
                    using (var dialog = new SaveFileDialog { Filter = "(*.pdf) |*.pdf", FileName = "export.pdf" })
                        if (dialog.ShowDialog() == DialogResult.OK) printingSystem.ExportToPdf(dialog.FileName);
                    break;
                case PrintingSystemCommand.ClosePreview: FindForm()?.Close(); break;
            }
        }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewBarItem : BarButtonItem
    {
        public PrintPreviewBarItem() { }

        public PrintPreviewBarItem(PrintingSystemCommand command, string caption)
        {
            Command = command;
            Caption = caption;
        }

        public PrintingSystemCommand Command { get; set; }
    }

    /// <summary>Puts a tool bar with the preview commands on Form, acting on the given print control.</summary>
    public class PrintBarManager : BarManager
    {
        public PrintControl PrintControl { get; private set; }

        /// <summary>
        /// This stub builds one tool bar of seven buttons, whereas the DevExpress bar manager also
        /// builds a menu and a status bar holding the other preview items.
        /// </summary>
        public void Initialize(PrintControl printControl)
        {
            PrintControl = printControl;
            BeginInit();
            var bar = new Bar(this, "Toolbar") { Text = "Toolbar" };
            Add(bar, PrintingSystemCommand.Print, PreviewStringId.Print, "Print");
            Add(bar, PrintingSystemCommand.ShowFirstPage, PreviewStringId.MenuItem_FirstPage, "First page");
            Add(bar, PrintingSystemCommand.ShowPrevPage, PreviewStringId.MenuItem_PreviousPage, "Previous page");
            Add(bar, PrintingSystemCommand.ShowNextPage, PreviewStringId.MenuItem_NextPage, "Next page");
            Add(bar, PrintingSystemCommand.ShowLastPage, PreviewStringId.MenuItem_LastPage, "Last page");
            Add(bar, PrintingSystemCommand.ExportFile, PreviewStringId.Menu_File_ExportTo, "Export");
            Add(bar, PrintingSystemCommand.ClosePreview, PreviewStringId.ClosePreview, "Close");
            EndInit();
        }

        void Add(Bar bar, PrintingSystemCommand command, PreviewStringId id, string fallback)
        {
            var caption = PreviewLocalizer.Active.GetLocalizedString(id);
            var item = new PrintPreviewBarItem(command, string.IsNullOrEmpty(caption) || caption == id.ToString() ? fallback : caption);
            item.ItemClick += (s, e) => PrintControl?.ExecCommand(command);
            Items.Add(item);
            bar.AddItem(item);
        }
    }

    /// <summary>A window holding a print control for PrintingSystem.</summary>
    public class PrintPreviewFormEx : System.Windows.Forms.Form
    {
        readonly PrintControl printControl = new PrintControl { Dock = DockStyle.Fill };

        public PrintPreviewFormEx()
        {
            Text = "Preview";
            Size = new Size(800, 700);
            Controls.Add(printControl);
            new PrintBarManager { Form = this }.Initialize(printControl);
        }

        public PrintControl PrintControl { get { return printControl; } }

        public PrintingSystem PrintingSystem
        {
            get { return printControl.PrintingSystem; }
            set { printControl.PrintingSystem = value; }
        }
    }
}
