/*
 * Carries the power-supply figures for one unit or adaptor. Each value is set through a method
 * that pairs the raw string with its localization key, and only the running current gets a measure
 * unit. Empty returns a new instance whose six text values are VrfString.Empty and whose Picture
 * is null.
 */
using System.Drawing;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto {
    public class VrfPowerWiring {
        /// <summary>
        /// A new object is created on each call, so filling one Empty result does not affect the
        /// others.
        /// </summary>
        public static VrfPowerWiring Empty { get { return new VrfPowerWiring 
            { 
                Model = VrfString.Empty, 
                Connections = VrfString.Empty, 
                Voltage = VrfString.Empty,
                RunningCurrent = VrfString.Empty, 
                InputPower = VrfString.Empty, 
                Fuse = VrfString.Empty
            }; 
        } }

        #region Картинка подключения
        public Image Picture { get; set; }
        #endregion

        #region Модель контроллера
        public VrfString Model { get; private set; }
        public void SetModel(string value) {
            // Uses the general Name key, the same key ReportSystem.SetName uses for the system
            // name.
            Model = new VrfString(VrfLocalization.Name, value);
        }
        #endregion

        #region Способ подключения
        public void SetConnections(string value) {
            Connections = new VrfString(VrfLocalization.Connection, value);
        }
        public VrfString Connections { get; private set; }
        #endregion

        #region Напряжение
        public void SetVoltage(string value) {
            Voltage = new VrfString(VrfLocalization.Voltage, value);
        }
        public VrfString Voltage { get; private set; }
        #endregion

        #region Рабочий ток
        public void SetRunningCurrent(string value) {
            RunningCurrent = new VrfString(VrfLocalization.RunningCurrent, value, VrfMeasures.Ampere);
        }
        public VrfString RunningCurrent { get; private set; }
        #endregion

        #region Входная мощность
        public void SetInputPower(string value) {
            InputPower = new VrfString(VrfLocalization.InputPower, value);
        }
        public VrfString InputPower { get; private set; }
        #endregion

        #region Предохранитель
        public void SetFuse(string value) {
            Fuse = new VrfString(VrfLocalization.FusedIsolator, value);
        }
        public VrfString Fuse { get; private set; }
        #endregion
    }
}
