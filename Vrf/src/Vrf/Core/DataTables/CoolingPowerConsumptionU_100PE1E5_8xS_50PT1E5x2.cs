using System.Linq;

namespace Vrf.Core.DataTables
{
    // Cooling Power Consumption
    //U-100PE1E5*8* +
    //S-50PT1E5*2 (and 1/n from P-200/250)
    internal class CoolingPowerConsumptionU_100PE1E5_8xS_50PT1E5x2 : TableBase
    {
        /// <summary>
        /// Same layout as the S-50PN table: five blocks for indoor 23 to 32, each a header row then
        /// rows for 16, 19 and 22. Values sit slightly lower, for example 3.43 against 3.52 at
        /// indoor 23, 16, outdoor 35.
        /// </summary>
        public CoolingPowerConsumptionU_100PE1E5_8xS_50PT1E5x2()
        {
            // Both tables cite the same source file. Edits to one pairing's values do not carry
            // over to the other.
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Cooling Power Consumption
            //U-100PE1E5*8* +
            //S-50PT1E5*2 (and 1/n from P-200/250)
            Data = new float?[,,]
        {
            /* U-100PE + S-50PT */
            {   /*  IDU ,  OUT Air Temperature */
            /* [IDU 23C] */    {23, 25, 30, 35, 40, 46,  },
            /* [IDU 23C ,16C] */ {16, 3.00f, 3.23f, 3.43f, 3.57f, 2.92f, },
            /* [IDU 23C ,19C] */ {19, 3.13f, 3.36f, 3.58f, 3.72f, 3.04f, },
            /* [IDU 23C ,22C] */ {22, 3.24f, 3.48f, 3.70f, 3.85f, 3.15f, },
            },
            {   /*  IDU ,  OUT Air Temperature */
            /* [IDU 25C] */    {25, 25, 30, 35, 40, 46,  },
            /* [IDU 25C ,16C] */ {16, 3.05f, 3.28f, 3.49f, 3.63f, 2.97f, },
            /* [IDU 25C ,19C] */ {19, 3.18f, 3.42f, 3.64f, 3.79f, 3.09f, },
            /* [IDU 25C ,22C] */ {22, 3.29f, 3.54f, 3.77f, 3.92f, 3.20f, },
            },
            {   /*  IDU ,  OUT Air Temperature */
            /* [IDU 27C] */    {27, 25, 30, 35, 40, 46,  },
            /* [IDU 27C ,16C] */ {16, 3.10f, 3.33f, 3.55f, 3.69f, 3.02f, },
            /* [IDU 27C ,19C] */ {19, 3.24f, 3.48f, 3.70f, 3.85f, 3.15f, },
            /* [IDU 27C ,22C] */ {22, 3.35f, 3.60f, 3.83f, 3.98f, 3.25f, },
            },
            {   /*  IDU ,  OUT Air Temperature */
            /* [IDU 29C] */    {29, 25, 30, 35, 40, 46,  },
            /* [IDU 29C ,16C] */ {16, 3.11f, 3.34f, 3.56f, 3.70f, 3.02f, },
            /* [IDU 29C ,19C] */ {19, 3.25f, 3.49f, 3.71f, 3.86f, 3.15f, },
            /* [IDU 29C ,22C] */ {22, 3.36f, 3.61f, 3.84f, 3.99f, 3.26f, },
            },
            {   /*  IDU ,  OUT Air Temperature */
            /* [IDU 32C] */    {32, 25, 30, 35, 40, 46,  },
            /* [IDU 32C ,16C] */ {16, 3.12f, 3.35f, 3.56f, 3.71f, 3.03f, },
            /* [IDU 32C ,19C] */ {19, 3.25f, 3.50f, 3.72f, 3.87f, 3.16f, },
            /* [IDU 32C ,22C] */ {22, 3.37f, 3.62f, 3.85f, 4.00f, 3.27f, },
            },
        };
        }
    }
}
