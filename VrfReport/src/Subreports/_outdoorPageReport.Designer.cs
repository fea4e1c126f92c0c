namespace Vrf.Report.Subreports {
    using System.ComponentModel;
    using DevExpress.XtraReports.UI;
    
    public partial class _outdoorPageReport : DevExpress.XtraReports.UI.XtraReport {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRControlStyle EventStyle;
        private DevExpress.XtraReports.UI.XRControlStyle OddStyle;
        private System.Windows.Forms.BindingSource _systemOutdoorSource;
        private DevExpress.XtraReports.UI.XRTable xrTable7;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell23;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell24;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell25;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell26;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell27;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell29;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell32;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell34;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell35;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell42;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell43;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow21;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell47;
        private DevExpress.XtraReports.UI.XRTable xrTable1;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell17;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell18;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell19;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell21;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell22;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell28;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell31;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow15;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell33;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell36;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow16;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell37;
        private DevExpress.XtraReports.UI.XRTable xrTable3;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow30;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell59;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell60;
        private DevExpress.XtraReports.UI.XRPanel xrPanel2;
        private DevExpress.XtraReports.UI.XRTable xrTable4;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow31;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell61;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell62;
        private DevExpress.XtraReports.UI.XRTable xrTable5;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow32;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell63;
        private DevExpress.XtraReports.UI.XRPictureBox xrPictureBox1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell64;
        private DevExpress.XtraReports.UI.XRTable xrTable6;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow33;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell65;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell66;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow34;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell67;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell68;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow35;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell69;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell70;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow37;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell73;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell74;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow39;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell77;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell78;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow40;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell79;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell80;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow41;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell81;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell82;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow42;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell83;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell84;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow43;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell85;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell86;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow44;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell87;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell88;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell89;
        private DevExpress.XtraReports.UI.XRTable xrTable8;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow45;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell90;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow46;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell91;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell92;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow47;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell93;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell94;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell95;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell96;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow48;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell97;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell98;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell99;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell100;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow49;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell101;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow50;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell102;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow51;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell103;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell104;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow52;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell105;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell106;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow53;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell107;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
        private DevExpress.XtraReports.UI.XRTableRow trCOPTable;
        private DevExpress.XtraReports.UI.XRTableCell tcCOPs;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell51;
        private DevExpress.XtraReports.UI.XRTable xrTable2;
        private DevExpress.XtraReports.UI.XRTableRow trCOPEERHeader;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell50;
        private DevExpress.XtraReports.UI.XRTableCell tcSingleModeTitle;
        private DevExpress.XtraReports.UI.XRTableCell tcMixedModeTitle;
        private DevExpress.XtraReports.UI.XRTableRow trEER;
        private DevExpress.XtraReports.UI.XRTableCell tcEERTitle;
        private DevExpress.XtraReports.UI.XRTableCell tcEERSingleModeValue;
        private DevExpress.XtraReports.UI.XRTableCell tcEERMixedModeValue;
        private DevExpress.XtraReports.UI.XRTableRow trCOP;
        private DevExpress.XtraReports.UI.XRTableCell tcCOPTitle;
        private DevExpress.XtraReports.UI.XRTableCell tcCOPSingleModeValue;
        private DevExpress.XtraReports.UI.XRTableCell tcCOPMixedModeValue;
        private DevExpress.XtraReports.UI.XRTableRow trSEER;
        private DevExpress.XtraReports.UI.XRTableCell tcSEERTitle;
        private DevExpress.XtraReports.UI.XRTableCell tcSEERSingleModeValue;
        private DevExpress.XtraReports.UI.XRTableCell tcSEERMixedModeValue;
        private DevExpress.XtraReports.UI.XRTableRow trSCOP;
        private DevExpress.XtraReports.UI.XRTableCell tcSCOPTitle;
        private DevExpress.XtraReports.UI.XRTableCell tcSCOPSingleModeValue;
        private DevExpress.XtraReports.UI.XRTableCell tcSCOPMixedModeValue;
        private DevExpress.XtraReports.UI.XRTableRow trESEEREurovent;
        private DevExpress.XtraReports.UI.XRTableCell tcESEEREuroventTitle;
        private DevExpress.XtraReports.UI.XRTableCell tcESEEREuroventSingleModeValue;
        private DevExpress.XtraReports.UI.XRTableCell tcESEEREuroventMixedModeValue;
        private DevExpress.XtraReports.UI.XRTableRow trESEERUK;
        private DevExpress.XtraReports.UI.XRTableCell tcESEERUKTitle;
        private DevExpress.XtraReports.UI.XRTableCell tcESEERUKSingleModeValue;
        private DevExpress.XtraReports.UI.XRTableCell tcESEERUKMixedModeValue;
        private DevExpress.XtraReports.UI.XRTableRow trUKSCOP;
        private DevExpress.XtraReports.UI.XRTableCell tcUKSCOPTitle;
        private DevExpress.XtraReports.UI.XRTableCell tcUKSCOPSingleModeValue;
        private DevExpress.XtraReports.UI.XRTableCell tcUKSCOPMixedModeValue;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
        private DevExpress.XtraReports.UI.XRTableRow xrTableRow20;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
        private DevExpress.XtraReports.UI.XRTableCell xrTableCell38;
        
        public _outdoorPageReport() {
            InitializeComponent();
        }
        
        private void XrTableRow33OnBeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Vrf.Report.Dto.ReportOutdoor ag = this.GetCurrentRow() as Vrf.Report.Dto.ReportOutdoor;
            if ((ag != null)) {
                ((System.ComponentModel.CancelEventArgs)(e)).Cancel = ag.IsSplit;
            }
        }
        
        private void trSEER_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Vrf.Report.Dto.ReportOutdoor ag = this.GetCurrentRow() as Vrf.Report.Dto.ReportOutdoor;
            if ((ag != null)) {
                ((System.ComponentModel.CancelEventArgs)(e)).Cancel = ag.IsGasVRF || ag.IsSplit || ag.IsFSM;
            }
        }
        
        private void trSCOP_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Vrf.Report.Dto.ReportOutdoor ag = this.GetCurrentRow() as Vrf.Report.Dto.ReportOutdoor;
            if ((ag != null)) {
                ((System.ComponentModel.CancelEventArgs)(e)).Cancel = ag.IsGasVRF || ag.IsSplit || ag.IsFSM;
            }
        }
        
        private void trESEEREurovent_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Vrf.Report.Dto.ReportOutdoor ag = this.GetCurrentRow() as Vrf.Report.Dto.ReportOutdoor;
            if ((ag != null)) {
                ((System.ComponentModel.CancelEventArgs)(e)).Cancel = ag.IsGasVRF || ag.IsSplit || ag.IsFSM;
            }
        }
        
        private void trESEERUK_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Vrf.Report.Dto.ReportOutdoor ag = this.GetCurrentRow() as Vrf.Report.Dto.ReportOutdoor;
            if ((ag != null)) {
                ((System.ComponentModel.CancelEventArgs)(e)).Cancel = ag.IsGasVRF || ag.IsSplit || ag.IsFSM;
            }
        }
        
        private void trUKSCOP_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Vrf.Report.Dto.ReportOutdoor ag = this.GetCurrentRow() as Vrf.Report.Dto.ReportOutdoor;
            if ((ag != null)) {
                ((System.ComponentModel.CancelEventArgs)(e)).Cancel = ag.IsGasVRF || ag.IsSplit || ag.IsFSM;
            }
        }
        
        private void xrTableRow35_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Vrf.Report.Dto.ReportOutdoor ag = this.GetCurrentRow() as Vrf.Report.Dto.ReportOutdoor;
            if ((ag != null)) {
                ((System.ComponentModel.CancelEventArgs)(e)).Cancel = !ag.IsFSM && !ag.IsSplit;
            }
        }
        
        private void xrTableRow2_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Vrf.Report.Dto.ReportOutdoor ag = this.GetCurrentRow() as Vrf.Report.Dto.ReportOutdoor;
            if ((ag != null)) {
                ((System.ComponentModel.CancelEventArgs)(e)).Cancel = ag.IsFSM || ag.IsSplit;
            }
        }
        
        private void xrTableRow37_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Vrf.Report.Dto.ReportOutdoor ag = this.GetCurrentRow() as Vrf.Report.Dto.ReportOutdoor;
            if ((ag != null)) {
                ((System.ComponentModel.CancelEventArgs)(e)).Cancel = !ag.IsFSM && !ag.IsSplit;
            }
        }
        
        private void xrTableRow20_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
            Vrf.Report.Dto.ReportOutdoor ag = this.GetCurrentRow() as Vrf.Report.Dto.ReportOutdoor;
            if ((ag != null)) {
                ((System.ComponentModel.CancelEventArgs)(e)).Cancel = ag.IsFSM || ag.IsSplit;
            }
        }
        
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
