/*
 * Builds one detail band in code that repeats for each unit in the given member of a ReportSystem.
 * Every member passed in is prefixed with that units member before it is bound.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;

namespace Vrf.Report.Subreports.Descriptions_Table
{
    /// <summary>
    /// A table of data for each unit of a system: a title, an optional text and picture, then one
    /// row per value. A row member "X" shows X.Name and X.Value; "Caption|Value" shows the two
    /// members given.
    /// </summary>
    public class UnitDataPage : XtraReport
    {
        private IContainer components;
        private BindingSource bindingSource1;
        private DetailBand Detail;

        protected UnitDataPage(string unitsMember, string titleMember, string textMember, string pictureMember, params string[] rowMembers)
        {
            InitializeComponent(unitsMember, titleMember, textMember, pictureMember, rowMembers);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Title at y 5, table at 35, or at 80 when a 40-high text comes first. A picture moves the
        /// table to x 160. With text, picture and nine rows: height = 80 + max(180, 120) + 20 =
        /// 280.
        /// </summary>
        private void InitializeComponent(string unitsMember, string titleMember, string textMember, string pictureMember, string[] rowMembers)
        {
            string prefix = unitsMember + ".";
            components = new Container();
            bindingSource1 = new BindingSource(components);
            bindingSource1.DataSource = typeof(ReportSystem);

            Detail = new DetailBand();
            var controls = new List<XRControl> { PageControls.Title(bindingSource1, prefix + titleMember, 5) };
            int y = 35;
            if (textMember != null)
            {
                controls.Add(PageControls.Label(bindingSource1, prefix + textMember, 0, y, 675, 40, 8.25F, FontStyle.Regular));
                y += 45;
            }
            int tableX = 0;
            if (pictureMember != null)
            {
                var picture = new XRPictureBox { Location = new Point(0, y), Size = new Size(150, 120), Sizing = ImageSizeMode.ZoomImage };
                picture.DataBindings.Add(new XRBinding("Image", bindingSource1, prefix + pictureMember, ""));
                controls.Add(picture);
                tableX = 160;
            }
            var rows = new List<XRTableRow>();
            foreach (string member in rowMembers)
            {
                string[] parts = member.Split('|');
                rows.Add(parts.Length == 2
                    ? PageControls.Row(PageControls.HeaderCell(bindingSource1, prefix + parts[0], 275), PageControls.Cell(bindingSource1, prefix + parts[1], 240))
                    : PageControls.NameValueRow(bindingSource1, prefix + member, 275, 240));
            }
            XRTable table = PageControls.Table(tableX, y, rows.ToArray());
            controls.Add(table);
            Detail.Controls.AddRange(controls.ToArray());
            Detail.Height = y + System.Math.Max(table.Height, pictureMember != null ? 120 : 0) + 20;
            Detail.Name = "Detail";
            Detail.KeepTogether = true;

            Bands.AddRange(new Band[] { Detail });
            DataMember = unitsMember;
            DataSource = bindingSource1;
            Margins = new Margins(100, 50, 71, 80);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = PaperKind.A4;
        }
    }
}
