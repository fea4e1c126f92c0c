/*
 * Holds three float room values, coolingDB, coolingWB and heatingDB, each zero until set.
 */
namespace LanriDor
{
    public class TRoomConditions
    {
        #region Public members
        public float coolingDB = 0;
        public float coolingWB = 0;
        public float heatingDB = 0;

        #endregion
        #region Contructors

        public TRoomConditions()
        {
		}
        #endregion
    }
}
