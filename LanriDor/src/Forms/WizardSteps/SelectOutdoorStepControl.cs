using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using LanriDor.Wizard.Steps;

namespace LanriDor.Forms.WizardSteps
{
    /// <summary>
    /// Wizard page choosing the outdoor units of the new system from the product range picked on
    /// the previous page. Each row is one unit, or one catalogue combination of units; every
    /// selected row adds its models to the step.
    /// </summary>
    public class SelectOutdoorStepControl : Vrf.Presentation.Wizard.WizardStepControlBase
    {
        public SelectOutdoorStepControl(SelectOutdoorStep wizardStep) : base(wizardStep)
        {
            InitializeComponent();
        }

        public override void AcceptChanges()
        {
            // Rows keep their models in Tag; a combination row adds all of its units.
            WizardStep.OutdoorModels.Clear();
            foreach (ListViewItem item in outdoorsListView.SelectedItems)
            {
                WizardStep.OutdoorModels.AddRange((string[]) item.Tag);
            }
        }

        /// <summary>
        /// The constructor takes a SelectOutdoorStep, so this cast holds.
        /// </summary>
        protected new SelectOutdoorStep WizardStep
        {
            get { return (SelectOutdoorStep) base.WizardStep; }
        }

        /// <summary>
        /// The designer texts are replaced here by translated strings, and the list is filled
        /// from the range chosen on the product range page.
        /// </summary>
        protected override void OnLoad(EventArgs args)
        {
            base.OnLoad(args);
            outdoorsGroupBox.Text = TSApplication.Instance.translateString(441);// "Select Outdoor Unit";
            colModel.Text = TSApplication.Instance.translateString(57);// "OU Model";
            colNominalCooling.Text = TSApplication.Instance.translateString(115);// "Nominal Cooling";
            colNominalHeating.Text = TSApplication.Instance.translateString(117);// "Nominal Heating";
            indoorTotalsLabel.Text = TSApplication.Instance.translateString(199) + ": " +
                WizardStep.Wizard.IndoorsCapacity.ToString("F", CultureInfo.CurrentCulture);// "Indoor Totals";
            LoadOutdoors();
        }

        private void LoadOutdoors()
        {
            outdoorsListView.Items.Clear();
            TSOutdoorDivision division = WizardStep.Wizard.ProductDivision;
            if (division == null) return;
            var outdoors = division.EnumerateOutdoorUnits().ToList();
            // Uses TSOutdoor's own ordering.
            outdoors.Sort();
            foreach (TSOutdoor outdoor in outdoors)
            {
                AddRow(outdoor.FullModelName, new[] { outdoor.model }, outdoor.nominalCooling50, outdoor.nominalHeating50);
            }
            // A combination's own capacity takes priority over the sum of its units, as in the
            // outdoor selection dialog.
            foreach (TSOUCombination combination in division.OutdoorCombinations.Where(c => c.NumberOfOutdoors > 1))
            {
                var units = combination.OutdoorDataObjects.ToList();
                AddRow(string.Join(", ", units.Select(unit => unit.FullModelName).ToArray()), combination.OutdoorModels.ToArray(),
                    combination.CoolingCapacity ?? units.Sum(unit => unit.nominalCooling50),
                    combination.HeatingCapacity ?? units.Sum(unit => unit.nominalHeating50));
            }
            // The models chosen before, when the user comes back to this page, stay selected.
            var chosen = new List<string>(WizardStep.OutdoorModels);
            foreach (ListViewItem item in outdoorsListView.Items)
            {
                var models = (string[]) item.Tag;
                if (chosen.Count > 0 && models.SequenceEqual(chosen.Take(models.Length)))
                {
                    item.Selected = true;
                    chosen.RemoveRange(0, models.Length);
                }
            }
        }

        private void AddRow(string displayModel, string[] models, double nominalCooling, double nominalHeating)
        {
            var item = new ListViewItem(new[] {
                displayModel, nominalCooling.ToString("F"), nominalHeating.ToString("F")
            }) { Tag = models };
            outdoorsListView.Items.Add(item);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.outdoorsGroupBox = new System.Windows.Forms.GroupBox();
            this.outdoorsListView = new System.Windows.Forms.ListView();
            this.colModel = new System.Windows.Forms.ColumnHeader();
            this.colNominalCooling = new System.Windows.Forms.ColumnHeader();
            this.colNominalHeating = new System.Windows.Forms.ColumnHeader();
            this.indoorTotalsLabel = new System.Windows.Forms.Label();
            this.outdoorsGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // outdoorsGroupBox
            // 
            this.outdoorsGroupBox.Controls.Add(this.outdoorsListView);
            this.outdoorsGroupBox.Controls.Add(this.indoorTotalsLabel);
            this.outdoorsGroupBox.Location = new System.Drawing.Point(11, 3);
            this.outdoorsGroupBox.Name = "outdoorsGroupBox";
            this.outdoorsGroupBox.Size = new System.Drawing.Size(771, 300);
            this.outdoorsGroupBox.TabIndex = 0;
            this.outdoorsGroupBox.TabStop = false;
            this.outdoorsGroupBox.Text = "@Select Outdoor Unit";
            // 
            // indoorTotalsLabel
            // 
            this.indoorTotalsLabel.AutoEllipsis = true;
            this.indoorTotalsLabel.Location = new System.Drawing.Point(16, 19);
            this.indoorTotalsLabel.Name = "indoorTotalsLabel";
            this.indoorTotalsLabel.Size = new System.Drawing.Size(749, 17);
            this.indoorTotalsLabel.TabIndex = 0;
            this.indoorTotalsLabel.Text = "@Indoor Totals";
            // 
            // outdoorsListView
            // 
            this.outdoorsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colModel,
            this.colNominalCooling,
            this.colNominalHeating});
            this.outdoorsListView.FullRowSelect = true;
            this.outdoorsListView.HideSelection = false;
            this.outdoorsListView.Location = new System.Drawing.Point(16, 42);
            this.outdoorsListView.MultiSelect = true;
            this.outdoorsListView.Name = "outdoorsListView";
            this.outdoorsListView.Size = new System.Drawing.Size(749, 250);
            this.outdoorsListView.TabIndex = 1;
            this.outdoorsListView.UseCompatibleStateImageBehavior = false;
            this.outdoorsListView.View = System.Windows.Forms.View.Details;
            // 
            // colModel
            // 
            this.colModel.Text = "@OU Model";
            this.colModel.Width = 400;
            // 
            // colNominalCooling
            // 
            this.colNominalCooling.Text = "@Nominal Cooling";
            this.colNominalCooling.Width = 160;
            // 
            // colNominalHeating
            // 
            this.colNominalHeating.Text = "@Nominal Heating";
            this.colNominalHeating.Width = 160;
            // 
            // SelectOutdoorStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.outdoorsGroupBox);
            this.Name = "SelectOutdoorStepControl";
            this.Size = new System.Drawing.Size(792, 315);
            this.outdoorsGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox outdoorsGroupBox;
        private System.Windows.Forms.Label indoorTotalsLabel;
        private System.Windows.Forms.ListView outdoorsListView;
        private System.Windows.Forms.ColumnHeader colModel;
        private System.Windows.Forms.ColumnHeader colNominalCooling;
        private System.Windows.Forms.ColumnHeader colNominalHeating;
    }
}
