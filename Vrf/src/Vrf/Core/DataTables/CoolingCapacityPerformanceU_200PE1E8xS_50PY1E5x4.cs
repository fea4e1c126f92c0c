/*
 * Builds the same five-block table as the PU1 variant, with identical header and value rows, and
 * stores it in the Data property inherited from TableBase. Each block pairs a header row of
 * outdoor dry-bulb temperatures with three rows keyed by indoor wet-bulb temperature. All values
 * are set in the constructor, and nothing is read or computed at run time.
 */
using Talvato.CalculationObjects;

namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_200PE1E8xS_50PY1E5x4 : TableBase
    {
        public CoolingCapacityPerformanceU_200PE1E8xS_50PY1E5x4()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";
            // Every cell is filled, so no entry is null. The integer literals convert implicitly
            // to float?. Within a row, values fall as the outdoor temperature rises: at wet bulb
            // 22 they go from 7.0 at 25 down to 4.6 at 46. The header's first cell takes the
            // values 23, 25, 27, 29 and 32 across the five blocks, while its other columns stay
            // the same. All blocks must keep 4 rows of 6 entries, or the rectangular initializer
            // will not compile.
            float?[, ,] newData = new float?[,,]
            {
                { // CASE 200% *PE1
		        { 	 //	 Outdoor Temperature [DB] Tioor
			                  23  ,25    ,30    ,35     ,40    ,   46
		        }, { 	 //	 IWB Tlwb
			               16 ,     5.9f,     5.6f,     5.2f,    5.0f,    3.9f
		        }, {
			               19 ,     6.4f,     6.0f,    5.6f,     5.4f,     4.2f
		        }, {
			               22 ,     7.0f,     6.5f,    6.1f,     5.9f,     4.6f
		        }
		        },{  // CASE 135% PE1
		        { 	 //	 Outdoor Temperature [DB] Tioor
			                  25  ,25    ,30    ,35     ,40    ,   46
		        }, { 	 //	 IWB Tlwb
			               16 ,     5.9f,     5.6f,     5.2f,    5.0f,    3.9f
		        }, {
			               19 ,     6.4f,     6.0f,    5.6f,     5.4f,     4.2f
		        }, {
			               22 ,     7.0f,     6.5f,    6.1f,     5.9f,     4.6f
		        }
		        },{  // CASE 100% PE1_*PU1
		        { 	 //	 Outdoor Temperature [DB] Tioor
			                  27  ,25    ,30    ,35     ,40    ,   46
		        }, { 	 //	 IWB Tlwb
			               16 ,     5.9f,     5.6f,     5.2f,    5.0f,    3.9f
		        }, {
			               19 ,     6.4f,     6.0f,    5.6f,     5.4f,     4.2f
		        }, {
			               22 ,     7.0f,     6.5f,    6.1f,     5.9f,     4.6f
		        }
		        },{  // CASE 75%
		        { 	 //	 Outdoor Temperature [DB] Tioor
			                  29  ,25    ,30    ,35     ,40    ,   46
		        }, { 	 //	 IWB Tlwb
			               16 ,     5.9f,     5.6f,     5.2f,    5.0f,    3.9f
		        }, {
			               19 ,     6.4f,     6.0f,    5.6f,     5.4f,     4.2f
		        }, {
			               22 ,     7.0f,     6.5f,    6.1f,     5.9f,     4.6f
		        }
		        },{  // CASE 50%
		        { 	 //	 Outdoor Temperature [DB] Tioor
			                  32  ,25    ,30    ,35     ,40    ,   46
		        }, { 	 //	 IWB Tlwb
			               16 ,     5.9f,     5.6f,     5.2f,    5.0f,    3.9f
		        }, {
			               19 ,     6.4f,     6.0f,    5.6f,     5.4f,     4.2f
		        }, {
			               22 ,     7.0f,     6.5f,    6.1f,     5.9f,     4.6f
		        }
                }
            };
            // The constructor ends here, so the table is fixed once it is built.
            Data = newData;
        }
    }
}
