/*
 * Runs a create-system wizard in a fixed-size dialog. The constructor creates the wizard,
 * subscribes to its CurrentStep changes and builds the step tree. Each step change puts a new step
 * control into the placeholder panel and refreshes Back and Next. The button handlers validate and
 * accept the active control before moving the wizard, so the subscription, not the handlers, swaps
 * the control. Finish applies the last step and builds the system inside one transaction, then
 * closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Vrf;
using Vrf.Presentation.ViewModels;
using LanriDor.Properties;
using LanriDor.Wizard;

namespace LanriDor.Forms
{
    /// <summary>
    /// Окно мастера создания новой системы.
    /// </summary>
    public class WizardForm : Form {
        private readonly CreateSystemWizard _wizard;
        private readonly IDisposable _currentStepSubscription;
        /// <summary>
        /// Set only by ChangeActiveControl; the three navigation handlers read it to validate and
        /// accept the shown step.
        /// </summary>
        private Vrf.Presentation.Wizard.WizardStepControlBase _activeControl;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel stepsPlaceHolder;
        private Panel panel1;
        private Button backButton;
        private Button nextButton;
        private Button finishButton;
        private Button cancelButton;

        /// <summary>
        /// Словарь с типами элементов управления для шагов мастера.
        /// </summary>
        private readonly Dictionary<Type, Type> _wizardStepControlTypes = new Dictionary<Type, Type>();

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="WizardForm"/>.
        /// </summary>
        public WizardForm() {
            InitializeComponent();

            Icon = Resources.AplIcon;

            _wizard = new CreateSystemWizard();
            // The subscription is made before InitializeWizardTree runs, so a CurrentStep change
            // raised while the tree is built is already handled; the handle is kept for Dispose.
            _currentStepSubscription = NotifyPropertyChanged.Subscribe(_wizard, "CurrentStep",
                                                                       (sender, args) =>
                                                                       ChangeActiveControl(_wizard.CurrentStep));
            
            // Строим дерево шагов мастера
            _wizard.InitializeWizardTree();
        }

        /// <summary>
        /// При загрузке формы.
        /// </summary>
        /// <param name="args">Аргументы.</param>
        protected override void OnLoad(EventArgs args)
        {
            // Designer placeholder captions are replaced with translated texts at load time, and
            // focus starts on Next.
            Text = TSApplication.Instance.translator.getString(430);
            nextButton.Text = TSApplication.Instance.translateString(403);
            backButton.Text = TSApplication.Instance.translateString(404);
            finishButton.Text = TSApplication.Instance.translateString(406);
            finishButton.Image = Resources.Ok;
            cancelButton.Text = TSApplication.Instance.translateString(004);
            cancelButton.Image = Resources.Cancel;
            ActiveControl = nextButton;
        }

        /// <summary>
        /// Освобождает ресурсы.
        /// </summary>
        /// <param name="disposing"><see langword="true"/> - когда освободить ресурсы.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null)
                    components.Dispose();
                // Ends the CurrentStep subscription, so the wizard no longer calls back into this
                // form.
                _currentStepSubscription.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Private methods

        /// <summary>
        /// Изменяет активный элемент управления.
        /// </summary>
        private void ChangeActiveControl(CreateSystemWizardStep activeStep) {
            nextButton.Enabled = _wizard.CanGoNext;
            backButton.Enabled = _wizard.CanGoBack;

            // Remove the last one
            stepsPlaceHolder.Controls.Clear();

            // A new control instance is created on every change, including a return to an earlier
            // step.
            _activeControl = GetWizardStepControl(activeStep);
            stepsPlaceHolder.Controls.Add(_activeControl);
        }

        /// <summary>
        /// При нажатии кнопки "Назад".
        /// </summary>
        private void BackButtonOnClick(object sender, EventArgs e) {
            // Going back needs no valid page: changes are kept only when IsPageValidBackward
            // passes, and the wizard moves back either way.
            if (_activeControl.IsPageValidBackward())
                _activeControl.AcceptChanges();
            
            _wizard.GoBack();
        }

        /// <summary>
        /// При нажатии кнопки "Вперед".
        /// </summary>
        private void NextButtonOnClick(object sender, EventArgs e) {
            // Going forward needs a valid page; on failure the step and control stay as they are.
            if (_activeControl.IsPageValidForward()) {
                _activeControl.AcceptChanges();
                _wizard.GoNext();
            }
        }

        /// <summary>
        /// При нажатии кнопки "Завершить".
        /// </summary>
        private void FinishButtonOnClick(object sender, EventArgs e) {
            if (_activeControl.IsPageValidForward()) {
                
                // The transaction spans accepting the last step, any project creation or renaming,
                // and the build, so they commit together.
                using (var transaction = ProjectViewModel.ActionManagerStatic.CreateTransaction()) {
                    // Применяем выбор пользователя на последнем шаге
                    _activeControl.AcceptChanges();

                    ProjectViewModel projectVM = TfrmMain.Current.CurrentProject;
                    // With no open project, a new one is created and named from the wizard. An
                    // open project takes the wizard's name only when it has no systems yet; for
                    // example, a project with two systems keeps its name.
                    if (projectVM == null) {
                        TfrmMain.Current.CreateNewProject();
                        TfrmMain.Current.CurrentProject.ProjectName = _wizard.ProjectName;
                        _wizard.BuildSystem();
                    } else {
                        if (projectVM.Systems.Count == 0)
                            TfrmMain.Current.CurrentProject.ProjectName = _wizard.ProjectName;
                        _wizard.BuildSystem();
                    }

                    DialogResult = DialogResult.OK;
                    transaction.Commit();

                    // With at most one system now in the project, the action history is cleared
                    // after the commit; with two or more, the committed transaction stays in it.
                    if (TfrmMain.Current.CurrentProject.Systems.Count <= 1) {
                        TfrmMain.Current.CurrentProject.ActionManager.Clear();
                    }
                }
            }
        }

        private Vrf.Presentation.Wizard.WizardStepControlBase GetWizardStepControl(CreateSystemWizardStep wizardStep) {
            Type wizardStepType = wizardStep.GetType();
            Type controlType;
            if (!_wizardStepControlTypes.TryGetValue(wizardStepType, out controlType)) {
                // The control type is found by naming convention: a step named XStep needs a class
                // LanriDor.Forms.WizardSteps.XStepControl in the step's assembly, with a
                // constructor that takes the step. A null lookup result is cached too, and
                // Activator.CreateInstance then throws.
                controlType =
                    wizardStepType.Assembly.GetType("LanriDor.Forms.WizardSteps." + wizardStepType.Name + "Control");
                _wizardStepControlTypes.Add(wizardStepType, controlType);
            }

            // The control type is looked up once per step type and then reused from the cache;
            // each call still creates a new control.
            return (Vrf.Presentation.Wizard.WizardStepControlBase) Activator.CreateInstance(controlType, wizardStep);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds a two-row table, with the step placeholder filling the upper row and the four
        /// buttons in a 50-pixel lower row. Cancel is the form's CancelButton with
        /// DialogResult.Cancel and no handler, so it and Escape close the dialog.
        /// </summary>
        private void InitializeComponent() {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.stepsPlaceHolder = new Panel();
            this.panel1 = new Panel();
            this.backButton = new Button();
            this.nextButton = new Button();
            this.finishButton = new Button();
            this.cancelButton = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.stepsPlaceHolder, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new Size(796, 431);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // stepsPlaceHolder
            // 
            this.stepsPlaceHolder.Dock = DockStyle.Fill;
            this.stepsPlaceHolder.Location = new Point(4, 4);
            this.stepsPlaceHolder.Name = "stepsPlaceHolder";
            this.stepsPlaceHolder.Size = new Size(788, 372);
            this.stepsPlaceHolder.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.backButton);
            this.panel1.Controls.Add(this.nextButton);
            this.panel1.Controls.Add(this.finishButton);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(4, 383);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(788, 44);
            this.panel1.TabIndex = 1;
            // 
            // backButton
            // 
            this.backButton.AutoEllipsis = true;
            this.backButton.Location = new Point(411, 11);
            this.backButton.Name = "backButton";
            this.backButton.Size = new Size(84, 25);
            this.backButton.TabIndex = 0;
            this.backButton.Text = "@Back";
            this.backButton.UseVisualStyleBackColor = true;
            this.backButton.Click += new EventHandler(this.BackButtonOnClick);
            // 
            // nextButton
            // 
            this.nextButton.AutoEllipsis = true;
            this.nextButton.Location = new Point(501, 11);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new Size(84, 25);
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = "@Next";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new EventHandler(this.NextButtonOnClick);
            // 
            // finishButton
            // 
            this.finishButton.AutoEllipsis = true;
            this.finishButton.Location = new Point(591, 11);
            this.finishButton.Name = "finishButton";
            this.finishButton.Size = new Size(84, 25);
            this.finishButton.TabIndex = 2;
            this.finishButton.Text = "@Finish";
            this.finishButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.finishButton.UseVisualStyleBackColor = true;
            this.finishButton.Click += new EventHandler(this.FinishButtonOnClick);
            // 
            // cancelButton
            // 
            this.cancelButton.AutoEllipsis = true;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(681, 11);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(84, 25);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "@Cancel";
            this.cancelButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // WizardForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(796, 431);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "WizardForm";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
