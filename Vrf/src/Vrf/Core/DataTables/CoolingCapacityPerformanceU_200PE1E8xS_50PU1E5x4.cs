/*
 * Builds a fixed lookup table of five blocks and passes it to its TableBase parent. Each block has
 * a header row of outdoor dry-bulb temperatures and three rows keyed by indoor wet-bulb
 * temperature. The constructor sets a source note, fills a 5×4×6 nullable float array and stores
 * it in the inherited Data, so the table is complete as soon as it is constructed.
 */
using Talvato.CalculationObjects;

namespace Vrf.Core.DataTables
{
    internal class CoolingCapacityPerformanceU_200PE1E8xS_50PU1E5x4 : TableBase
    {
        public CoolingCapacityPerformanceU_200PE1E8xS_50PU1E5x4()
        {
            Comment = "FROM SM830211-11CE_captables.pdf";
            // The array is indexed as [block, row, column]. Row 0 holds the column temperatures.
            // Rows 1 to 3 start with the wet-bulb key 16, 19 or 22, and their columns 1 to 5 line
            // up with header values 25 to 46. For example, [0,1,3] is 5.2 at wet bulb 16 and
            // outdoor 35. Only column 0 of each header row differs between blocks; the data rows
            // repeat unchanged in all five blocks.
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
            // The array is assigned only after its initializer has finished, so Data never refers
            // to a partly filled table.
            Data = newData;
        }
    }
}
