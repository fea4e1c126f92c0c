/*
 * Drives a hidden Windows Forms calculator by reflection, without showing it. The input properties
 * write numbers and radio-button states straight into the form's private controls, looked up by
 * field name. Calculate then invokes the form's private click handler. The output properties read
 * results back as text from its labels. Because the form is static, callers must finish their set,
 * Calculate and read sequence before another caller changes the same controls.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using LanriDor;
using WindowsApplication1;

namespace Vrf.Core
{
    internal class AhuForVrf : IDisposable
    {
        /// <summary>
        /// Reads and writes both use the current culture, so text written by a setter parses back
        /// under the same culture; under ru-RU, 2.5 is written as "2,5" and parsed back as 2.5.
        /// </summary>
        private readonly IFormatProvider _formatProvider = CultureInfo.CurrentCulture;
        /// <summary>
        /// Each constant must equal a private instance field name on Form1 exactly, case included,
        /// because GetControl looks the field up by this string.
        /// </summary>
        private const string InsideDiameterName = "_Tube_size_TB";
        private const string DistanceBetweenTubeSheetsName = "_Tube_sheet_TB";
        private const string NumberOfPathsName = "_No_path_TB";
        private const string NumberOfStepsName = "_No_step_TB";
        private const string NumberOfRowsName = "_No_row_TB";
        private const string CoolingCapacityName = "_CoolCapaTxt";
        private const string HeatingCapacityName = "_HeatCapaTxt";
        private const string VolumeValueName = "_ResultVolume";
        private const string AirVolumeValueName = "_AirVolume_TB";
        private const string VolumeStatusName = "_Result_HeV";
        private const string AirVolumeStatusName = "_Result_AirV";

        /// <summary>
        /// Name of a private instance method on Form1 that Calculate invokes with a sender and
        /// EventArgs, like a button click.
        /// </summary>
        private const string CalculateName = "Button6_Click";

        /// <summary>
        /// These three text boxes together make up the CoolingTemperature value.
        /// </summary>
        private const string CoolingOutdoorDbName = "_TextBox1";
        private const string CoolingIndoorDbName = "_TextBox3";
        private const string CoolingIndoorWbName = "_TextBox4";

        private const string HeatingOutdoorDbName = "_TextBox5";
        private const string HeatingOutdoorWbName = "_TextBox6";
        private const string HeatingIndoorDbName = "_TextBox7";

        /// <summary>
        /// Each HP property reads or sets one of these radio buttons on its own; setting one to
        /// true is not followed here by clearing the other five.
        /// </summary>
        private const string Hp10Name = "_RadioButton5";
        private const string Hp20Name = "_RadioButton6";
        private const string Hp30Name = "_RadioButton7";
        private const string Hp40Name = "_RadioButton8";
        private const string Hp50Name = "_RadioButton9";
        private const string Hp60Name = "_RadioButton10";


        /// <summary>
        /// One form is created for the whole type and shared by every instance, so all instances
        /// read and write the same controls and results. Disposing an instance releases it and puts
        /// a new one in its place for the others.
        /// </summary>
        private static Form1 _instance;

        /// <summary>
        /// Runs once, before the type is first used, so the form exists before any property or
        /// Calculate touches it.
        /// </summary>
        static AhuForVrf()
        {
            _instance = new Form1();
        }

        #region Constructor

        /// <summary>
        /// An instance holds only its IsDisposed flag; every value it reads or writes lives in the
        /// static form.
        /// </summary>
        public AhuForVrf() {}

        #endregion Constructor

        #region Properties

        /// <summary>
        /// Модель AHU for VRF была освобождена?
        /// </summary>
        [SuppressMessage("ReSharper", "MemberCanBePrivate.Global")]
        public bool IsDisposed { get; private set; }

        #region Входящие параметры

        /// <summary>
        /// Внутренний диаметр трубки теплообменника
        /// </summary>
        internal double InsideDiameter
        {
            // The getter throws FormatException if the box is empty or not a number, whereas the
            // label-based outputs return NaN instead.
            get { return GetNumberFromTextBox(InsideDiameterName); }
            set { SetNumberToTextBox(InsideDiameterName, value); }
        }

        /// <summary>
        /// Расстояние между трубными решётками теплообменника
        /// </summary>
        internal double DistanceBetweenTubeSheets
        {
            get { return GetNumberFromTextBox(DistanceBetweenTubeSheetsName); }
            set { SetNumberToTextBox(DistanceBetweenTubeSheetsName, value); }
        }

        /// <summary>
        /// Число путей теплообменника
        /// </summary>
        internal double NumberOfPaths
        {
            get { return GetNumberFromTextBox(NumberOfPathsName); }
            set { SetNumberToTextBox(NumberOfPathsName, value); }
        }

        /// <summary>
        /// Число ступеней теплообменника
        /// </summary>
        internal double NumberOfSteps
        {
            get { return GetNumberFromTextBox(NumberOfStepsName); }
            set { SetNumberToTextBox(NumberOfStepsName, value); }
        }

        /// <summary>
        /// Число рядов теплообменника
        /// </summary>
        internal double NumberOfRows
        {
            get { return GetNumberFromTextBox(NumberOfRowsName); }
            set { SetNumberToTextBox(NumberOfRowsName, value); }
        }

        /// <summary>
        /// Мощность системы 10 л.с.
        /// </summary>
        internal bool SystemCapacity10HP
        {
            get { return GetRadioButtonState(Hp10Name); }
            set { SetRadioButtonState(Hp10Name, value); }
        }

        /// <summary>
        /// Мощность системы 20 л.с.
        /// </summary>
        internal bool SystemCapacity20HP
        {
            get { return GetRadioButtonState(Hp20Name); }
            set { SetRadioButtonState(Hp20Name, value); }
        }

        /// <summary>
        /// Мощность системы 30 л.с.
        /// </summary>
        internal bool SystemCapacity30HP
        {
            get { return GetRadioButtonState(Hp30Name); }
            set { SetRadioButtonState(Hp30Name, value); }
        }

        /// <summary>
        /// Мощность системы 40 л.с.
        /// </summary>
        internal bool SystemCapacity40HP
        {
            get { return GetRadioButtonState(Hp40Name); }
            set { SetRadioButtonState(Hp40Name, value); }
        }

        /// <summary>
        /// Мощность системы 50 л.с.
        /// </summary>
        internal bool SystemCapacity50HP
        {
            get { return GetRadioButtonState(Hp50Name); }
            set { SetRadioButtonState(Hp50Name, value); }
        }

        /// <summary>
        /// Мощность системы 60 л.с.
        /// </summary>
        internal bool SystemCapacity60HP
        {
            get { return GetRadioButtonState(Hp60Name); }
            set { SetRadioButtonState(Hp60Name, value); }
        }

        /// <summary>
        /// The getter narrows each double to float with Convert.ToSingle, so precision beyond float
        /// is lost.
        /// </summary>
        internal TDesignConditionsCooling CoolingTemperature
        {
            get
            {
                return new TDesignConditionsCooling
                           {
                               outdoorDryBulb = Convert.ToSingle(GetNumberFromTextBox(CoolingOutdoorDbName)),
                               indoorDryBulb = Convert.ToSingle(GetNumberFromTextBox(CoolingIndoorDbName)),
                               indoorWetBulb = Convert.ToSingle(GetNumberFromTextBox(CoolingIndoorWbName))
                           };
            }
            set
            {
                // The float is widened to double before formatting, so the text can carry extra
                // digits; 27.1f would be written as "27.1000003814697".
                SetNumberToTextBox(CoolingOutdoorDbName, value.outdoorDryBulb);
                SetNumberToTextBox(CoolingIndoorDbName, value.indoorDryBulb);
                SetNumberToTextBox(CoolingIndoorWbName, value.indoorWetBulb);
            }
        }

        internal TDesignConditionsHeating HeatingTemperature
        {
            get
            {
                return new TDesignConditionsHeating
                           {
                               outdoorDryBulb = Convert.ToSingle(GetNumberFromTextBox(HeatingOutdoorDbName)),
                               outdoorWetBulb = Convert.ToSingle(GetNumberFromTextBox(HeatingOutdoorWbName)),
                               indoorDryBulb = Convert.ToSingle(GetNumberFromTextBox(HeatingIndoorDbName))
                           };
            }
            set
            {
                SetNumberToTextBox(HeatingOutdoorDbName, value.outdoorDryBulb);
                SetNumberToTextBox(HeatingOutdoorWbName, value.outdoorWetBulb);
                SetNumberToTextBox(HeatingIndoorDbName, value.indoorDryBulb);
            }
        }

        #endregion Входящие параметры

        #region Выходящие параметры

        /// <summary>
        /// Both capacities come from label text through GetCapacity, so missing or unparsable text
        /// gives NaN rather than an exception.
        /// </summary>
        internal double CoolingCapacity { get { return GetCapacity(CoolingCapacityName); } }
        internal double HeatingCapacity { get { return GetCapacity(HeatingCapacityName); } }

        /// <summary>
        /// Расход воздуха
        /// </summary>
        internal double AirVolumeValue
        {
            // Unlike VolumeValue, this reads an editable text box, so it can be set, and it throws
            // on bad text instead of returning NaN.
            get { return GetNumberFromTextBox(AirVolumeValueName); }
            set { SetNumberToTextBox(AirVolumeValueName, value); }
        }

        internal double VolumeValue
        {
            get { return GetCapacity(VolumeValueName); }
        }

        /// <summary>
        /// Returns the raw text of the same label that HeatingCapacity parses into a number.
        /// </summary>
        internal string HeatingCapacityStatus
        {
            get { return GetValueFromLabel(HeatingCapacityName); }
        }

        internal string VolumeInAhuStatus
        {
            get { return GetValueFromLabel(VolumeStatusName); }
        }

        internal string CoolingCapacityStatus
        {
            get { return GetValueFromLabel(CoolingCapacityName); }
        }

        internal string AirVolumeStatus
        {
            get { return GetValueFromLabel(AirVolumeStatusName); }
        }

        #endregion Выходящие параметры

        #endregion Properties

        #region Methods

        public void Calculate()
        {
            // Сохранение текущей директории
            string directory = Environment.CurrentDirectory;
            // A named mutex is shared across processes in the same session, so only one
            // calculation runs at a time. Each call creates its own Mutex object, but callers with
            // the same name contend for one kernel object.
            var mutex = new System.Threading.Mutex(false, "AHU_FOR_VRF_IS_BEING_CALCULATED");
            try
            {
                // Blocks with no timeout until any other holder releases the mutex.
                mutex.WaitOne(System.Threading.Timeout.Infinite, false);
                // The current directory applies to the whole process, so relative paths opened
                // during the handler resolve against the internal files directory. That is why the
                // change is undone in finally.
                Environment.CurrentDirectory = CompanyRelatedConstants.InternalFilesDirectory;
                // Looked up on the form's runtime type because the handler is private. If no such
                // method exists, the lookup returns null and Invoke throws.
                System.Reflection.MethodInfo method = _instance.GetType().GetMethod(CalculateName, BindingFlags.NonPublic | BindingFlags.Instance);
                // ReSharper disable PossibleNullReferenceException
                method.Invoke(_instance, new object[] {this, EventArgs.Empty});
                // ReSharper restore PossibleNullReferenceException
            }
            catch (System.IO.IOException exception)
            {
                // A missing target directory makes setting CurrentDirectory throw
                // DirectoryNotFoundException, which derives from IOException, so it is logged
                // here. Other exceptions pass to the caller after finally runs.
                Logger.Log(exception);
            }
            finally
            {
                // Восстановление исходной директории
                Environment.CurrentDirectory = directory;
                // Released after the directory is restored, so the next waiting caller starts from
                // the original directory.
                mutex.ReleaseMutex();
            }
        }

        private double GetNumberFromTextBox(string textBoxName)
        {
            TextBox textBox = GetControl<TextBox>(textBoxName);
            return Convert.ToDouble(textBox.Text, _formatProvider);
        }

        private void SetNumberToTextBox(string textBoxName, double value)
        {
            TextBox textBox = GetControl<TextBox>(textBoxName);
            // Writes with the current culture's default double formatting, matching what
            // GetNumberFromTextBox parses.
            textBox.Text = Convert.ToString(value, _formatProvider);
        }

        private void SetRadioButtonState(string radioButtonName, bool state)
        {
            RadioButton radioButton = GetControl<RadioButton>(radioButtonName);
            // Changes only this button's Checked property; no click handler is invoked here.
            radioButton.Checked = state;
        }

        private bool GetRadioButtonState(string radioButtonName)
        {
            RadioButton radioButton = GetControl<RadioButton>(radioButtonName);
            return radioButton.Checked;
        }

        private string GetValueFromLabel(string labelName)
        {
            Label label = GetControl<Label>(labelName);
            return label.Text;
        }

        private double GetCapacity(string capacityName)
        {
            string value = GetValueFromLabel(capacityName);
            double result;
            // NumberStyles.Float accepts a leading sign, an exponent and surrounding white space
            // but not thousands separators. Under en-US, "1,200" fails and yields NaN, while "
            // 1.2E3 " gives 1200.
            return double.TryParse(value, NumberStyles.Float, _formatProvider, out result) ? result : double.NaN;
        }

        private T GetControl<T>(string controlName) where T : Control
        {
            // If the name matches no field, GetField returns null and the next line throws
            // NullReferenceException. A field of another control type makes the cast throw
            // InvalidCastException.
            FieldInfo field = _instance.GetType().GetField(controlName, BindingFlags.Instance | BindingFlags.NonPublic);
            return (T) field.GetValue(_instance);
        }

        #endregion Methods

        #region IDisposable implementation

        private void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls harmless; only the first call reaches the code below.
            if (IsDisposed)
            {
                return;
            }
            IsDisposed = true;
            if (disposing)
            {
                // Replacing the form discards every input and result held in its controls. Any
                // other live instance then sees a new form with its initial values.
                _instance.Dispose();
                _instance = new Form1();
            }
        }

        ~AhuForVrf()
        {
            // The finalizer path leaves the shared form alone, since it may still be in use by
            // other instances; only the flag is set.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // The finalizer would only set IsDisposed again, so it is skipped once Dispose has
            // run.
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable implementation
    }
}
