
/*
 * Builds a second fixed lookup table for TableBase, shaped like the other cooling power table: a 5
 * by 4 by 6 nullable float array with a source note. Its values match that table entry for entry,
 * so an edit meant for both tables must be made in each file.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Power consumption, U125PEY1E5 + 8xS + 60xPf1E5x2 Cooling mode
    /// </summary>
    internal class CoolingPowerConsumptionU_125PEY1E5_8xS_60PF1E5x2 : TableBase
    {
        public CoolingPowerConsumptionU_125PEY1E5_8xS_60PF1E5x2()
        {
            Comment = @"FROM FILE SM830211-05_captables.pdf";
            // Slices lead with 23, 25, 27, 29 and 32, and rows with 16, 19 and 22. The first row
            // of every slice then lists 25, 30, 35, 40, 43. The remaining cells run from 1.66 to
            // 5.20, and in each row the last column holds the smallest value.
            float?[,,] data = new float?[5, 4, 6]
            {
                {
                    { 23.0F ,25.0F,30.0F,35.0F,40.0F,43.0F },
                    { 16.0F ,4.02F,4.33F,4.64F,4.41F,1.66F },
                    { 19.0F ,4.19F,4.51F,4.84F,4.6F,1.73F },
                    { 22.0F ,4.33F,4.67F,5.0F,4.75F,1.79F }
                },
                {
                    { 25.0F ,25.0F,30.0F,35.0F,40.0F,43.0F },
                    { 16.0F ,4.08F,4.4F,4.72F,4.48F,1.68F },
                    { 19.0F ,4.26F,4.59F,4.92F,4.67F,1.76F },
                    { 22.0F ,4.41F,4.75F,5.09F,4.84F,1.82F }
                },
                {
                    { 27.0F ,25.0F,30.0F,35.0F,40.0F,43.0F },
                    { 16.0F ,4.15F,4.47F,4.79F,4.55F,1.71F },
                    { 19.0F ,4.33F,4.66F,5.0F,4.75F,1.79F },
                    { 22.0F ,4.48F,4.83F,5.17F,4.92F,1.85F }
                },
                {
                    { 29.0F ,25.0F,30.0F,35.0F,40.0F,43.0F },
                    { 16.0F ,4.16F,4.48F,4.81F,4.57F,1.72F },
                    { 19.0F ,4.34F,4.68F,5.01F,4.76F,1.79F },
                    { 22.0F ,4.49F,4.84F,5.19F,4.93F,1.85F }
                },
                {
                    { 32.0F ,25.0F,30.0F,35.0F,40.0F,43.0F },
                    { 16.0F ,4.17F,4.49F,4.82F,4.58F,1.72F },
                    { 19.0F ,4.35F,4.69F,5.02F,4.77F,1.79F },
                    { 22.0F ,4.50F,4.85F,5.20F,4.94F,1.86F }
                }
            };
            // Data receives this array itself; no copy is made here. All 120 cells are non-null,
            // even though the element type allows null.
            Data = data;
        }
    }
}
