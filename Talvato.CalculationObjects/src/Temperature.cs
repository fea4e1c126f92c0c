/*
 * Holds cooling and heating dry-bulb and wet-bulb temperatures as four independent decimals.
 */
namespace Talvato.CalculationObjects
{
    public class Temperature
    {
        private decimal _coolDB = 0;
        private decimal _coolWB = 0;
        private decimal _heatDB = 0;
        private decimal _heatWB = 0;

        /// <summary>
        /// Stores the four values as given, with no check such as wet bulb not exceeding dry bulb.
        /// </summary>
        public Temperature(decimal coolDB, decimal coolWB, decimal heatDB, decimal heatWB)
        {
            _coolDB = coolDB;
            _coolWB = coolWB;
            _heatDB = heatDB;
            _heatWB = heatWB;
        }

        /// <summary>
        /// Gives the same state as Temperature(0, 0, 0, 0), so IsEmpty starts true.
        /// </summary>
        public Temperature()
        {
            _coolDB = 0;
            _coolWB = 0;
            _heatDB = 0;
            _heatWB = 0;
        }

        /// <summary>
        /// True only when all four values are exactly zero. For example, (0,0,0,0) gives true but
        /// (0,0,0,1) gives false, so a real set of all-zero temperatures cannot be told apart from
        /// an unset one.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (_coolDB == 0 &&
                _coolWB == 0 &&
                _heatDB == 0 &&
                _heatWB == 0)
                { return true; }
                else { return false; }
            }
        }

        public decimal CoolDB
        {
            get { return _coolDB; }
            set { _coolDB = value; }
        }

        public decimal CoolWB
        {
            get { return _coolWB; }
            set { _coolWB = value; }
        }

        public decimal HeatDB
        {
            get { return _heatDB; }
            set { _heatDB = value; }
        }

        public decimal HeatWB
        {
            get { return _heatWB; }
            set { _heatWB = value; }
        }
    }
}
