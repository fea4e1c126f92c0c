// Stand-in for DevExpress: XtraReports, the report object model and a renderer that lays its texts and pictures on pages.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// Builds a report as a tree of controls and bands, and ReportRenderer lays that tree out on
    /// pages. The report header prints first, then the detail band and any detail reports for each
    /// data row, then the footer. Page header, footer and margin bands are added to every finished
    /// page afterwards. Bound properties are filled from the current row of the nearest enclosing
    /// report that has the member.
    /// </summary>
    public enum XRDockStyle { None, Top, Bottom, Fill }
    public enum PageBreak { None, BeforeBand, AfterBand, BeforeBandExceptFirstEntry }
    public enum MultiColumnMode { None, UseColumnWidth }
    public enum ColumnDirection { AcrossThenDown }

    public delegate void PrintOnPageEventHandler(object sender, PrintOnPageEventArgs e);

    public class PrintOnPageEventArgs : EventArgs
    {
        public PrintOnPageEventArgs(int pageIndex, int pageCount)
        {
            PageIndex = pageIndex;
            PageCount = pageCount;
        }

        public int PageIndex { get; }
        public int PageCount { get; }
        public bool Cancel { get; set; }
    }

    /// <summary>What a control draws: its bounds and its Tag.</summary>
    public class ControlViewData
    {
        public ControlViewData(RectangleF bounds, object tag)
        {
            Bounds = bounds;
            Tag = tag;
        }

        public RectangleF Bounds { get; }
        public object Tag { get; }
    }

    public class StyleUsage
    {
        public bool UseFont { get; set; } = true;
        public bool UseForeColor { get; set; } = true;
        public bool UseBackColor { get; set; } = true;
        public bool UseBorders { get; set; } = true;
        public bool UseBorderColor { get; set; } = true;
        public bool UseBorderWidth { get; set; } = true;
    }

    /// <summary>Binds a property of a control to a data member; the value is taken from the current row of the report.</summary>
    public class XRBinding
    {
        public XRBinding(string propertyName, object dataSource, string dataMember) : this(propertyName, dataSource, dataMember, "") { }

        public XRBinding(string propertyName, object dataSource, string dataMember, string formatString)
        {
            PropertyName = propertyName;
            DataSource = dataSource;
            DataMember = dataMember ?? "";
            FormatString = formatString ?? "";
        }

        public string PropertyName { get; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string FormatString { get; set; }
        public XRControl Control { get; internal set; }
    }

    public class XRBindingCollection : List<XRBinding>
    {
        readonly XRControl owner;

        internal XRBindingCollection(XRControl owner) { this.owner = owner; }

        public XRBinding this[string propertyName] { get { return this.FirstOrDefault(b => b.PropertyName == propertyName); } }

        public new void Add(XRBinding binding)
        {
            RemoveAll(b => b.PropertyName == binding.PropertyName);
            binding.Control = owner;
            base.Add(binding);
        }

        public XRBinding Add(string propertyName, object dataSource, string dataMember)
        {
            var binding = new XRBinding(propertyName, dataSource, dataMember);
            Add(binding);
            return binding;
        }

        public XRBinding Add(string propertyName, object dataSource, string dataMember, string formatString)
        {
            var binding = new XRBinding(propertyName, dataSource, dataMember, formatString);
            Add(binding);
            return binding;
        }

        public void AddRange(XRBinding[] bindings)
        {
            foreach (var binding in bindings) Add(binding);
        }
    }

    public class XRControlCollection : List<XRControl>
    {
        readonly XRControl owner;

        internal XRControlCollection(XRControl owner) { this.owner = owner; }

        public XRControl this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }

        public new void Add(XRControl control)
        {
            control.Parent?.Controls.Remove(control);
            control.Parent = owner;
            base.Add(control);
        }

        public void AddRange(XRControl[] controls)
        {
            foreach (var control in controls) Add(control);
        }

        public new bool Remove(XRControl control)
        {
            if (control.Parent == owner) control.Parent = null;
            return base.Remove(control);
        }
    }

    /// <summary>A control placed on a band; positions are in hundredths of an inch from its parent's corner.</summary>
    public class XRControl : Component
    {
        Rectangle bounds;
        string text = "";

        public XRControl()
        {
            Controls = new XRControlCollection(this);
            DataBindings = new XRBindingCollection(this);
        }

        public string Name { get; set; }
        public XRControl Parent { get; internal set; }
        public XRControlCollection Controls { get; }
        public XRBindingCollection DataBindings { get; }
        public StyleUsage ParentStyleUsing { get; } = new StyleUsage();
        public virtual bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public XRDockStyle Dock { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.Transparent;
        public Color BorderColor { get; set; } = Color.Black;
        public int BorderWidth { get; set; } = 1;
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        /// <summary>
        /// In this stub, CanGrow, CanShrink, KeepTogether and WordWrap are only stored and never
        /// read by the renderer, so a control always keeps its set size. In XtraReports, CanGrow
        /// and CanShrink let a control resize to fit its content.
        /// </summary>
        public bool CanGrow { get; set; } = true;
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public bool WordWrap { get; set; } = true;
        /// <summary>
        /// In this stub, StyleName, EvenStyleName and OddStyleName are only stored, and the
        /// renderer never applies a style from the StyleSheet. XtraReports applies the named style,
        /// and the odd or even style on alternating rows.
        /// </summary>
        public string StyleName { get; set; }
        public string EvenStyleName { get; set; }
        public string OddStyleName { get; set; }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public string[] Lines
        {
            get { return text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None); }
            set { text = value == null ? "" : string.Join(Environment.NewLine, value); }
        }

        public Point Location { get { return bounds.Location; } set { bounds.Location = value; } }
        public Size Size { get { return bounds.Size; } set { bounds.Size = value; } }
        public Rectangle Bounds { get { return bounds; } set { bounds = value; } }
        public int Left { get { return bounds.X; } set { bounds.X = value; } }
        public int Top { get { return bounds.Y; } set { bounds.Y = value; } }
        public virtual int Width { get { return bounds.Width; } set { bounds.Width = value; } }
        public virtual int Height { get { return bounds.Height; } set { bounds.Height = value; } }
        public int Right { get { return bounds.Right; } }
        public int Bottom { get { return bounds.Bottom; } }

        /// <summary>The report (or detail report band) whose data this control shows.</summary>
        public XtraReportBase Report
        {
            get
            {
                for (var c = Parent; c != null; c = c.Parent)
                    if (c is XtraReportBase report) return report;
                return null;
            }
        }

        public Band Band
        {
            get
            {
                for (var c = Parent; c != null; c = c.Parent)
                    if (c is Band band) return band;
                return null;
            }
        }

        public event PrintEventHandler BeforePrint;
        public event EventHandler AfterPrint;
        public event PrintOnPageEventHandler PrintOnPage;
        /// <summary>
        /// In this stub, TextChanged is declared but never raised, not even by the Text setter,
        /// whereas XtraReports raises it when the text changes.
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>Raises BeforePrint; true when no handler cancelled it.</summary>
        internal bool RaiseBeforePrint()
        {
            var args = new PrintEventArgs();
            OnBeforePrint(args);
            return !args.Cancel;
        }

        protected virtual void OnBeforePrint(PrintEventArgs e)
        {
            BeforePrint?.Invoke(this, e);
        }

        internal void RaiseAfterPrint()
        {
            AfterPrint?.Invoke(this, EventArgs.Empty);
        }

        internal bool RaisePrintOnPage(int pageIndex, int pageCount)
        {
            if (PrintOnPage == null) return true;
            var args = new PrintOnPageEventArgs(pageIndex, pageCount);
            PrintOnPage(this, args);
            return !args.Cancel;
        }

        internal bool HasPrintOnPage { get { return PrintOnPage != null; } }

        protected virtual void DrawContent(IGraphics gr, RectangleF clientBounds, ControlViewData data)
        {
        }

        internal Image RenderPicture(RectangleF bounds)
        {
            int width = Math.Max(1, (int)Math.Ceiling(bounds.Width));
            int height = Math.Max(1, (int)Math.Ceiling(bounds.Height));
            var bitmap = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                DrawContent(new GdiGraphics(g), new RectangleF(0, 0, bounds.Width, bounds.Height), new ControlViewData(bounds, Tag));
            }
            return bitmap;
        }

        internal Font EffectiveFont
        {
            get
            {
                for (var c = this; c != null; c = c.Parent)
                    if (c.Font != null) return c.Font;
                return new Font("Times New Roman", 9.75f);
            }
        }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    public class XRLabel : XRControl
    {
        public bool Multiline { get; set; }
    }

    public class XRTableCell : XRLabel
    {
        public double Weight { get; set; } = 1;
        public XRTableRow Row { get { return Parent as XRTableRow; } }
    }

    public class XRTableCellCollection : List<XRTableCell>
    {
        readonly XRTableRow owner;

        internal XRTableCellCollection(XRTableRow owner) { this.owner = owner; }

        public XRTableCell this[string name] { get { return this.FirstOrDefault(c => c.Name == name); } }

        public new void Add(XRTableCell cell)
        {
            owner.Controls.Add(cell);
            base.Add(cell);
        }

        public void AddRange(XRTableCell[] cells)
        {
            foreach (var cell in cells) Add(cell);
        }

        public new bool Remove(XRTableCell cell)
        {
            owner.Controls.Remove(cell);
            return base.Remove(cell);
        }
    }

    public class XRTableRow : XRControl
    {
        public XRTableRow() { Cells = new XRTableCellCollection(this); }

        public XRTableCellCollection Cells { get; }
        public double Weight { get; set; } = 1;
        public XRTable Table { get { return Parent as XRTable; } }
    }

    public class XRTableRowCollection : List<XRTableRow>
    {
        readonly XRTable owner;

        internal XRTableRowCollection(XRTable owner) { this.owner = owner; }

        public new void Add(XRTableRow row)
        {
            owner.Controls.Add(row);
            base.Add(row);
        }

        public void AddRange(XRTableRow[] rows)
        {
            foreach (var row in rows) Add(row);
        }

        public new bool Remove(XRTableRow row)
        {
            owner.Controls.Remove(row);
            return base.Remove(row);
        }
    }

    public class XRTable : XRControl, ISupportInitialize
    {
        public XRTable() { Rows = new XRTableRowCollection(this); }

        public XRTableRowCollection Rows { get; }
    }

    public class XRPanel : XRControl
    {
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }

        protected override void DrawContent(IGraphics gr, RectangleF clientBounds, ControlViewData data)
        {
            if (Image != null) gr.DrawImage(Image, clientBounds);
        }
    }

    public class XRLine : XRControl
    {
        public int LineWidth { get; set; } = 1;
    }

    public class XRPageInfo : XRControl
    {
        public PageInfo PageInfo { get; set; } = PageInfo.NumberOfTotal;
        public string Format { get; set; }
    }

    public class XRPageBreak : XRControl
    {
    }

    public class Subreport : XRControl
    {
        public XtraReport ReportSource { get; set; }
    }

    public class XRControlStyle : Component
    {
        public string Name { get; set; }
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public float BorderWidth { get; set; }
        public BorderSide Borders { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public class XRControlStyleSheet : List<XRControlStyle>
    {
        public XRControlStyle this[string name] { get { return this.FirstOrDefault(s => s.Name == name); } }
        public void AddRange(XRControlStyle[] styles) { base.AddRange(styles); }
    }

    public class MultiColumn
    {
        public MultiColumnMode Mode { get; set; }
        public ColumnDirection Direction { get; set; }
        public float ColumnWidth { get; set; }
        public float ColumnSpacing { get; set; }
        public int ColumnCount { get; set; } = 1;
    }

    public abstract class Band : XRControl
    {
        public PageBreak PageBreak { get; set; }
        public bool PrintOnEmptyDataSource { get; set; } = true;
        public override int Width { get { return 0; } set { } }
    }

    public class DetailBand : Band
    {
        /// <summary>
        /// In this stub, MultiColumn settings are stored but ignored, and the detail band always
        /// prints in one column down the page. XtraReports lays rows out across the given number of
        /// columns when a multi-column mode is set.
        /// </summary>
        public MultiColumn MultiColumn { get; } = new MultiColumn();
    }

    public class ReportHeaderBand : Band { }
    public class ReportFooterBand : Band { }
    public class PageHeaderBand : Band { }
    public class PageFooterBand : Band { }
    public class MarginBand : Band { }
    public class TopMarginBand : MarginBand { }
    public class BottomMarginBand : MarginBand { }

    public class BandCollection : List<Band>
    {
        readonly XtraReportBase owner;

        internal BandCollection(XtraReportBase owner) { this.owner = owner; }

        public Band this[string name] { get { return this.FirstOrDefault(b => b.Name == name); } }

        public T GetBandByType<T>() where T : Band { return this.OfType<T>().FirstOrDefault(); }
        public Band GetBandByType(Type type) { return this.FirstOrDefault(b => type.IsInstanceOfType(b)); }

        public new void Add(Band band)
        {
            owner.Controls.Add(band);
            base.Add(band);
        }

        public void AddRange(Band[] bands)
        {
            foreach (var band in bands) Add(band);
        }

        public new bool Remove(Band band)
        {
            owner.Controls.Remove(band);
            return base.Remove(band);
        }
    }

    /// <summary>A report or detail report band: bands repeated for each row of its data.</summary>
    public abstract class XtraReportBase : Band
    {
        protected XtraReportBase()
        {
            Bands = new BandCollection(this);
        }

        public BandCollection Bands { get; }
        public object DataSource { get; set; }
        public string DataMember { get; set; } = "";
        internal object CurrentRow { get; set; }
        internal int CurrentRowIndex { get; set; } = -1;
        internal int RowCount { get; set; }

        public object GetCurrentRow() { return CurrentRow; }

        public object GetCurrentColumnValue(string columnName)
        {
            return ReportData.GetValue(CurrentRow, columnName);
        }

        public T GetCurrentColumnValue<T>(string columnName)
        {
            var value = GetCurrentColumnValue(columnName);
            return value is T t ? t : default(T);
        }
    }

    public class DetailReportBand : XtraReportBase
    {
        public int Level { get; set; }
    }

    /// <summary>A report; CreateDocument lays its bands on the pages of PrintingSystem.</summary>
    public class XtraReport : XtraReportBase, ISupportInitialize
    {
        PrintingSystem printingSystem;

        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;
        public int PageWidth { get; set; } = 850;
        public int PageHeight { get; set; } = 1100;
        public bool Landscape { get; set; }
        public bool ShrinkSubReportIconArea { get; set; } = true;
        public XRControlStyleSheet StyleSheet { get; } = new XRControlStyleSheet();
        public PageList Pages { get { return PrintingSystem.Pages; } }

        public PrintingSystem PrintingSystem
        {
            get { return printingSystem ?? (printingSystem = new PrintingSystem()); }
        }

        public void CreateDocument()
        {
            new ReportRenderer(this, PrintingSystem).Render();
        }

        /// <summary>
        /// In this stub, the argument is ignored and pages are always built at once on the calling
        /// thread, whereas XtraReports can build pages in the background when it is true.
        /// </summary>
        public void CreateDocument(bool buildPagesInBackground) { CreateDocument(); }

        public void Print()
        {
            if (PrintingSystem.Pages.Count == 0) CreateDocument();
            PrintingSystem.Print();
        }

        public void ExportToPdf(string path)
        {
            if (PrintingSystem.Pages.Count == 0) CreateDocument();
            PrintingSystem.ExportToPdf(path);
        }

        public void ExportToPdf(Stream stream)
        {
            if (PrintingSystem.Pages.Count == 0) CreateDocument();
            PrintingSystem.ExportToPdf(stream);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) printingSystem?.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Reads rows and member paths from the data objects a report is given.</summary>
    internal static class ReportData
    {
        public static object Unwrap(object dataSource)
        {
            if (dataSource is BindingSource bindingSource)
            {
                var inner = bindingSource.DataSource;
                return inner is Type ? null : Unwrap(inner);
            }
            return dataSource is Type ? null : dataSource;
        }

        public static IList<object> GetRows(object dataSource, string dataMember)
        {
            if (IsSchema(dataSource)) return new List<object>();
            var source = Unwrap(dataSource);
            if (source == null) return null;
            if (source is DataSet dataSet)
            {
                var table = string.IsNullOrEmpty(dataMember) ? (dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null) : dataSet.Tables[dataMember.Split('.')[0]];
                return table == null ? new List<object>() : table.DefaultView.Cast<object>().ToList();
            }
            if (!string.IsNullOrEmpty(dataMember) && !(source is IList) && !(source is IListSource))
                source = GetValue(source, dataMember);
            else if (!string.IsNullOrEmpty(dataMember) && source is IList list && !(source is DataView))
            {
                var rows = new List<object>();
                foreach (var item in list)
                {
                    var value = GetValue(item, dataMember);
                    if (value is IEnumerable enumerable && !(value is string)) rows.AddRange(enumerable.Cast<object>());
                    else if (value != null) rows.Add(value);
                }
                return rows;
            }
            return AsRows(source);
        }

        /// <summary>A binding source over a type: the designer's schema, with no rows of its own.</summary>
        public static bool IsSchema(object dataSource)
        {
            return dataSource is BindingSource bindingSource && bindingSource.DataSource is Type;
        }

        public static IList<object> AsRows(object source)
        {
            if (source == null) return new List<object>();
            if (source is IListSource listSource) source = listSource.GetList();
            if (source is DataTable dataTable) source = dataTable.DefaultView;
            if (source is string) return new List<object> { source };
            if (source is IEnumerable enumerable) return enumerable.Cast<object>().ToList();
            return new List<object> { source };
        }

        public static object GetValue(object row, string path)
        {
            if (string.IsNullOrEmpty(path)) return row;
            var value = row;
            foreach (var member in path.Split('.'))
            {
                if (value == null) return null;
                value = GetMember(value, member, out var found);
                if (!found) return Missing.Value;
            }
            return value;
        }

        static object GetMember(object target, string member, out bool found)
        {
            found = true;
            if (target is DataRowView rowView)
            {
                if (rowView.Row.Table.Columns.Contains(member)) return rowView[member];
                found = false;
                return null;
            }
            if (target is DataRow dataRow)
            {
                if (dataRow.Table.Columns.Contains(member)) return dataRow[member];
                found = false;
                return null;
            }
            var property = TypeDescriptor.GetProperties(target)[member];
            if (property != null) return property.GetValue(target);
            var field = target.GetType().GetField(member);
            if (field != null) return field.GetValue(target);
            found = false;
            return null;
        }

        public static string Format(object value, string formatString)
        {
            if (value == null || value == DBNull.Value) return "";
            if (string.IsNullOrEmpty(formatString)) return Convert.ToString(value, CultureInfo.CurrentCulture);
            try
            {
                return formatString.Contains("{") ? string.Format(CultureInfo.CurrentCulture, formatString, value) : (value is IFormattable f ? f.ToString(formatString, CultureInfo.CurrentCulture) : value.ToString());
            }
            catch (FormatException)
            {
                return value.ToString();
            }
        }

        internal sealed class Missing
        {
            public static readonly Missing Value = new Missing();
        }
    }

    /// <summary>
    /// Lays a report on pages: margin and page bands on every page, report header once, the detail band for
    /// each data row with its detail reports, subreports in place, page breaks where they stand.
    /// </summary>
    internal sealed class ReportRenderer
    {
        readonly XtraReport report;
        readonly PrintingSystem printingSystem;
        readonly List<Page> pages = new List<Page>();
        readonly float pageHeight;
        readonly SizeF pageSize;
        Page page;
        float y;

        public ReportRenderer(XtraReport report, PrintingSystem printingSystem)
        {
            this.report = report;
            this.printingSystem = printingSystem;
            printingSystem.PageSettings.Assign(report.Margins, report.PaperKind, report.Landscape);
            int height = report.Landscape ? Math.Min(report.PageHeight, report.PageWidth) : report.PageHeight;
            int width = report.Landscape ? Math.Max(report.PageHeight, report.PageWidth) : report.PageWidth;
            pageHeight = Math.Max(50, height - report.Margins.Top - report.Margins.Bottom);
            pageSize = new SizeF(width - report.Margins.Left - report.Margins.Right, pageHeight);
        }

        public void Render()
        {
            printingSystem.ClearContent();
            NewPage();
            if (report.RaiseBeforePrint()) RenderReport(report, null, 0);
            foreach (var p in pages) RenderPageBands(p);
            printingSystem.SetPages(pages);
            report.RaiseAfterPrint();
        }

        void NewPage()
        {
            page = new Page(pages.Count, pageSize);
            pages.Add(page);
            y = 0;
        }

        int PageIndex { get { return page.Index; } }

        void RenderReport(XtraReportBase data, XtraReportBase parent, float x)
        {
            IList<object> rows;
            if ((data.DataSource == null || ReportData.IsSchema(data.DataSource)) && parent != null) rows = ReportData.AsRows(ReportData.GetValue(parent.CurrentRow, RelativeMember(data.DataMember, parent)));
            else rows = ReportData.GetRows(data.DataSource, data.DataMember);
            if (rows != null && rows.Count > 0 && rows.All(r => r is ReportData.Missing)) rows = new List<object>();
            if (rows == null) rows = new List<object> { null };
            if (rows.Count == 0 && data is DetailReportBand && !data.PrintOnEmptyDataSource) return;

            data.RowCount = rows.Count;
            data.CurrentRowIndex = rows.Count > 0 ? 0 : -1;
            data.CurrentRow = rows.Count > 0 ? rows[0] : null;

            foreach (var band in data.Bands.OfType<ReportHeaderBand>()) RenderBand(band, x, true);

            var detail = data.Bands.OfType<DetailBand>().FirstOrDefault();
            var detailReports = data.Bands.OfType<DetailReportBand>().OrderBy(b => b.Level).ToList();
            for (int i = 0; i < rows.Count; i++)
            {
                data.CurrentRowIndex = i;
                data.CurrentRow = rows[i];
                if (detail != null) RenderBand(detail, x, i == 0);
                foreach (var detailReport in detailReports)
                    if (detailReport.Visible && detailReport.RaiseBeforePrint()) RenderReport(detailReport, data, x);
            }

            foreach (var band in data.Bands.OfType<ReportFooterBand>()) RenderBand(band, x, true);
        }

        static string RelativeMember(string member, XtraReportBase parent)
        {
            var prefix = FullDataMember(parent);
            if (!string.IsNullOrEmpty(prefix) && member != null && member.StartsWith(prefix + ".", StringComparison.Ordinal)) return member.Substring(prefix.Length + 1);
            return member;
        }

        static string FullDataMember(XtraReportBase data)
        {
            if (data == null) return "";
            var parent = data.Report;
            var own = data.DataMember ?? "";
            if (parent == null || data.DataSource != null) return own;
            var prefix = FullDataMember(parent);
            if (string.IsNullOrEmpty(prefix) || own.StartsWith(prefix + ".", StringComparison.Ordinal)) return own;
            return string.IsNullOrEmpty(own) ? prefix : prefix + "." + own;
        }

        void RenderBand(Band band, float x, bool firstEntry)
        {
            if (!band.Visible) return;
            ApplyBindings(band);
            if (!band.RaiseBeforePrint() || !band.Visible) return;
            if (band.PageBreak == PageBreak.BeforeBand || (band.PageBreak == PageBreak.BeforeBandExceptFirstEntry && !firstEntry))
                if (y > 0) NewPage();
            if (y > 0 && y + band.Height > pageHeight && band.Height <= pageHeight) NewPage();

            var startPage = page;
            float top = y;
            var flow = new List<KeyValuePair<float, XRControl>>();
            foreach (var control in band.Controls.OrderBy(c => c.Top).ThenBy(c => c.Left))
                RenderControl(control, x, top, flow);

            float bottom = top + band.Height;
            foreach (var item in flow.OrderBy(f => f.Key))
            {
                var control = item.Value;
                if (page == startPage) y = Math.Max(y, top + item.Key);
                if (control is XRPageBreak)
                {
                    NewPage();
                    continue;
                }
                var subreport = (Subreport)control;
                if (subreport.ReportSource == null) continue;
                subreport.ReportSource.Parent = null;
                if (subreport.ReportSource.RaiseBeforePrint())
                {
                    RenderReport(subreport.ReportSource, null, x + subreport.Left);
                    subreport.ReportSource.RaiseAfterPrint();
                }
            }
            y = page == startPage ? Math.Max(y, bottom) : y;
            band.RaiseAfterPrint();
            if (band.PageBreak == PageBreak.AfterBand) NewPage();
        }

        /// <summary>Puts the control's bricks at its place; subreports and page breaks go to the band's flow.</summary>
        void RenderControl(XRControl control, float originX, float originY, List<KeyValuePair<float, XRControl>> flow)
        {
            if (!control.Visible) return;
            ApplyBindings(control);
            if (!control.RaiseBeforePrint() || !control.Visible) return;
            if (control is Subreport || control is XRPageBreak)
            {
                flow.Add(new KeyValuePair<float, XRControl>(originY - y + control.Top, control));
                return;
            }
            // Controls in ordinary bands get a PageCount of 0 here, because the total is unknown
            // until layout ends; only page header, footer and margin bands get the real count.
            // XtraReports passes the document's page count to PrintOnPage.
            if (!control.RaisePrintOnPage(PageIndex, 0))
            {
                control.RaiseAfterPrint();
                return;
            }
            var rect = new RectangleF(originX + control.Left, originY + control.Top, control.Width, control.Height);
            AddBrick(page, control, rect);
            if (control is XRTable table)
                RenderTable(table, rect, flow);
            else
                foreach (var child in control.Controls.OrderBy(c => c.Top).ThenBy(c => c.Left))
                    RenderControl(child, rect.X, rect.Y, flow);
            control.RaiseAfterPrint();
        }

        void RenderTable(XRTable table, RectangleF rect, List<KeyValuePair<float, XRControl>> flow)
        {
            var rows = table.Rows.Where(r => r.Visible).ToList();
            double rowWeights = rows.Sum(r => r.Weight);
            float rowY = rect.Y;
            foreach (var row in table.Rows)
            {
                if (!row.Visible) continue;
                ApplyBindings(row);
                if (!row.RaiseBeforePrint() || !row.Visible) continue;
                float rowHeight = row.Height > 0 ? row.Height : (float)(rect.Height * (rowWeights > 0 ? row.Weight / rowWeights : 1));
                var cells = row.Cells.Where(c => c.Visible).ToList();
                double cellWeights = cells.Sum(c => c.Weight);
                float cellX = rect.X;
                foreach (var cell in row.Cells)
                {
                    float cellWidth = cell.Width > 0 ? cell.Width : (float)(rect.Width * (cellWeights > 0 ? cell.Weight / cellWeights : 1));
                    if (!cell.Visible) continue;
                    ApplyBindings(cell);
                    if (cell.RaiseBeforePrint() && cell.Visible && cell.RaisePrintOnPage(PageIndex, 0))
                    {
                        var cellRect = new RectangleF(cellX, rowY, cellWidth, rowHeight);
                        AddBrick(page, cell, cellRect);
                        foreach (var child in cell.Controls.OrderBy(c => c.Top).ThenBy(c => c.Left))
                            RenderControl(child, cellRect.X, cellRect.Y, flow);
                        cell.RaiseAfterPrint();
                    }
                    cellX += cellWidth;
                }
                row.RaiseAfterPrint();
                rowY += rowHeight;
            }
        }

        static void AddBrick(Page target, XRControl control, RectangleF rect)
        {
            Brick brick;
            if (control is XRPictureBox)
            {
                if (rect.Width <= 0 || rect.Height <= 0) return;
                brick = new ImageBrick { Image = control.RenderPicture(rect), SizeMode = ((XRPictureBox)control).Sizing };
            }
            else if (control is XRPageInfo pageInfo)
                brick = new PageInfoBrick { PageInfo = pageInfo.PageInfo, Format = pageInfo.Format, Font = control.EffectiveFont, ForeColor = control.ForeColor };
            else if (control is XRLabel)
                brick = new TextBrick { Text = control.Text, Font = control.EffectiveFont, ForeColor = control.ForeColor };
            else if (control is XRLine line)
                brick = new LineBrick { ForeColor = control.ForeColor, LineWidth = line.LineWidth, Point1 = new PointF(rect.Left, rect.Top + rect.Height / 2), Point2 = new PointF(rect.Right, rect.Top + rect.Height / 2) };
            else if (control.BackColor.A > 0 || control.Borders != BorderSide.None)
                brick = new VisualBrick();
            else
                return;
            if (brick is VisualBrick visual)
            {
                visual.BackColor = control.BackColor;
                visual.BorderColor = control.BorderColor;
                visual.BorderWidth = control.BorderWidth;
                visual.Sides = control.Borders;
                visual.Padding = control.Padding;
            }
            brick.Rect = rect;
            target.Bricks.Add(brick);
        }

        /// <summary>Top margin and page header above the page's content, page footer and bottom margin below it.</summary>
        void RenderPageBands(Page target)
        {
            var saved = page;
            page = target;
            float top = 0;
            foreach (var band in report.Bands.OfType<PageHeaderBand>().Cast<Band>().Concat(report.Bands.OfType<TopMarginBand>()))
                top -= band.Height;
            foreach (var band in report.Bands.OfType<TopMarginBand>().Cast<Band>().Concat(report.Bands.OfType<PageHeaderBand>()))
            {
                RenderPageBand(band, top);
                top += band.Height;
            }
            float bottom = pageHeight;
            foreach (var band in report.Bands.OfType<PageFooterBand>().Cast<Band>().Concat(report.Bands.OfType<BottomMarginBand>()))
            {
                RenderPageBand(band, bottom);
                bottom += band.Height;
            }
            page = saved;
        }

        void RenderPageBand(Band band, float top)
        {
            ApplyBindings(band);
            if (!band.RaiseBeforePrint() || !band.Visible) return;
            var bricks = new Page(page.Index, pageSize);
            var flow = new List<KeyValuePair<float, XRControl>>();
            foreach (var control in band.Controls.OrderBy(c => c.Top).ThenBy(c => c.Left))
                RenderPageControl(control, 0, top, bricks);
            page.Bricks.AddRange(bricks.Bricks);
            band.RaiseAfterPrint();
        }

        void RenderPageControl(XRControl control, float originX, float originY, Page target)
        {
            if (!control.Visible) return;
            ApplyBindings(control);
            if (!control.RaiseBeforePrint() || !control.Visible) return;
            if (!control.RaisePrintOnPage(page.Index, pages.Count)) return;
            var rect = new RectangleF(originX + control.Left, originY + control.Top, control.Width, control.Height);
            AddBrick(target, control, rect);
            foreach (var child in control.Controls) RenderPageControl(child, rect.X, rect.Y, target);
            control.RaiseAfterPrint();
        }

        /// <summary>Sets each bound property from the current row of the nearest report that has the member.</summary>
        static void ApplyBindings(XRControl control)
        {
            foreach (var binding in control.DataBindings)
            {
                var value = Resolve(control, binding);
                if (value is ReportData.Missing)
                {
                    if (binding.PropertyName == "Text") control.Text = "";
                    continue;
                }
                SetProperty(control, binding, value);
            }
        }

        static object Resolve(XRControl control, XRBinding binding)
        {
            var own = ReportData.Unwrap(binding.DataSource);
            for (var data = control as XtraReportBase ?? control.Report; data != null; data = data.Report)
            {
                var member = RelativeMember(binding.DataMember, data);
                var value = ReportData.GetValue(data.CurrentRow, member);
                if (!(value is ReportData.Missing) && data.CurrentRow != null) return value;
                var full = FullDataMember(data);
                if (!string.IsNullOrEmpty(full) && binding.DataMember == full) return data.CurrentRow;
            }
            if (own != null)
            {
                var rows = ReportData.AsRows(own);
                if (rows.Count > 0) return ReportData.GetValue(rows[0], binding.DataMember);
            }
            for (var data = control as XtraReportBase ?? control.Report; data != null; data = data.Report)
            {
                var rows = ReportData.AsRows(ReportData.Unwrap(data.DataSource));
                if (rows.Count == 0) continue;
                var value = ReportData.GetValue(rows[0], binding.DataMember);
                if (!(value is ReportData.Missing)) return value;
            }
            return ReportData.Missing.Value;
        }

        static void SetProperty(XRControl control, XRBinding binding, object value)
        {
            switch (binding.PropertyName)
            {
                case "Text":
                    control.Text = ReportData.Format(value, binding.FormatString);
                    return;
                case "Tag":
                    control.Tag = value;
                    return;
                case "Image":
                    if (control is XRPictureBox picture)
                    {
                        if (value is Image image) picture.Image = image;
                        else if (value is byte[] bytes && bytes.Length > 0)
                        {
                            try { picture.Image = Image.FromStream(new MemoryStream(bytes)); }
                            catch (ArgumentException) { }
                        }
                        else if (value is string path && File.Exists(path))
                        {
                            try { picture.Image = Image.FromFile(path); }
                            catch (OutOfMemoryException) { }
                        }
                    }
                    return;
            }
            var property = control.GetType().GetProperty(binding.PropertyName);
            if (property == null || !property.CanWrite) return;
            try
            {
                if (value == null || property.PropertyType.IsInstanceOfType(value)) property.SetValue(control, value, null);
                else if (property.PropertyType == typeof(string)) property.SetValue(control, ReportData.Format(value, binding.FormatString), null);
                else property.SetValue(control, Convert.ChangeType(value, property.PropertyType, CultureInfo.CurrentCulture), null);
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
            {
            }
        }
    }
}
