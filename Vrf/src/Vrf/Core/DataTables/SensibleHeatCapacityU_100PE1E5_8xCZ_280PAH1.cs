/*
 * Sets up one fixed lookup table. The constructor fills the Data array and the Comment note that
 * the class inherits from TableBase, and nothing is computed here.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_100PE1E5_8xCZ_280PAH1 : TableBase
    {
        public SensibleHeatCapacityU_100PE1E5_8xCZ_280PAH1()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // The table has five blocks of four rows by six columns. In each block, row 0 holds
            // the block's own key in column 0, then five column keys, and rows 1 to 3 each hold a
            // row key followed by five values. For example, Data[0,1,1] is 9.2, under block key
            // 23, row key 16 and column key 25.
            Data = new float?[5, 4, 6]
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 46f }, { 16f, 9.2f, 9.2f, 8.9f, 8.7f, 7.4f }, { 19f, 6.8f, 6.8f, 6.7f, 6.4f, 5.1f }, { 22f, 4.6f, 4.6f, 4.4f, 4.1f, 3f }
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f }, { 16f, 11f, 11f, 10.6f, 10.4f, 7.7f }, { 19f, 8.5f, 8.5f, 8.3f, 8.1f, 6.8f }, { 22f,  6.3f, 6.3f, 6f, 5.7f, 4.6f }
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.2f, 12.2f, 11.7f, 10.9f, 8f }, { 19f, 10.5f, 10.5f, 10.1f, 9.9f, 8.5f }, { 22f,  8.1f, 8.1f, 7.8f, 7.5f, 6.2f },
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.4f, 12.4f, 11.9f, 11f, 8.1f }, { 19f, 12.2f, 12.2f, 11.8f, 11.7f, 8.6f }, { 22f,  9.8f, 9.8f, 9.5f, 9.2f, 7.9f }
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.5f, 12.5f, 12.1f, 11.2f, 8.2f }, { 19f, 12.3f, 12.3f, 12f, 11.9f, 8.8f }, { 22f,  9.9f, 9.9f, 9.7f, 9.4f, 8f }
                }
            };
        }
    }
}
