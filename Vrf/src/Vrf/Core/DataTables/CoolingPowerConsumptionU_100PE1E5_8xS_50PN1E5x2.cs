using System.Linq;

namespace Vrf.Core.DataTables
{
    // Cooling Power Consumption
    //U-100PE1E5*8* + 
    //S-50PN1E5*2 (and 1/n from P-200/250)
    internal class CoolingPowerConsumptionU_100PE1E5_8xS_50PN1E5x2 : TableBase
    {
        /// <summary>
        /// Each block is one indoor temperature. Its first row holds that temperature, then the
        /// outdoor temperatures (25 to 46) that head the columns. Each later row starts with a
        /// second indoor temperature (16, 19 or 22) followed by the power values for those columns.
        /// </summary>
        public CoolingPowerConsumptionU_100PE1E5_8xS_50PN1E5x2()
        {
            // Records where the figures were taken from. Keep it in step with Data if the values
            // are replaced.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            //  Cooling Power Consumption
            //U-100PE1E5*8* + 
            //S-50PN1E5*2 (and 1/n from P-200/250)
            Data = new float?[,,]
        {
            /* U-100PE + S-50PN */

            {   /*  IDU ,  OUT Air Temperature */
            /* [IDU 23C] */    {23, 25, 30, 35, 40, 46,  },
            /* [IDU 23C ,16C] */ {16, 3.08f, 3.31f, 3.52f, 3.67f, 3.00f, },
            /* [IDU 23C ,19C] */ {19, 3.22f, 3.46f, 3.68f, 3.82f, 3.12f, },
            /* [IDU 23C ,22C] */ {22, 3.33f, 3.57f, 3.80f, 3.96f, 3.23f, },
            },
            {   /*  IDU ,  OUT Air Temperature */
            /* [IDU 25C] */    {25, 25, 30, 35, 40, 46,  },
            /* [IDU 25C ,16C] */ {16, 3.14f, 3.37f, 3.58f, 3.73f, 3.05f, },
            /* [IDU 25C ,19C] */ {19, 3.27f, 3.51f, 3.74f, 3.89f, 3.18f, },
            /* [IDU 25C ,22C] */ {22, 3.38f, 3.64f, 3.87f, 4.02f, 3.29f, },
            },
            {   /*  IDU ,  OUT Air Temperature */
            /* [IDU 27C] */    {27, 25, 30, 35, 40, 46,  },
            /* [IDU 27C ,16C] */ {16, 3.19f, 3.42f, 3.64f, 3.79f, 3.10f, },
            /* [IDU 27C ,19C] */ {19, 3.33f, 3.57f, 3.80f, 3.95f, 3.23f, },
            /* [IDU 27C ,22C] */ {22, 3.44f, 3.70f, 3.93f, 4.09f, 3.34f, },
            },
            {   /*  IDU ,  OUT Air Temperature */
            /* [IDU 29C] */    {29, 25, 30, 35, 40, 46,  },
            /* [IDU 29C ,16C] */ {16, 3.20f, 3.43f, 3.65f, 3.80f, 3.10f, },
            /* [IDU 29C ,19C] */ {19, 3.33f, 3.58f, 3.81f, 3.96f, 3.24f, },
            /* [IDU 29C ,22C] */ {22, 3.45f, 3.70f, 3.94f, 4.10f, 3.35f, },
            },
            {   /*  IDU ,  OUT Air Temperature */
            /* [IDU 32C] */    {32, 25, 30, 35, 40, 46,  },
            /* [IDU 32C ,16C] */ {16, 3.20f, 3.44f, 3.66f, 3.81f, 3.11f, },
            /* [IDU 32C ,19C] */ {19, 3.34f, 3.59f, 3.82f, 3.97f, 3.25f, },
            /* [IDU 32C ,22C] */ {22, 3.46f, 3.71f, 3.95f, 4.11f, 3.36f, },
            },
        };
        }
    }
}
