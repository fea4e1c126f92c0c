/*
 * Defines a constant cooling power consumption table for this unit pairing. Its numbers match the
 * other table in this document cell for cell, and the constructor alone fills the inherited Data
 * and Comment.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Потребляемая мощность при охлаждении.
    /// </summary>
    class CoolingPowerConsumptionU_140PEY1E8xS_140PF1E5 : TableBase
    {
        public CoolingPowerConsumptionU_140PEY1E8xS_140PF1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The integer keys and the float values are all stored as float?. Every block repeats
            // the same column keys 25, 30, 35, 40 and 43. For example, block 32, row 22, column 43
            // is Data[4,3,5] = 5.30.
            Data = new float?[,,]
                {
{

{23,       25,    30,    35,    40,    43     }, 
{16,   4.87f,  5.23f, 5.56f,  5.79f, 4.73f },
{19,   5.08f,  5.46f, 5.80f,  6.04f, 4.93f },
{22,   5.25f,  5.64f, 6.00f,  6.25f, 5.10f }    }, 

{{25,       25,    30,    35,    40,    43     }, 
{16,   4.95f,  5.32f, 5.66f,  5.88f, 4.81f },
{19,   5.16f,  5.55f, 5.90f,  6.14f, 5.02f },
{22,   5.34f,  5.74f, 6.11f,  6.35f, 5.19f }}, 

{{27,       25,    30,    35,    40,    43     }, 
{16,   5.03f,  5.41f, 5.75f,  5.98f, 4.89f },
{19,   5.25f,  5.64f, 6.00f,  6.24f, 5.10f },
{22,   5.43f,  5.83f, 6.21f,  6.46f, 5.28f }}, 

{{29,       25,    30,    35,    40,    43     }, 
{16,   5.05f,  5.42f, 5.77f,  6.00f, 4.90f },
{19,   5.26f,  5.65f, 6.01f,  6.26f, 5.11f },
{22,   5.44f,  5.85f, 6.22f,  6.47f, 5.29f }}, 

{{32,       25,    30,    35,    40,    43     }, 
{16,   5.06f,  5.43f, 5.78f,  6.01f, 4.91f },
{19,   5.28f,  5.67f, 6.03f,  6.27f, 5.13f },
{22,   5.46f,  5.86f, 6.24f,  6.49f, 5.30f }}
                };
        }
    }
}
