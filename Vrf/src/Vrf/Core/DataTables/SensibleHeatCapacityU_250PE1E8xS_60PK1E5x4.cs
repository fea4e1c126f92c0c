/*
 * Builds a second fixed capacity table as a five-block, four-row, six-column array of nullable
 * floats and passes it to TableBase through Data, with the same source label in Comment. The block
 * keys, row keys and column headings match the SensibleHeatCapacityU_250PE1E8xS_60PF1E5x4 table
 * cell for cell; only some values differ. For instance, block 2 holds the same row-16 values in
 * both, but here its row-19 values are lower.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_250PE1E8xS_60PK1E5x4 : TableBase
    {
        public SensibleHeatCapacityU_250PE1E8xS_60PK1E5x4()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each cell is cast to float because double literals do not convert implicitly to
            // float?. For example, block 2 (key 27), row keyed 22, column headed 40 is arr[2, 3,
            // 4] = 8.2.
            float?[,,] arr =
            {
                //0
                {
                    {(float)  23,(float)  25,(float)  30,(float)  35,(float)  40, (float) 46, },
                    {(float) 16,(float)  9.8,(float)  9.9,(float)  9.6,(float)  9.3,(float) 7.9, },
                    {(float) 19,(float) 7.4,(float) 7.5,(float) 7.2,(float) 6.9,(float) 5.5, },
                    {(float) 22,(float) 5.2,(float) 5.2,(float) 5,(float) 4.6,(float) 3.4 }
                },
                //1
                {
                    {(float)  25,(float)  25,(float)  30,(float)  35,(float)  40, (float) 46, },
                    {(float) 16,(float)  11.7,(float)  11.7,(float)  11.4,(float)  11.1,(float) 8.6 },
                    {(float) 19,(float) 9.3,(float) 9.3,(float) 9,(float) 8.7,(float) 7.3, },
                    {(float) 22, (float)6.9,(float)  6.9,(float)  6.7,(float)  6.4,(float) 5 }
                },
                //2
                {
                    {(float)  27,(float)  25,(float)  30,(float)  35,(float)  40, (float) 46, },
                    {(float) 16,(float)  13.6,(float)  13.6,(float)  13.1,(float)  12.2,(float) 8.9 },
                    {(float) 19,(float) 11.2,(float) 11.2,(float) 10.8,(float) 10.5,(float) 9.1, },
                    {(float) 22,(float) 8.8,(float) 8.8,(float) 8.4,(float) 8.2,(float) 6.7 }
                },
                //3
                {
                    {(float)  29,(float)  25,(float)  30,(float)  35,(float)  40, (float) 46, },
                    {(float) 16,(float)  13.8,(float)  13.8,(float)  13.3,(float)  12.4,(float) 9 },
                    {(float) 19,(float) 12.8,(float) 12.9,(float) 12.5,(float) 12.3,(float) 9.7, },
                    {(float) 22, (float)10.5,(float) 10.6,(float) 10.2,(float) 10,(float) 8.4 }
                },
                //4
                {
                    {(float)  32,(float)  25,(float)  30,(float)  35,(float)  40, (float) 46, },
                    {(float) 16,(float)  14,(float)  14,(float)  13.5,(float)  12.6,(float) 9.2 },
                    {(float) 19,(float) 13,(float) 13.1,(float) 12.7,(float) 12.5,(float) 9.8},
                    {(float) 22,(float) 10.6,(float) 10.7,(float) 10.4,(float) 10.1,(float) 8.5}
                }
            };
            // The keys are stored inside the array itself, so editing a heading or first-column
            // cell changes a key rather than a capacity value.
            Data = arr;
        }
    }
}
