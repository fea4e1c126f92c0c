/*
 * Fills the inherited Data and Comment with a second fixed table from the same cited source, using
 * the same key layout as the table above.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_100PE1E5_8xS_100PF1E5 : TableBase
    {
        public SensibleHeatCapacityU_100PE1E5_8xS_100PF1E5()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Keys sit in row 0 and column 0 of each block, and values fill the rest. For example,
            // Data[4,2,5] is 8.8, under block key 32, row key 19 and column key 46. The column
            // keys repeat in every block, so they must stay aligned when values are edited.
            Data = new float?[5, 4, 6]
            {
                {
                    { 23f, 25f, 30f, 35f, 40f, 46f }, { 16f, 9.3f, 9.3f, 9f, 8.9f, 7.4f }, { 19f, 6.8f, 6.8f, 6.7f, 6.4f, 5.2f }, { 22f, 4.5f, 4.5f, 4.3f, 4f, 2.9f }
                },
                {
                    { 25f, 25f, 30f, 35f, 40f, 46f }, { 16f, 11.2f, 11.2f, 10.8f, 10.5f, 7.7f }, { 19f, 8.6f, 8.6f, 8.3f, 8.2f, 6.9f }, { 22f,  6.2f, 6.2f, 6f, 5.7f, 4.6f }
                },
                {
                    { 27f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.2f, 12.2f, 11.7f, 10.9f, 8f }, { 19f, 10.6f, 10.6f, 10.3f, 10.1f, 8.5f }, { 22f, 8.1f, 8.1f, 7.8f, 7.6f, 6.2f }
                },
                {
                    { 29f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.4f, 12.4f, 11.9f, 11f, 8.1f }, { 19f, 12.4f, 12.4f, 12.1f, 11.8f, 8.6f }, { 22f, 10f, 10f, 9.7f, 9.4f, 8.1f }
                },
                {
                    { 32f, 25f, 30f, 35f, 40f, 46f }, { 16f, 12.5f, 12.5f, 12.1f, 11.2f, 8.2f }, { 19f, 12.6f, 12.6f, 12.3f, 12f, 8.8f }, { 22f, 10.2f, 10.2f, 9.8f, 9.5f, 8.2f }
                }
            };
        }
    }
}
