/*
 * Builds one fixed capacity table as a three-dimensional array of nullable floats, then hands it
 * to TableBase through Data, with a source label in Comment. The array has five blocks of four
 * rows by six columns. In each block, row 0 starts with a block key (23, 25, 27, 29, 32) followed
 * by the column headings 25, 30, 35, 40 and 46. Rows 1 to 3 start with a row key (16, 19, 22)
 * followed by one value per heading.
 */
namespace Vrf.Core.DataTables
{
    internal class SensibleHeatCapacityU_250PE1E8xS_60PF1E5x4 : TableBase
    {
        /// <summary>
        /// All setup is done in the constructor, so every instance gets the same table.
        /// </summary>
        public SensibleHeatCapacityU_250PE1E8xS_60PF1E5x4()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each literal is cast because decimals such as 10.5 are double, and C# will not
            // convert double to float? implicitly; no cell here is null. For example, block 1 (key
            // 25), row keyed 19, column headed 35 is arr[1, 2, 3] = 9.4.
            float?[,,] arr =
            {
                //0
                {
                    {(float)  23,(float)  25,(float)  30,(float)  35,(float)  40, (float) 46, },
                    {(float) 16,(float)  10.5,(float) 10.5,(float) 10.2,(float) 10,(float) 8.3, },
                    {(float) 19,(float) 7.8,(float) 7.7,(float) 7.4,(float) 7.2,(float) 6 },
                    {(float) 22,(float) 5,(float) 4.9,(float) 4.8,(float) 4.5,(float) 3.3 }
                },
                //1
                {
                    {(float) 25,(float) 25,(float) 30,(float) 35,(float) 40, (float) 46, },
                    {(float) 16,(float) 12.7,(float) 12.7,(float) 12.3,(float) 11.8,(float) 8.6 },
                    {(float) 19,(float) 9.8,(float) 9.8,(float) 9.4,(float) 9.3,(float) 7.9 },
                    {(float) 22,(float) 7.1,(float) 6.9,(float) 6.8,(float) 6.5,(float) 5.2 }
                },
                //2
                {
                    {(float) 27,(float) 25,(float) 30,(float) 35,(float) 40, (float) 46, },
                    {(float) 16,(float) 13.6,(float) 13.6,(float) 13.1,(float) 12.2,(float) 8.9},
                    {(float) 19,(float) 12.1,(float) 12.1,(float) 11.6,(float) 11.5,(float) 9.5 },
                    {(float) 22,(float) 9.3,(float) 9.1,(float) 8.9,(float) 8.7,(float) 7.2 }
                },
                //3
                {
                    {(float) 29,(float) 25,(float) 30,(float) 35,(float) 40, (float) 46, },
                    {(float) 16,(float) 13.8,(float) 13.8,(float) 13.3,(float) 12.4,(float) 9 },
                    {(float) 19,(float) 14.1,(float) 14.1,(float) 13.6,(float) 13.2,(float) 9.7 },
                    {(float) 22,(float) 11.4,(float) 11.3,(float) 11,(float) 10.7,(float) 9.2 }
                },
                //4
                {
                    {(float) 32,(float) 25,(float) 30,(float) 35,(float) 40, (float) 46, },
                    {(float) 16,(float) 14,(float) 14,(float) 13.5,(float) 12.6,(float) 9.2 },
                    {(float) 19,(float) 14.3,(float) 14.3,(float) 13.8,(float) 13.4,(float) 9.8 },
                    {(float) 22, (float)11.5,(float) 11.5,(float) 11.1,(float) 10.9,(float) 9.3 }
                }
            };
            Data = arr;
        }
    }
}
