namespace Vrf.Report.Subreports {
    using DevExpress.XtraReports.UI;
    
    public class Description : XtraReport {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel xrLabel2;
        private DevExpress.XtraReports.UI.XRLabel xrLabel3;
        private DevExpress.XtraReports.UI.XRLabel xrLabel4;
        private DevExpress.XtraReports.UI.XRLabel xrLabel7;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DevExpress.XtraReports.UI.Subreport subreport1;
        private Vrf.Report.Subreports.Descriptions_Table.TechnicalDataOutdoor technicalDataOutdoor1;
        private DevExpress.XtraReports.UI.Subreport subreport2;
        private Vrf.Report.Subreports.Descriptions_Table.TechnicalDataIndoor technicalDataIndoor1;
        private DevExpress.XtraReports.UI.Subreport lengthHeightLimits;
        private Vrf.Report.Subreports.Descriptions_Table.LimitsOutdoor limitsOutdoor1;
        private DevExpress.XtraReports.UI.Subreport electricalConnectionOutdoor;
        private Vrf.Report.Subreports.Descriptions_Table.ElectricalConnectionOutdoor electricalConnectionOutdoor1;
        private DevExpress.XtraReports.UI.Subreport electricaConnectionlIndoor;
        private Vrf.Report.Subreports.Descriptions_Table.ElectricalConnectionIndoor electricalConnectionIndoor1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel18;
        private DevExpress.XtraReports.UI.XRLabel xrLabel17;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.XRLabel xrLabel10;
        private DevExpress.XtraReports.UI.DetailReportBand DescriptionOfOutdoorUnits2;
        private DevExpress.XtraReports.UI.DetailBand Detail2;
        private DevExpress.XtraReports.UI.DetailReportBand DescriptionOfIndoorUnits3;
        private DevExpress.XtraReports.UI.DetailBand Detail3;
        private DevExpress.XtraReports.UI.DetailReportBand ImplementationOfThesystem4;
        private DevExpress.XtraReports.UI.DetailBand Detail4;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak2;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak3;
        private DevExpress.XtraReports.UI.DetailReportBand Regulation;
        private DevExpress.XtraReports.UI.DetailBand Detail1;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel1;
        private DevExpress.XtraReports.UI.DetailReportBand Report_GeneralInfoAboutPiping;
        private DevExpress.XtraReports.UI.DetailBand Detail_GeneralInfoAboutPiping;
        private DevExpress.XtraReports.UI.DetailReportBand Report_LengthHeightLimits;
        private DevExpress.XtraReports.UI.DetailBand Detail_LengthHeightLimits;
        private DevExpress.XtraReports.UI.DetailReportBand Report_GeneralInfoAboutElectricalConnection;
        private DevExpress.XtraReports.UI.DetailBand Detail_GeneralInfoAboutElectricalConnection;
        private DevExpress.XtraReports.UI.DetailReportBand Report_ElectricalConnactionOutdoorTable;
        private DevExpress.XtraReports.UI.DetailBand Detail_ElectricalConnactionOutdoorTable;
        private DevExpress.XtraReports.UI.DetailReportBand Report_InfoAboutCommunication;
        private DevExpress.XtraReports.UI.DetailBand Detail_InfoAboutCommunication;
        private DevExpress.XtraReports.UI.DetailReportBand Report_RecomendationAboutConnection;
        private DevExpress.XtraReports.UI.DetailBand Detail_RecomendationAboutConnection;
        private DevExpress.XtraReports.UI.DetailReportBand Report_ElectricalConnectionIndortable;
        private DevExpress.XtraReports.UI.DetailBand Detail_ElectricalConnectionIndortable;
        private DevExpress.XtraReports.UI.XRLabel xrLabel15;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport2;
        private DevExpress.XtraReports.UI.DetailBand Detail6;
        private DevExpress.XtraReports.UI.XRLabel xrLabel5;
        private DevExpress.XtraReports.UI.Subreport subreport3;
        private Regulation regulation1;
        private DevExpress.XtraReports.UI.XRLabel xrLabel6;
        private DevExpress.XtraReports.UI.DetailReportBand DetailReport;
        private DevExpress.XtraReports.UI.DetailBand Detail5;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak4;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak5;
        private DevExpress.XtraReports.UI.Subreport subreport4;
        private ProjectControllers projectControllers1;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak6;
        private DevExpress.XtraReports.UI.XRPageBreak xrPageBreak7;
        
        public Description() {
            this.InitializeComponent();
        }
        
        private void _descriptionOutdoorUnits(object sender, System.Drawing.Printing.PrintEventArgs e) {
            var document = (this.GetCurrentRow() as Vrf.Report.Dto.ReportSystem);
            if ((document != null)) {
                if ((document.Outdoors.Count == 0)) {
                    this.DescriptionOfOutdoorUnits2.Visible = false;
                }
                else 
                {
                    this.DescriptionOfOutdoorUnits2.Visible = true;
                }
            }
            else 
            {
                this.DescriptionOfOutdoorUnits2.Visible = false;
            }
        }

        private void subreport_descriptionOutdoor(object sender, System.Drawing.Printing.PrintEventArgs e) {
            var document = (sender as DevExpress.XtraReports.UI.Subreport);
            var documents = (this.GetCurrentRow() as Vrf.Report.Dto.ReportSystem);
            if ((document != null)) {
                if ((documents != null))
                {
                    if ((documents.Outdoors.Count > 0))
                    {
                        document.Visible = true;
                        document.ReportSource.DataSource = this.GetCurrentRow();
                    }
                    else
                    {
                        document.Visible = false;
                    }
                }
            }
        }
        
        private void _descriptionIndoor(object sender, System.Drawing.Printing.PrintEventArgs e) {
            var document = (this.GetCurrentRow() as Vrf.Report.Dto.ReportSystem);
            if ((document != null)) {
                if ((document.Indoors.Count == 0)) {
                    this.DescriptionOfIndoorUnits3.Visible = false;
                }
                else 
                {
                    this.DescriptionOfIndoorUnits3.Visible = true;
                }
            }
            else 
            {
                this.DescriptionOfIndoorUnits3.Visible = false;
            }
        }
        
        private void subreport_descriptionIndoor(object sender, System.Drawing.Printing.PrintEventArgs e) {
            var document = (sender as DevExpress.XtraReports.UI.Subreport);
            var documents = (this.GetCurrentRow() as Vrf.Report.Dto.ReportSystem);
            if ((document != null)) {
                if ((documents != null))
                {
                    if ((documents.Indoors.Count > 0))
                    {
                        document.Visible = true;
                        document.ReportSource.DataSource = this.GetCurrentRow();
                    }
                    else
                    {
                        document.Visible = false;
                    }
                }
            }
        }

        private void _implementationSystem(object sender, System.Drawing.Printing.PrintEventArgs e) {
        }

        private void subreport_lengthHeightLimits(object sender, System.Drawing.Printing.PrintEventArgs e) {
            ((DevExpress.XtraReports.UI.Subreport)sender).ReportSource.DataSource = this.GetCurrentRow();
        }

        private void subreport_electricalConnectionOutdoor(object sender, System.Drawing.Printing.PrintEventArgs e) {
            ((DevExpress.XtraReports.UI.Subreport)sender).ReportSource.DataSource = this.GetCurrentRow();
        }

        private void subreport_electricalIndoor(object sender, System.Drawing.Printing.PrintEventArgs e) {
            ((DevExpress.XtraReports.UI.Subreport)sender).ReportSource.DataSource = this.GetCurrentRow();
        }
        
        private void _description(object sender, System.Drawing.Printing.PrintEventArgs e) {
            var document = (this.GetCurrentRow() as Vrf.Report.Dto.ReportSystem);
             if ((document == null))
             {
                 ReportHeader.Visible = false;
                 PageHeader.Visible = false;
           
             }
             else
             {
                 ReportHeader.Visible = true;
                 PageHeader.Visible = true;
             }
            
        }

        private void xrLabel10_PrintOnPage(object sender, DevExpress.XtraReports.UI.PrintOnPageEventArgs e) {
            Vrf.Report.Dto.ContentHelper.FillPageNumber(this.DataSource, e.PageIndex, Vrf.Report.Internals.VrfLocalization.ProjectDescription);
        }

        private void subreport3_BeforePrint_1(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
        }

        private void subreport4_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            var document = (sender as DevExpress.XtraReports.UI.Subreport);
            var documents = (this.GetCurrentRow() as Vrf.Report.Dto.ReportSystem);
            if ((document != null)) {
                if ((documents != null))
                {
                    if ((documents.ProjectControllers.Count > 0))
                    {
                        document.Visible = true;
                        document.ReportSource.DataSource = this.GetCurrentRow();
                    }
                    else
                    {
                        document.Visible = false;
                    }
                }
            }
        }

        private void _regulationDescription(object sender, System.Drawing.Printing.PrintEventArgs e) {
        }

        private void _projectControlers(object sender, System.Drawing.Printing.PrintEventArgs e) {
            var document = (this.GetCurrentRow() as Vrf.Report.Dto.ReportSystem);
            if (((document != null) 
                        && (document.ProjectControllers.Count > 0)))
            {

                this.DetailReport2.Visible = true;
                this.Detail6.Visible = true;
            }
            else
            {
                this.DetailReport2.Visible = false;
                this.Detail6.Visible = false;
            }
            
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel18 = new DevExpress.XtraReports.UI.XRLabel();
            bindingSource1 = new System.Windows.Forms.BindingSource(components);
            xrLabel17 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel15 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
            xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
            DescriptionOfOutdoorUnits2 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail2 = new DevExpress.XtraReports.UI.DetailBand();
            xrPageBreak2 = new DevExpress.XtraReports.UI.XRPageBreak();
            subreport1 = new DevExpress.XtraReports.UI.Subreport();
            technicalDataOutdoor1 = new Vrf.Report.Subreports.Descriptions_Table.TechnicalDataOutdoor();
            DescriptionOfIndoorUnits3 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail3 = new DevExpress.XtraReports.UI.DetailBand();
            xrPageBreak3 = new DevExpress.XtraReports.UI.XRPageBreak();
            subreport2 = new DevExpress.XtraReports.UI.Subreport();
            technicalDataIndoor1 = new Vrf.Report.Subreports.Descriptions_Table.TechnicalDataIndoor();
            subreport3 = new DevExpress.XtraReports.UI.Subreport();
            regulation1 = new Regulation();
            ImplementationOfThesystem4 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail4 = new DevExpress.XtraReports.UI.DetailBand();
            Report_GeneralInfoAboutPiping = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail_GeneralInfoAboutPiping = new DevExpress.XtraReports.UI.DetailBand();
            Report_LengthHeightLimits = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail_LengthHeightLimits = new DevExpress.XtraReports.UI.DetailBand();
            lengthHeightLimits = new DevExpress.XtraReports.UI.Subreport();
            limitsOutdoor1 = new Vrf.Report.Subreports.Descriptions_Table.LimitsOutdoor();
            Report_GeneralInfoAboutElectricalConnection = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail_GeneralInfoAboutElectricalConnection = new DevExpress.XtraReports.UI.DetailBand();
            Report_ElectricalConnactionOutdoorTable = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail_ElectricalConnactionOutdoorTable = new DevExpress.XtraReports.UI.DetailBand();
            electricalConnectionOutdoor = new DevExpress.XtraReports.UI.Subreport();
            electricalConnectionOutdoor1 = new Vrf.Report.Subreports.Descriptions_Table.ElectricalConnectionOutdoor();
            Report_InfoAboutCommunication = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail_InfoAboutCommunication = new DevExpress.XtraReports.UI.DetailBand();
            xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            Report_RecomendationAboutConnection = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail_RecomendationAboutConnection = new DevExpress.XtraReports.UI.DetailBand();
            Report_ElectricalConnectionIndortable = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail_ElectricalConnectionIndortable = new DevExpress.XtraReports.UI.DetailBand();
            electricaConnectionlIndoor = new DevExpress.XtraReports.UI.Subreport();
            electricalConnectionIndoor1 = new Vrf.Report.Subreports.Descriptions_Table.ElectricalConnectionIndoor();
            this.Regulation = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail1 = new DevExpress.XtraReports.UI.DetailBand();
            xrPageBreak6 = new DevExpress.XtraReports.UI.XRPageBreak();
            xrPageBreak4 = new DevExpress.XtraReports.UI.XRPageBreak();
            xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
            xrPageBreak1 = new DevExpress.XtraReports.UI.XRPageBreak();
            DetailReport2 = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail6 = new DevExpress.XtraReports.UI.DetailBand();
            xrPageBreak7 = new DevExpress.XtraReports.UI.XRPageBreak();
            xrPageBreak5 = new DevExpress.XtraReports.UI.XRPageBreak();
            subreport4 = new DevExpress.XtraReports.UI.Subreport();
            projectControllers1 = new ProjectControllers();
            xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
            DetailReport = new DevExpress.XtraReports.UI.DetailReportBand();
            Detail5 = new DevExpress.XtraReports.UI.DetailBand();
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(technicalDataOutdoor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(technicalDataIndoor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(regulation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(limitsOutdoor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(electricalConnectionOutdoor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(electricalConnectionIndoor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(projectControllers1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Height = 0;
            this.Detail.Name = "Detail";
            // 
            // xrLabel18
            // 
            this.xrLabel18.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "SystemDescription.Label_GeneralRecommendationsAboutElectricConnection.Value", "")});
            this.xrLabel18.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel18.Location = new System.Drawing.Point(0, 0);
            this.xrLabel18.Multiline = true;
            this.xrLabel18.Name = "xrLabel18";
            this.xrLabel18.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 15, 0, 100F);
            this.xrLabel18.ParentStyleUsing.UseFont = false;
            this.xrLabel18.Size = new System.Drawing.Size(675, 30);
            this.xrLabel18.Text = "xrLabel18";
            this.xrLabel18.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Vrf.Report.Dto.ReportRequests);
            this.bindingSource1.Position = 0;
            // 
            // xrLabel17
            // 
            this.xrLabel17.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "SystemDescription.Label_GeneralInfoAboutElectricalConnection.Value", "")});
            this.xrLabel17.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel17.Location = new System.Drawing.Point(0, 0);
            this.xrLabel17.Multiline = true;
            this.xrLabel17.Name = "xrLabel17";
            this.xrLabel17.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 15, 0, 100F);
            this.xrLabel17.ParentStyleUsing.UseFont = false;
            this.xrLabel17.Size = new System.Drawing.Size(675, 30);
            this.xrLabel17.Text = "xrLabel17";
            this.xrLabel17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel15
            // 
            this.xrLabel15.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "SystemDescription.Label_GeneralInfoAboutPiping.Value", "")});
            this.xrLabel15.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel15.Location = new System.Drawing.Point(0, 0);
            this.xrLabel15.Multiline = true;
            this.xrLabel15.Name = "xrLabel15";
            this.xrLabel15.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 15, 0, 100F);
            this.xrLabel15.ParentStyleUsing.UseFont = false;
            this.xrLabel15.Size = new System.Drawing.Size(675, 30);
            this.xrLabel15.Text = "xrLabel15";
            this.xrLabel15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel2
            // 
            this.xrLabel2.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "SystemDescription.Label_NameDescriptionOfOutdoorSection", "")});
            this.xrLabel2.Font = new System.Drawing.Font("Calibri", 11.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel2.Location = new System.Drawing.Point(0, 0);
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.ParentStyleUsing.UseFont = false;
            this.xrLabel2.Size = new System.Drawing.Size(675, 20);
            this.xrLabel2.Text = "xrLabel2";
            // 
            // xrLabel3
            // 
            this.xrLabel3.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "Systems.Label_NameDescriptionOfIndoorSection", "")});
            this.xrLabel3.Font = new System.Drawing.Font("Calibri", 11.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel3.Location = new System.Drawing.Point(0, 0);
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.ParentStyleUsing.UseFont = false;
            this.xrLabel3.Size = new System.Drawing.Size(675, 20);
            this.xrLabel3.Text = "xrLabel3";
            // 
            // xrLabel4
            // 
            this.xrLabel4.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Tag", this.bindingSource1, "SystemDescription.Label_ImplementationOfTheSystem", ""),
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "SystemDescription.Label_ImplementationOfTheSystem", "")});
            this.xrLabel4.Font = new System.Drawing.Font("Calibri", 11.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel4.Location = new System.Drawing.Point(0, 0);
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.ParentStyleUsing.UseFont = false;
            this.xrLabel4.Size = new System.Drawing.Size(675, 20);
            this.xrLabel4.Text = "xrLabel4";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrLabel7});
            this.PageHeader.Height = 26;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrLabel7
            // 
            this.xrLabel7.BorderColor = System.Drawing.Color.Black;
            this.xrLabel7.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "SystemDescription.Name.Value", "")});
            this.xrLabel7.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel7.ForeColor = System.Drawing.Color.Black;
            this.xrLabel7.Location = new System.Drawing.Point(458, 0);
            this.xrLabel7.Name = "xrLabel7";
            this.xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel7.ParentStyleUsing.UseBorderColor = false;
            this.xrLabel7.ParentStyleUsing.UseFont = false;
            this.xrLabel7.ParentStyleUsing.UseForeColor = false;
            this.xrLabel7.Size = new System.Drawing.Size(217, 25);
            this.xrLabel7.Text = "xrLabel7";
            this.xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            // 
            // PageFooter
            // 
            this.PageFooter.Height = 2;
            this.PageFooter.Name = "PageFooter";
            // 
            // ReportHeader
            // 
            this.ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrLabel10});
            this.ReportHeader.Height = 26;
            this.ReportHeader.Name = "ReportHeader";
            this.ReportHeader.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand;
            // 
            // xrLabel10
            // 
            this.xrLabel10.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            this.xrLabel10.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "Label_ProjectDescription", "")});
            this.xrLabel10.Font = new System.Drawing.Font("Cambria", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(129)))), ((int)(((byte)(189)))));
            this.xrLabel10.Location = new System.Drawing.Point(392, 0);
            this.xrLabel10.Name = "xrLabel10";
            this.xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel10.ParentStyleUsing.UseBackColor = false;
            this.xrLabel10.ParentStyleUsing.UseBorderColor = false;
            this.xrLabel10.ParentStyleUsing.UseFont = false;
            this.xrLabel10.ParentStyleUsing.UseForeColor = false;
            this.xrLabel10.Size = new System.Drawing.Size(283, 25);
            this.xrLabel10.Text = "xrLabel10";
            this.xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
            this.xrLabel10.PrintOnPage += new DevExpress.XtraReports.UI.PrintOnPageEventHandler(this.xrLabel10_PrintOnPage);
            // 
            // DescriptionOfOutdoorUnits2
            // 
            this.DescriptionOfOutdoorUnits2.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail2});
            this.DescriptionOfOutdoorUnits2.Name = "DescriptionOfOutdoorUnits2";
            this.DescriptionOfOutdoorUnits2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._descriptionOutdoorUnits);
            // 
            // Detail2
            // 
            this.Detail2.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrPageBreak2,
                        this.xrLabel2,
                        this.subreport1});
            this.Detail2.Height = 77;
            this.Detail2.Name = "Detail2";
            // 
            // xrPageBreak2
            // 
            this.xrPageBreak2.Location = new System.Drawing.Point(0, 75);
            this.xrPageBreak2.Name = "xrPageBreak2";
            // 
            // subreport1
            // 
            this.subreport1.Location = new System.Drawing.Point(0, 42);
            this.subreport1.Name = "subreport1";
            this.subreport1.ReportSource = technicalDataOutdoor1;
            this.subreport1.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.subreport_descriptionOutdoor);
            // 
            // DescriptionOfIndoorUnits3
            // 
            this.DescriptionOfIndoorUnits3.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail3});
            this.DescriptionOfIndoorUnits3.Level = 1;
            this.DescriptionOfIndoorUnits3.Name = "DescriptionOfIndoorUnits3";
            this.DescriptionOfIndoorUnits3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._descriptionIndoor);
            // 
            // Detail3
            // 
            this.Detail3.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrPageBreak3,
                        this.xrLabel3,
                        this.subreport2});
            this.Detail3.Height = 78;
            this.Detail3.Name = "Detail3";
            // 
            // xrPageBreak3
            // 
            this.xrPageBreak3.Location = new System.Drawing.Point(0, 75);
            this.xrPageBreak3.Name = "xrPageBreak3";
            // 
            // subreport2
            // 
            this.subreport2.Location = new System.Drawing.Point(0, 42);
            this.subreport2.Name = "subreport2";
            this.subreport2.ReportSource = technicalDataIndoor1;
            this.subreport2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.subreport_descriptionIndoor);
            // 
            // subreport3
            // 
            this.subreport3.Location = new System.Drawing.Point(0, 50);
            this.subreport3.Name = "subreport3";
            this.subreport3.ReportSource = regulation1;
            this.subreport3.Visible = false;
            this.subreport3.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.subreport3_BeforePrint_1);
            // 
            // ImplementationOfThesystem4
            // 
            this.ImplementationOfThesystem4.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail4,
                        this.Report_GeneralInfoAboutPiping,
                        this.Report_LengthHeightLimits,
                        this.Report_GeneralInfoAboutElectricalConnection,
                        this.Report_ElectricalConnactionOutdoorTable,
                        this.Report_InfoAboutCommunication,
                        this.Report_RecomendationAboutConnection,
                        this.Report_ElectricalConnectionIndortable});
            this.ImplementationOfThesystem4.Level = 2;
            this.ImplementationOfThesystem4.Name = "ImplementationOfThesystem4";
            this.ImplementationOfThesystem4.Visible = false;
            this.ImplementationOfThesystem4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._implementationSystem);
            // 
            // Detail4
            // 
            this.Detail4.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrLabel4});
            this.Detail4.ForeColor = System.Drawing.Color.Black;
            this.Detail4.Height = 21;
            this.Detail4.Name = "Detail4";
            this.Detail4.ParentStyleUsing.UseForeColor = false;
            this.Detail4.Visible = false;
            // 
            // Report_GeneralInfoAboutPiping
            // 
            this.Report_GeneralInfoAboutPiping.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail_GeneralInfoAboutPiping});
            this.Report_GeneralInfoAboutPiping.Name = "Report_GeneralInfoAboutPiping";
            this.Report_GeneralInfoAboutPiping.Visible = false;
            // 
            // Detail_GeneralInfoAboutPiping
            // 
            this.Detail_GeneralInfoAboutPiping.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrLabel15});
            this.Detail_GeneralInfoAboutPiping.Height = 30;
            this.Detail_GeneralInfoAboutPiping.Name = "Detail_GeneralInfoAboutPiping";
            // 
            // Report_LengthHeightLimits
            // 
            this.Report_LengthHeightLimits.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail_LengthHeightLimits});
            this.Report_LengthHeightLimits.Level = 1;
            this.Report_LengthHeightLimits.Name = "Report_LengthHeightLimits";
            this.Report_LengthHeightLimits.Visible = false;
            // 
            // Detail_LengthHeightLimits
            // 
            this.Detail_LengthHeightLimits.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.lengthHeightLimits});
            this.Detail_LengthHeightLimits.Height = 33;
            this.Detail_LengthHeightLimits.Name = "Detail_LengthHeightLimits";
            this.Detail_LengthHeightLimits.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 20, 0, 100F);
            this.Detail_LengthHeightLimits.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // lengthHeightLimits
            // 
            this.lengthHeightLimits.Location = new System.Drawing.Point(0, 0);
            this.lengthHeightLimits.Name = "lengthHeightLimits";
            this.lengthHeightLimits.ReportSource = limitsOutdoor1;
            this.lengthHeightLimits.Visible = false;
            this.lengthHeightLimits.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.subreport_lengthHeightLimits);
            // 
            // Report_GeneralInfoAboutElectricalConnection
            // 
            this.Report_GeneralInfoAboutElectricalConnection.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail_GeneralInfoAboutElectricalConnection});
            this.Report_GeneralInfoAboutElectricalConnection.Level = 2;
            this.Report_GeneralInfoAboutElectricalConnection.Name = "Report_GeneralInfoAboutElectricalConnection";
            this.Report_GeneralInfoAboutElectricalConnection.Visible = false;
            // 
            // Detail_GeneralInfoAboutElectricalConnection
            // 
            this.Detail_GeneralInfoAboutElectricalConnection.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrLabel17});
            this.Detail_GeneralInfoAboutElectricalConnection.Height = 31;
            this.Detail_GeneralInfoAboutElectricalConnection.Name = "Detail_GeneralInfoAboutElectricalConnection";
            // 
            // Report_ElectricalConnactionOutdoorTable
            // 
            this.Report_ElectricalConnactionOutdoorTable.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail_ElectricalConnactionOutdoorTable});
            this.Report_ElectricalConnactionOutdoorTable.Level = 3;
            this.Report_ElectricalConnactionOutdoorTable.Name = "Report_ElectricalConnactionOutdoorTable";
            this.Report_ElectricalConnactionOutdoorTable.Visible = false;
            // 
            // Detail_ElectricalConnactionOutdoorTable
            // 
            this.Detail_ElectricalConnactionOutdoorTable.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.electricalConnectionOutdoor});
            this.Detail_ElectricalConnactionOutdoorTable.Height = 33;
            this.Detail_ElectricalConnactionOutdoorTable.Name = "Detail_ElectricalConnactionOutdoorTable";
            // 
            // electricalConnectionOutdoor
            // 
            this.electricalConnectionOutdoor.Location = new System.Drawing.Point(0, 0);
            this.electricalConnectionOutdoor.Name = "electricalConnectionOutdoor";
            this.electricalConnectionOutdoor.ReportSource = electricalConnectionOutdoor1;
            this.electricalConnectionOutdoor.Visible = false;
            this.electricalConnectionOutdoor.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.subreport_electricalConnectionOutdoor);
            // 
            // Report_InfoAboutCommunication
            // 
            this.Report_InfoAboutCommunication.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail_InfoAboutCommunication});
            this.Report_InfoAboutCommunication.Level = 4;
            this.Report_InfoAboutCommunication.Name = "Report_InfoAboutCommunication";
            this.Report_InfoAboutCommunication.Visible = false;
            // 
            // Detail_InfoAboutCommunication
            // 
            this.Detail_InfoAboutCommunication.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrLabel1});
            this.Detail_InfoAboutCommunication.Height = 30;
            this.Detail_InfoAboutCommunication.Name = "Detail_InfoAboutCommunication";
            // 
            // xrLabel1
            // 
            this.xrLabel1.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "SystemDescription.Label_InfoAboutCommunication.Value", "")});
            this.xrLabel1.Font = new System.Drawing.Font("Calibri", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel1.Location = new System.Drawing.Point(0, 0);
            this.xrLabel1.Multiline = true;
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 15, 0, 100F);
            this.xrLabel1.ParentStyleUsing.UseFont = false;
            this.xrLabel1.Size = new System.Drawing.Size(675, 30);
            this.xrLabel1.Text = "xrLabel1";
            this.xrLabel1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // Report_RecomendationAboutConnection
            // 
            this.Report_RecomendationAboutConnection.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail_RecomendationAboutConnection});
            this.Report_RecomendationAboutConnection.Level = 5;
            this.Report_RecomendationAboutConnection.Name = "Report_RecomendationAboutConnection";
            this.Report_RecomendationAboutConnection.Visible = false;
            // 
            // Detail_RecomendationAboutConnection
            // 
            this.Detail_RecomendationAboutConnection.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrLabel18});
            this.Detail_RecomendationAboutConnection.Height = 30;
            this.Detail_RecomendationAboutConnection.Name = "Detail_RecomendationAboutConnection";
            // 
            // Report_ElectricalConnectionIndortable
            // 
            this.Report_ElectricalConnectionIndortable.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail_ElectricalConnectionIndortable});
            this.Report_ElectricalConnectionIndortable.Level = 6;
            this.Report_ElectricalConnectionIndortable.Name = "Report_ElectricalConnectionIndortable";
            this.Report_ElectricalConnectionIndortable.Visible = false;
            // 
            // Detail_ElectricalConnectionIndortable
            // 
            this.Detail_ElectricalConnectionIndortable.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.electricaConnectionlIndoor});
            this.Detail_ElectricalConnectionIndortable.Height = 39;
            this.Detail_ElectricalConnectionIndortable.Name = "Detail_ElectricalConnectionIndortable";
            // 
            // electricaConnectionlIndoor
            // 
            this.electricaConnectionlIndoor.Location = new System.Drawing.Point(0, 0);
            this.electricaConnectionlIndoor.Name = "electricaConnectionlIndoor";
            this.electricaConnectionlIndoor.ReportSource = electricalConnectionIndoor1;
            this.electricaConnectionlIndoor.Visible = false;
            this.electricaConnectionlIndoor.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.subreport_electricalIndoor);
            // 
            // Regulation
            // 
            this.Regulation.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail1});
            this.Regulation.Level = 3;
            this.Regulation.Name = "Regulation";
            this.Regulation.Visible = false;
            this.Regulation.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._regulationDescription);
            // 
            // Detail1
            // 
            this.Detail1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrPageBreak6,
                        this.xrPageBreak4,
                        this.subreport3,
                        this.xrLabel5});
            this.Detail1.Height = 86;
            this.Detail1.Name = "Detail1";
            // 
            // xrPageBreak6
            // 
            this.xrPageBreak6.Location = new System.Drawing.Point(0, 0);
            this.xrPageBreak6.Name = "xrPageBreak6";
            this.xrPageBreak6.Visible = false;
            // 
            // xrPageBreak4
            // 
            this.xrPageBreak4.Location = new System.Drawing.Point(0, 83);
            this.xrPageBreak4.Name = "xrPageBreak4";
            this.xrPageBreak4.Visible = false;
            // 
            // xrLabel5
            // 
            this.xrLabel5.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "SystemDescription.Label_Regulation", "")});
            this.xrLabel5.Font = new System.Drawing.Font("Calibri", 11.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel5.Location = new System.Drawing.Point(0, 8);
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.ParentStyleUsing.UseFont = false;
            this.xrLabel5.Size = new System.Drawing.Size(675, 25);
            this.xrLabel5.Text = "xrLabel5";
            // 
            // xrPageBreak1
            // 
            this.xrPageBreak1.Location = new System.Drawing.Point(0, 0);
            this.xrPageBreak1.Name = "xrPageBreak1";
            // 
            // DetailReport2
            // 
            this.DetailReport2.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail6});
            this.DetailReport2.Level = 4;
            this.DetailReport2.Name = "DetailReport2";
            this.DetailReport2.Visible = false;
            this.DetailReport2.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._projectControlers);
            // 
            // Detail6
            // 
            this.Detail6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrPageBreak7,
                        this.xrPageBreak5,
                        this.subreport4,
                        this.xrLabel6});
            this.Detail6.Height = 85;
            this.Detail6.Name = "Detail6";
            // 
            // xrPageBreak7
            // 
            this.xrPageBreak7.Location = new System.Drawing.Point(0, 0);
            this.xrPageBreak7.Name = "xrPageBreak7";
            this.xrPageBreak7.Visible = false;
            // 
            // xrPageBreak5
            // 
            this.xrPageBreak5.Location = new System.Drawing.Point(0, 83);
            this.xrPageBreak5.Name = "xrPageBreak5";
            this.xrPageBreak5.Visible = false;
            // 
            // subreport4
            // 
            this.subreport4.Location = new System.Drawing.Point(0, 50);
            this.subreport4.Name = "subreport4";
            this.subreport4.ReportSource = projectControllers1;
            this.subreport4.Visible = false;
            this.subreport4.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this.subreport4_BeforePrint);
            // 
            // xrLabel6
            // 
            this.xrLabel6.DataBindings.AddRange(new DevExpress.XtraReports.UI.XRBinding[] {
                        new DevExpress.XtraReports.UI.XRBinding("Text", this.bindingSource1, "SystemDescription.Label_Accessorys", "")});
            this.xrLabel6.Font = new System.Drawing.Font("Calibri", 11.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline), System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.xrLabel6.Location = new System.Drawing.Point(0, 8);
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.ParentStyleUsing.UseFont = false;
            this.xrLabel6.Size = new System.Drawing.Size(675, 25);
            this.xrLabel6.Text = "xrLabel6";
            // 
            // DetailReport
            // 
            this.DetailReport.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail5});
            this.DetailReport.Level = 5;
            this.DetailReport.Name = "DetailReport";
            // 
            // Detail5
            // 
            this.Detail5.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
                        this.xrPageBreak1});
            this.Detail5.Height = 2;
            this.Detail5.Name = "Detail5";
            // 
            // Description
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
                        this.Detail,
                        this.PageHeader,
                        this.PageFooter,
                        this.ReportHeader,
                        this.DescriptionOfOutdoorUnits2,
                        this.DescriptionOfIndoorUnits3,
                        this.ImplementationOfThesystem4,
                        this.Regulation,
                        this.DetailReport2,
                        this.DetailReport});
            this.DataMember = "SystemDescription";
            this.DataSource = this.bindingSource1;
            this.Margins = new System.Drawing.Printing.Margins(100, 50, 100, 100);
            this.PageHeight = 1169;
            this.PageWidth = 827;
            this.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.BeforePrint += new System.Drawing.Printing.PrintEventHandler(this._description);
            ((System.ComponentModel.ISupportInitialize)(bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(technicalDataOutdoor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(technicalDataIndoor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(regulation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(limitsOutdoor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(electricalConnectionOutdoor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(electricalConnectionIndoor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(projectControllers1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
    }
}
