/*
 * Builds a fixed three-dimensional lookup table of nullable floats and hands it, with a
 * descriptive string, to the TableBase members the class inherits. All the work happens in the
 * parameterless constructor, which assigns Comment and then Data, so the table is complete as soon
 * as an instance exists and no later call is needed. The array holds 11 slabs of 13 rows by 8
 * columns. In each slab, row 0 and column 0 carry key values and the remaining 12 by 7 cells carry
 * the looked-up figures.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Being internal, this class can only be created and used from inside its own assembly. Any
    /// lookup over Data comes from TableBase, since the class declares no methods of its own.
    /// </summary>
    internal class OUCoolingCapacity20HP6N_H : TableBase
    {

        /// <summary>
        /// Each construction allocates a new array through the initializer, so separate instances
        /// never share one Data array. Nothing checks the shape, so code reading the table must
        /// rely on the 11 by 13 by 8 layout described below.
        /// </summary>
        public OUCoolingCapacity20HP6N_H()
        {
            // The verbatim @ string names a spreadsheet file and is stored as-is. No code here
            // reads Comment, so it has no effect on the numbers in Data.
            Comment = @"(EU)6N 2WAY capacity table high COP.xls";
            // Data[s, r, c] is laid out as follows. Data[s, 0, 0] is the slab key, running 30, 40,
            // … 130 for s = 0 to 10. Data[s, 0, 1..7] are the column keys 16 to 22. Data[s, 1..12,
            // 0] are the row keys -10, -5, 0, … 40, 43; the last step is 3 rather than 5. Every
            // cell is non-null. Decimal literals need the (float?) cast because they are double
            // and have no implicit conversion to float?, while integer literals like 18 convert
            // implicitly. Across slabs 0 to 7, most cells equal slab key × 0.03 × (column key −
            // 4). For example, slab 30 at column 16 gives 30 × 0.03 × 12 = 10.8, and slab 40 at
            // column 19 gives 40 × 0.03 × 15 = 18. Departures from that pattern begin in slab 90
            // at rows 40 and 43, and in slab 100 at row 43 column 22 the cell is 48.1 rather than
            // 54. From slab 110 on, the rows for 35 to 43 and the first few columns no longer
            // follow it: slab 130 holds 48.4 in all four of its first data columns.
            Data = new float?[,,] { 
    {
    /* 0, 0, */{ 30, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 0, 1, */{ -10, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 2, */{ -5, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 3, */{ 0, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 4, */{ 5, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 5, */{ 10, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 6, */{ 15, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 7, */{ 20, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 8, */{ 25, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 9, */{ 30, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 10, */{ 35, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 11, */{ 40, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    /* 0, 12, */{ 43, (float?)10.8, (float?)11.7, (float?)12.6, (float?)13.5, (float?)14.4, (float?)15.3, (float?)16.2 }, 
    },
    {
    /* 1, 0, */{ 40, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 1, 1, */{ -10, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 2, */{ -5, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 3, */{ 0, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 4, */{ 5, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 5, */{ 10, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 6, */{ 15, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 7, */{ 20, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 8, */{ 25, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 9, */{ 30, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 10, */{ 35, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 11, */{ 40, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    /* 1, 12, */{ 43, (float?)14.4, (float?)15.6, (float?)16.8, 18, (float?)19.2, (float?)20.4, (float?)21.6 }, 
    },
    {
    /* 2, 0, */{ 50, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 2, 1, */{ -10, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 2, */{ -5, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 3, */{ 0, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 4, */{ 5, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 5, */{ 10, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 6, */{ 15, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 7, */{ 20, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 8, */{ 25, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 9, */{ 30, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 10, */{ 35, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 11, */{ 40, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    /* 2, 12, */{ 43, 18, (float?)19.5, 21, (float?)22.5, 24, (float?)25.5, 27 }, 
    },
    {
    /* 3, 0, */{ 60, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 3, 1, */{ -10, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 2, */{ -5, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 3, */{ 0, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 4, */{ 5, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 5, */{ 10, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 6, */{ 15, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 7, */{ 20, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 8, */{ 25, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 9, */{ 30, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 10, */{ 35, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 11, */{ 40, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    /* 3, 12, */{ 43, (float?)21.6, (float?)23.4, (float?)25.2, 27, (float?)28.8, (float?)30.6, (float?)32.4 }, 
    },
    {
    /* 4, 0, */{ 70, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 4, 1, */{ -10, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 2, */{ -5, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 3, */{ 0, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 4, */{ 5, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 5, */{ 10, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 6, */{ 15, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 7, */{ 20, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 8, */{ 25, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 9, */{ 30, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 10, */{ 35, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 11, */{ 40, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    /* 4, 12, */{ 43, (float?)25.2, (float?)27.3, (float?)29.4, (float?)31.5, (float?)33.6, (float?)35.7, (float?)37.8 }, 
    },
    {
    /* 5, 0, */{ 80, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 5, 1, */{ -10, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 2, */{ -5, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 3, */{ 0, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 4, */{ 5, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 5, */{ 10, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 6, */{ 15, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 7, */{ 20, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 8, */{ 25, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 9, */{ 30, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 10, */{ 35, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 11, */{ 40, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    /* 5, 12, */{ 43, (float?)28.8, (float?)31.2, (float?)33.6, 36, (float?)38.4, (float?)40.8, (float?)43.2 }, 
    },
    {
    /* 6, 0, */{ 90, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 6, 1, */{ -10, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.6 }, 
    /* 6, 2, */{ -5, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.6 }, 
    /* 6, 3, */{ 0, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.6 }, 
    /* 6, 4, */{ 5, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.6 }, 
    /* 6, 5, */{ 10, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.6 }, 
    /* 6, 6, */{ 15, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.6 }, 
    /* 6, 7, */{ 20, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.6 }, 
    /* 6, 8, */{ 25, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.6 }, 
    /* 6, 9, */{ 30, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.6 }, 
    /* 6, 10, */{ 35, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.6 }, 
    /* 6, 11, */{ 40, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.9, (float?)48.3 }, 
    /* 6, 12, */{ 43, (float?)32.4, (float?)35.1, (float?)37.8, (float?)40.5, (float?)43.2, (float?)45.4, (float?)46.3 }, 
    },
    {
    /* 7, 0, */{ 100, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 7, 1, */{ -10, 36, 39, 42, 45, 48, 51, 54 }, 
    /* 7, 2, */{ -5, 36, 39, 42, 45, 48, 51, 54 }, 
    /* 7, 3, */{ 0, 36, 39, 42, 45, 48, 51, 54 }, 
    /* 7, 4, */{ 5, 36, 39, 42, 45, 48, 51, 54 }, 
    /* 7, 5, */{ 10, 36, 39, 42, 45, 48, 51, 54 }, 
    /* 7, 6, */{ 15, 36, 39, 42, 45, 48, 51, 54 }, 
    /* 7, 7, */{ 20, 36, 39, 42, 45, 48, 51, 54 }, 
    /* 7, 8, */{ 25, 36, 39, 42, 45, 48, 51, 54 }, 
    /* 7, 9, */{ 30, 36, 39, 42, 45, 48, 51, 54 }, 
    /* 7, 10, */{ 35, 36, 39, 42, 45, 48, 51, 54 }, 
    /* 7, 11, */{ 40, 36, 39, 42, 45, 48, (float?)49.3, (float?)50.3 }, 
    /* 7, 12, */{ 43, 36, 39, 42, 45, (float?)46.1, (float?)47.1, (float?)48.1 }, 
    },
    {
    /* 8, 0, */{ 110, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 8, 1, */{ -10, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)49.2, (float?)52.3, (float?)55.4 }, 
    /* 8, 2, */{ -5, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)49.2, (float?)52.3, (float?)55.4 }, 
    /* 8, 3, */{ 0, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)49.2, (float?)52.3, (float?)55.4 }, 
    /* 8, 4, */{ 5, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)49.2, (float?)52.3, (float?)55.4 }, 
    /* 8, 5, */{ 10, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)49.2, (float?)52.3, (float?)55.4 }, 
    /* 8, 6, */{ 15, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)49.2, (float?)52.3, (float?)55.4 }, 
    /* 8, 7, */{ 20, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)49.2, (float?)52.3, (float?)55.4 }, 
    /* 8, 8, */{ 25, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)49.2, (float?)52.3, (float?)55.4 }, 
    /* 8, 9, */{ 30, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)49.2, (float?)52.3, (float?)55.4 }, 
    /* 8, 10, */{ 35, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)49.2, (float?)52.3, (float?)54.6 }, 
    /* 8, 11, */{ 40, (float?)40.6, 44, (float?)46.1, (float?)46.1, (float?)48.7, (float?)49.7, (float?)50.7 }, 
    /* 8, 12, */{ 43, (float?)40.6, 44, (float?)45.6, (float?)45.6, (float?)46.5, (float?)47.5, (float?)48.5 }, 
    },
    {
    /* 9, 0, */{ 120, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 9, 1, */{ -10, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)50.4, (float?)53.6, (float?)56.7 }, 
    /* 9, 2, */{ -5, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)50.4, (float?)53.6, (float?)56.7 }, 
    /* 9, 3, */{ 0, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)50.4, (float?)53.6, (float?)56.7 }, 
    /* 9, 4, */{ 5, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)50.4, (float?)53.6, (float?)56.7 }, 
    /* 9, 5, */{ 10, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)50.4, (float?)53.6, (float?)56.7 }, 
    /* 9, 6, */{ 15, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)50.4, (float?)53.6, (float?)56.7 }, 
    /* 9, 7, */{ 20, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)50.4, (float?)53.6, (float?)56.7 }, 
    /* 9, 8, */{ 25, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)50.4, (float?)53.6, (float?)56.7 }, 
    /* 9, 9, */{ 30, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)50.4, (float?)53.6, (float?)56.7 }, 
    /* 9, 10, */{ 35, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)50.4, (float?)53.6, (float?)55.1 }, 
    /* 9, 11, */{ 40, (float?)45.4, (float?)47.3, (float?)47.3, (float?)47.3, (float?)49.1, (float?)50.1, (float?)51.1 }, 
    /* 9, 12, */{ 43, (float?)45.4, (float?)45.9, (float?)45.9, (float?)45.9, (float?)46.9, (float?)47.9, (float?)48.9 }, 
    },
    {
    /* 10, 0, */{ 130, 16, 17, 18, 19, 20, 21, 22 }, 
    /* 10, 1, */{ -10, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)51.6, (float?)54.8, (float?)58.1 }, 
    /* 10, 2, */{ -5, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)51.6, (float?)54.8, (float?)58.1 }, 
    /* 10, 3, */{ 0, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)51.6, (float?)54.8, (float?)58.1 }, 
    /* 10, 4, */{ 5, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)51.6, (float?)54.8, (float?)58.1 }, 
    /* 10, 5, */{ 10, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)51.6, (float?)54.8, (float?)58.1 }, 
    /* 10, 6, */{ 15, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)51.6, (float?)54.8, (float?)58.1 }, 
    /* 10, 7, */{ 20, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)51.6, (float?)54.8, (float?)58.1 }, 
    /* 10, 8, */{ 25, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)51.6, (float?)54.8, (float?)58.1 }, 
    /* 10, 9, */{ 30, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)51.6, (float?)54.8, (float?)58.1 }, 
    /* 10, 10, */{ 35, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)51.6, (float?)54.5, (float?)55.6 }, 
    /* 10, 11, */{ 40, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4, (float?)49.5, (float?)50.5, (float?)51.6 }, 
    /* 10, 12, */{ 43, (float?)46.3, (float?)46.3, (float?)46.3, (float?)46.3, (float?)47.3, (float?)48.3, (float?)49.3 }, 
    },
            };
        }

    }
}
