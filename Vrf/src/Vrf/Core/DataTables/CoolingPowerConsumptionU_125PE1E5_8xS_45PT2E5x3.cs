/*
 * Holds one fixed table of power-consumption figures as a TableBase subclass whose constructor
 * sets the inherited Comment and Data members. Data has three dimensions. The first index picks
 * one of five blocks. Within a block, row 0 holds a block key in column 0 and five column keys
 * after it. Rows 1 to 3 hold a row key in column 0 and five values after it.
 */
namespace Vrf.Core.DataTables
{
    internal class CoolingPowerConsumptionU_125PE1E5_8xS_45PT2E5x3 : TableBase
    {
        public CoolingPowerConsumptionU_125PE1E5_8xS_45PT2E5x3()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // No cell is null. For example, Data[2, 2, 3] is 4.86: block key 27, row key 19,
            // column key 35.
            Data = new float?[5, 4, 6]
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 3.94f, 4.24f, 4.51f, 4.69f, 3.83f },
                    { 19f, 4.11f, 4.42f, 4.7f, 4.89f, 4f },
                    { 22f, 4.26f, 4.57f, 4.86f, 5.06f, 4.13f }
                },

                {
                    { 25f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 4.01f, 4.31f, 4.58f, 4.77f, 3.9f },
                    { 19f, 4.18f, 4.49f, 4.78f, 4.97f, 4.06f },
                    { 22f, 4.33f, 4.65f, 4.95f, 5.14f, 4.2f }
                },

                {
                    { 27f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 4.08f, 4.38f, 4.66f, 4.85f, 3.96f },
                    { 19f, 4.25f, 4.57f, 4.86f, 5.05f, 4.13f },
                    { 22f, 4.4f, 4.73f, 5.03f, 5.23f, 4.27f }
                },

                {
                    { 29f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 4.09f, 4.39f, 4.67f, 4.86f, 3.97f },
                    { 19f, 4.26f, 4.58f, 4.87f, 5.07f, 4.14f },
                    { 22f, 4.41f, 4.74f, 5.04f, 5.24f, 4.28f }
                },

                {
                    { 32f, 25f, 30f, 35f, 40f, 46f },
                    { 16f, 4.1f, 4.4f, 4.68f, 4.87f, 3.98f },
                    { 19f, 4.27f, 4.59f, 4.88f, 5.08f, 4.15f },
                    { 22f, 4.42f, 4.75f, 5.05f, 5.25f, 4.29f }
                }
            };
        }
    }
}
