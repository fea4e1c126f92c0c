/*
 * Lays out one Detail band per entry of Outdoors, kept whole on a page: a model and quantity
 * header, the bound picture, capacity and dimension rows, an efficiency table with several rows
 * that have BeforePrint handlers, and the length and height limits.
 */
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;

namespace Vrf.Report.Subreports
{
    /// <summary>
    /// One block per outdoor unit of the system: model and quantity, picture, corrected
    /// capacities and dimensions, the efficiency figures, then length and height limits.
    /// </summary>
    public partial class _outdoorPageReport
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _systemOutdoorSource = new System.Windows.Forms.BindingSource(components);
            _systemOutdoorSource.DataSource = typeof(ReportSystems);
            object s = _systemOutdoorSource;

            Detail = new DetailBand();
            xrTableCell2 = PageControls.HeaderCell(s, "Outdoors.NameModel", 450);
            xrTableCell4 = PageControls.HeaderCell(s, "Outdoors.Qty.Value", 225);
            xrTableRow9 = PageControls.Row(xrTableCell2, xrTableCell4);
            xrTable7 = PageControls.Table(0, 5, xrTableRow9);

            xrPictureBox1 = new XRPictureBox { Location = new Point(0, 30), Size = new Size(150, 120), Sizing = ImageSizeMode.ZoomImage };
            xrPictureBox1.DataBindings.Add(new XRBinding("Image", s, "Outdoors.Picture", ""));

            xrTable1 = PageControls.Table(160, 30,
                PageControls.NameValueRow(s, "Outdoors.CapacityRatio.CorrectedColling", 275, 240),
                PageControls.NameValueRow(s, "Outdoors.CapacityRatio.CorrectedHeating", 275, 240),
                PageControls.NameValueRow(s, "Outdoors.CapacityRatio.PowerAvailable", 275, 240),
                PageControls.NameValueRow(s, "Outdoors.CapacityRatio.Voltage", 275, 240),
                PageControls.Row(PageControls.HeaderCell(s, "Outdoors.Label_dimension", 515)),
                PageControls.NameValueRow(s, "Outdoors.Dimensions.Height", 275, 240),
                PageControls.NameValueRow(s, "Outdoors.Dimensions.Length", 275, 240),
                PageControls.NameValueRow(s, "Outdoors.Dimensions.Depth", 275, 240));

            tcSingleModeTitle = PageControls.HeaderCell(s, "Outdoors.UnmixedMode", 225);
            tcMixedModeTitle = PageControls.HeaderCell(s, "Outdoors.MixedMode", 225);
            trCOPEERHeader = PageControls.Row(PageControls.HeaderCell(s, null, 225), tcSingleModeTitle, tcMixedModeTitle);
            trEER = EfficiencyRow(s, "EnergyEfficiencyRatio", "CoolingModeDescription.EnergyER", "CoolingModeDescription.EER3w");
            trCOP = EfficiencyRow(s, "CoefficientOfPerformance", "HeatingModeDescription.COP", "HeatingModeDescription.COP3w");
            trSEER = EfficiencyRow(s, "SEER", "CoolingModeDescription.SEER", "CoolingModeDescription.SEER3w");
            trSEER.BeforePrint += new PrintEventHandler(trSEER_BeforePrint);
            trSCOP = EfficiencyRow(s, "SCOP", "HeatingModeDescription.SCOP", "HeatingModeDescription.SCOP3w");
            trSCOP.BeforePrint += new PrintEventHandler(trSCOP_BeforePrint);
            trESEEREurovent = EfficiencyRow(s, "ESEEREurovent", "CoolingModeDescription.ESEEREurovent", "CoolingModeDescription.ESEEREurovent3w");
            trESEEREurovent.BeforePrint += new PrintEventHandler(trESEEREurovent_BeforePrint);
            trESEERUK = EfficiencyRow(s, "ESEERUK", "CoolingModeDescription.ESEERUK", "CoolingModeDescription.ESEERUK3w");
            trESEERUK.BeforePrint += new PrintEventHandler(trESEERUK_BeforePrint);
            trUKSCOP = EfficiencyRow(s, "UKSCOP", "HeatingModeDescription.UKSCOP", "HeatingModeDescription.UKSCOP3w");
            trUKSCOP.BeforePrint += new PrintEventHandler(trUKSCOP_BeforePrint);
            xrTable2 = PageControls.Table(0, 200, trCOPEERHeader, trEER, trCOP, trSEER, trSCOP, trESEEREurovent, trESEERUK, trUKSCOP);

            xrTableRow33 = PageControls.Row(PageControls.HeaderCell(s, "Outdoors.Label_length_and_height_difference", 675));
            xrTableRow33.BeforePrint += new PrintEventHandler(XrTableRow33OnBeforePrint);
            xrTable6 = PageControls.Table(0, 370, xrTableRow33,
                PageControls.NameValueRow(s, "Outdoors.MaxLength", 435, 240),
                PageControls.NameValueRow(s, "Outdoors.MaxHeight", 435, 240));

            Detail.Controls.AddRange(new XRControl[] { xrTable7, xrPictureBox1, xrTable1, xrTable2, xrTable6 });
            Detail.Height = 440;
            Detail.Name = "Detail";
            Detail.KeepTogether = true;

            Bands.AddRange(new Band[] { Detail });
            DataMember = "Outdoors";
            DataSource = _systemOutdoorSource;
            Margins = new Margins(100, 50, 71, 80);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = PaperKind.A4;
        }

        private static XRTableRow EfficiencyRow(object source, string captionMember, string singleModeMember, string mixedModeMember)
        {
            return PageControls.Row(
                PageControls.HeaderCell(source, "Outdoors." + captionMember, 225),
                PageControls.Cell(source, "Outdoors." + singleModeMember, 225),
                PageControls.Cell(source, "Outdoors." + mixedModeMember, 225));
        }
    }
}
