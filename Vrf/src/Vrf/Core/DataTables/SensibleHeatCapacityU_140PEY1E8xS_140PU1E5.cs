/*
 * Builds a second fixed TableBase lookup table with the same 5 by 4 by 6 layout and leading values
 * as the sibling table, but different entries; the constructor takes no input and sets the
 * inherited Comment and Data.
 */
namespace Vrf.Core.DataTables
{
    class SensibleHeatCapacityU_140PEY1E8xS_140PU1E5 : TableBase
    {
        public SensibleHeatCapacityU_140PEY1E8xS_140PU1E5()
            : base()
        {
            Comment = "FROM FILE SM830211-05_captables.pdf";
            // Each row keeps its leading value in column 0, so entries sit in columns 1 to 5:
            // val[0, 1, 1] is 10.2 and val[2, 3, 5] is 6.6; every element is non-null even though
            // the type is float?.
            float?[, ,] val = new float?[5, 4, 6] {
                { { 23, 25, 30, 35, 40, 43} ,   { 16,10.2f, 10.3f, 10.0f,  9.6f,  7.5f} ,   {19,  7.9f,  8.0f,  7.7f,  7.3f,  5.5f} , { 22, 5.7f,  5.6f,  5.4f,  5.0f,  3.7f }},
                { { 25, 25, 30, 35, 40, 43} ,   { 16,12.1f, 12.0f, 11.7f, 11.5f,  8.9f} ,   {19, 9.7f,  9.7f,  9.3f,  9.0f,  7.0f} ,   { 22, 7.4f,  7.3f,  7.1f,  6.8f,  5.1f }},
                { { 27, 25, 30, 35, 40, 43} ,   { 16,13.9f, 14.0f, 13.6f, 13.4f,  9.9f} ,   {19,11.5f, 11.6f, 11.2f, 10.9f,  8.5f} ,   { 22, 9.2f,  9.3f,  8.9f,  8.6f,  6.6f }},
                { { 29, 25, 30, 35, 40, 43} ,   { 16,15.3f, 15.3f, 14.7f, 13.7f, 10.0f} ,   {19,13.2f, 13.3f, 12.8f, 12.5f,  9.9f} ,   { 22,10.9f, 10.9f, 10.5f, 10.2f,  8.0f }},
                { { 32, 25, 30, 35, 40, 43} ,   { 16,15.5f, 15.5f, 14.9f, 13.9f, 10.2f} ,   {19,13.3f, 13.4f, 13.0f, 12.7f, 10.1f} ,   { 22,11.0f, 11.1f, 10.7f, 10.4f,  8.1f }},};
            Data = val;
        }
    }
}
