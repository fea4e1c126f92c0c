using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using Vrf.Report.Dto;

namespace Vrf.Report.Subreports
{
    public partial class CalculationListHorisontalReport
    {
        /// <summary>
        /// A title, then for each system its name, its totals, its capacity ratio (not for split
        /// systems) and the column header, then two rows (cooling, heating) per indoor unit.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            reportRequestDataSource = new System.Windows.Forms.BindingSource(components);
            reportRequestDataSource.DataSource = typeof(ReportRequests);
            object s = reportRequestDataSource;

            ReportHeader = new ReportHeaderBand();
            xrLabel9 = PageControls.Title(s, "Label_CalculationList", 5);
            xrLabel9.PrintOnPage += new PrintOnPageEventHandler(xrLabel9_PrintOnPage);
            ReportHeader.Controls.Add(xrLabel9);
            ReportHeader.Height = 35;
            ReportHeader.Name = "ReportHeader";
            ReportHeader.PageBreak = PageBreak.BeforeBand;

            Detail = new DetailBand();
            xrLabel1 = PageControls.Label(s, "Systems.Name.Value", 0, 5, 675, 20, 9.75F, FontStyle.Bold);
            xrTableRow3 = PageControls.Row(
                xrTableCell16 = PageControls.HeaderCell(s, null, 225),
                xrTableCell13 = PageControls.HeaderCell(s, "Systems.OutdoorTotalsCooling.Name", 150),
                xrTableCell21 = PageControls.HeaderCell(s, "Systems.OutdoorTotalsHeating.Name", 150),
                xrTableCell43 = PageControls.HeaderCell(s, "Systems.IndoorTotalsSensible.Name", 150));
            xrTableRow17 = PageControls.Row(
                xrTableCell4 = PageControls.Cell(s, "Systems.Label_OutdoorTotals", 225),
                xrTableCell7 = PageControls.Cell(s, "Systems.OutdoorTotalsCooling.Value", 150),
                xrTableCell5 = PageControls.Cell(s, "Systems.OutdoorTotalsHeating.Value", 150),
                xrTableCell19 = PageControls.Cell(s, null, 150));
            xrTableRow18 = PageControls.Row(
                xrTableCell10 = PageControls.Cell(s, "Systems.Label_IndoorTotals", 225),
                xrTableCell11 = PageControls.Cell(s, "Systems.IndoorTotalsCooling.Value", 150),
                xrTableCell12 = PageControls.Cell(s, "Systems.IndoorTotalsHeating.Value", 150),
                xrTableCell20 = PageControls.Cell(s, "Systems.IndoorTotalsSensible.Value", 150));
            xrTableRow19 = PageControls.Row(
                xrTableCell17 = PageControls.Cell(s, "Systems.Label_OutdoorTemperatureHumidity", 225),
                xrTableCell8 = PageControls.Cell(s, "Systems.OutdoorTemperatureHumidityCooling.Value", 150),
                xrTableCell18 = PageControls.Cell(s, "Systems.OutdoorTemperatureHumidityHeating.Value", 150),
                xrTableCell41 = PageControls.Cell(s, null, 150));
            xrTable1 = PageControls.Table(0, 30, xrTableRow3, xrTableRow17, xrTableRow18, xrTableRow19);
            xrTableRow35 = PageControls.NameValueRow(s, "Systems.CapacityRatio", 225, 450);
            xrTableRow35.BeforePrint += new PrintEventHandler(XrTableRow35OnBeforePrint);
            xrTableRow36 = PageControls.NameValueRow(s, "Systems.AdditionalCharge", 225, 450);
            xrTableRow37 = PageControls.NameValueRow(s, "Systems.LimitDensity", 225, 450);
            xrTable16 = PageControls.Table(0, 115, xrTableRow35, xrTableRow36, xrTableRow37);
            xrTableRow2 = PageControls.Row(
                xrUnitNoCell = PageControls.HeaderCell(s, "Label_UnitNo", 40),
                xrRoomModelCell = PageControls.HeaderCell(s, "Label_RoomModel1", 135),
                xrActivityCell = PageControls.HeaderCell(s, null, 70),
                xrNCapacityCell = PageControls.HeaderCell(s, "Label_Nomina", 90),
                xrCCapacityCell = PageControls.HeaderCell(s, "Label_CorrectedCapacity", 110),
                xrConditionsCell = PageControls.HeaderCell(s, "Label_Conditions", 110),
                xrPipeELengthCell = PageControls.HeaderCell(s, "Label_Height", 60),
                xrHESubTableCell = PageControls.HeaderCell(s, "Label_Length", 60));
            xrHeaderTable = PageControls.Table(0, 185, xrTableRow2);
            Detail.Controls.AddRange(new XRControl[] { xrLabel1, xrTable1, xrTable16, xrHeaderTable });
            Detail.Height = 210;
            Detail.Name = "Detail";
            Detail.KeepTogether = true;
            Detail.BeforePrint += new PrintEventHandler(Detail_BeforePrint);

            DetailReport = new DetailReportBand();
            Detail1 = new DetailBand();
            xrTableRow8 = PageControls.Row(
                UnitNoTableCell = PageControls.Cell(s, null, 40),
                xrDRoomModelCell = PageControls.Cell(s, "Systems.Indoors.RoomModel", 135),
                xrDActivityCell = PageControls.Cell(s, "Systems.Indoors.Label_Cooling", 70),
                xrDNCapacityS1 = PageControls.Cell(s, "Systems.Indoors.Cooling.Nominal.Value", 90),
                xrDCCapacityS1 = PageControls.Cell(s, "Systems.Indoors.Cooling.CorrectedTotal.Value", 110),
                xrDConditionsCellS1 = PageControls.Cell(s, "Systems.Indoors.Cooling.ConditionDegree.Value", 110),
                xrDEHeightCell = PageControls.Cell(s, "Systems.Indoors.Height.Value", 60),
                xrDELengthCell = PageControls.Cell(s, "Systems.Indoors.Length.Value", 60));
            xrTableRow10 = PageControls.Row(
                PageControls.Cell(s, null, 40),
                PageControls.Cell(s, null, 135),
                xrHeatingCell = PageControls.Cell(s, "Systems.Indoors.Label_Heating", 70),
                xrDNCapacityS2 = PageControls.Cell(s, "Systems.Indoors.Heating.Nominal.Value", 90),
                xrDCCapacityS2 = PageControls.Cell(s, "Systems.Indoors.Heating.CorrectedTotal.Value", 110),
                xrDConditionsS2Cell = PageControls.Cell(s, "Systems.Indoors.Heating.ConditionDegree.Value", 110),
                PageControls.Cell(s, null, 60),
                PageControls.Cell(s, null, 60));
            xrDetailSubtable = PageControls.Table(0, 0, xrTableRow8, xrTableRow10);
            Detail1.Controls.Add(xrDetailSubtable);
            Detail1.Height = 40;
            Detail1.Name = "Detail1";
            Detail1.BeforePrint += new PrintEventHandler(Detail1_BeforePrint);
            DetailReport.Bands.Add(Detail1);
            DetailReport.DataMember = "Systems.Indoors";
            DetailReport.Name = "DetailReport";
            DetailReport.PrintOnEmptyDataSource = false;

            Bands.AddRange(new Band[] { ReportHeader, Detail, DetailReport });
            DataMember = "Systems";
            DataSource = reportRequestDataSource;
            Margins = new Margins(100, 50, 71, 80);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = PaperKind.A4;
        }
    }
}
