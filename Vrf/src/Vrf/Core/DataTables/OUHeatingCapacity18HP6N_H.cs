
/*
 * Builds one constant lookup grid of 11 slices, each 14 rows by 8 columns, and stores it with a
 * text label on members inherited from TableBase. In every slice the first row holds column keys,
 * the first column holds row keys, the corner cell holds the slice key, and the remaining 13 by 7
 * cells hold values. The constructor does all the work in one pass and nothing here reads the grid
 * again, so any search or interpolation over it happens outside this class. No other state is
 * kept.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Adds no members of its own and only fills the inherited Data and Comment in its constructor;
    /// being internal, it can be created only from inside its own assembly. Any edit should keep
    /// the key order. Slice keys rise from 30 to 130 in steps of 10. The column keys 15, 17, 19,
    /// 20, 21, 23, 25 repeat in row 0 of every slice. The row keys -25, -20, -15, -10, -5, -2.5, 0,
    /// 2, 5, 6, 7.5, 10, 15 repeat in column 0 of every slice.
    /// </summary>
    internal class OUHeatingCapacity18HP6N_H : TableBase
    {
        /// <summary>
        /// Each call allocates a fresh array of 11 × 14 × 8 = 1232 nullable cells, so two instances
        /// never share one grid, and a change made through one object's Data does not appear in
        /// another. Every cell below is filled and none is null, even though the element type
        /// allows it. Along each row the values fall or stay level as the column key rises, for
        /// example from 32 down to 22 in the slice keyed 60. From the slice keyed 80 upward, values
        /// climb with the row key and then level off; slice 80 stays at 42.7 from row key -10 on.
        /// </summary>
        public OUHeatingCapacity18HP6N_H()
        {
            // Sets the inherited Comment to a fixed text label. The label is kept apart from the
            // numbers, so changing it leaves every cell of Data as it is.
            Comment = "(EU)6N 2WAY capacity table high COP.xls";
            // Indexing is Data[slice, row, column], and the sizes 11, 14 and 8 must match the
            // nested braces exactly or the code will not compile. For example, Data[3, 0, 0] is
            // the slice key 60, Data[3, 0, 1] is the column key 15, Data[3, 1, 0] is the row key
            // -25, and Data[3, 1, 1] is their value 32. Each literal is cast because a decimal
            // literal such as 13.5 is a double and has no implicit conversion to float?. In slices
            // 30 to 70 every row within a slice is identical, and column 1 grows roughly in
            // proportion to the slice key: 16, 21.3, 26.7, 32, 37.4.
            this.Data = new float?[11, 14, 8] 
            { 
                { { 
                        (float?)30, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)-20, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)-15, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)-10, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)-5, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)-2.5, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)0, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)2, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)5, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)6, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)7.5, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)10, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 }, 
                        {  (float?)15, (float?)16, (float?)15, (float?)14, (float?)13.5, (float?)13, (float?)12, (float?)11 } }, 
                { { 
                        (float?)40, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)-20, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)-15, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)-10, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)-5, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)-2.5, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)0, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)2, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)5, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)6, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)7.5, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)10, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 }, 
                        {  (float?)15, (float?)21.3, (float?)20, (float?)18.7, (float?)18, (float?)17.3, (float?)16, (float?)14.7 } }, 
                { { 
                        (float?)50, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)-20, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)-15, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)-10, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)-5, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)-2.5, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)0, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)2, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)5, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)6, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)7.5, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)10, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 }, 
                        {  (float?)15, (float?)26.7, (float?)25, (float?)23.4, (float?)22.5, (float?)21.6, (float?)20, (float?)18.3 } }, 
                { { 
                        (float?)60, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)-20, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)-15, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)-10, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)-5, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)-2.5, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)0, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)2, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)5, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)6, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)7.5, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)10, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 }, 
                        {  (float?)15, (float?)32, (float?)30, (float?)28, (float?)27, (float?)26, (float?)24, (float?)22 } }, 
                { { 
                        (float?)70, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)-20, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)-15, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)-10, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)-5, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)-2.5, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)0, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)2, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)5, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)6, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)7.5, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)10, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 }, 
                        {  (float?)15, (float?)37.4, (float?)35, (float?)32.7, (float?)31.5, (float?)30.3, (float?)28, (float?)25.7 } }, 
                { { 
                        (float?)80, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)36.1, (float?)34.1, (float?)32, (float?)31, (float?)29.9, (float?)27.8, (float?)25.7 }, 
                        {  (float?)-20, (float?)38.1, (float?)36, (float?)33.8, (float?)32.7, (float?)31.6, (float?)29.4, (float?)27.1 }, 
                        {  (float?)-15, (float?)40.5, (float?)38.3, (float?)36, (float?)34.8, (float?)33.7, (float?)31.3, (float?)28.9 }, 
                        {  (float?)-10, (float?)42.7, (float?)40, (float?)37.4, (float?)36, (float?)34.7, (float?)32, (float?)29.3 }, 
                        {  (float?)-5, (float?)42.7, (float?)40, (float?)37.4, (float?)36, (float?)34.7, (float?)32, (float?)29.3 }, 
                        {  (float?)-2.5, (float?)42.7, (float?)40, (float?)37.4, (float?)36, (float?)34.7, (float?)32, (float?)29.3 }, 
                        {  (float?)0, (float?)42.7, (float?)40, (float?)37.4, (float?)36, (float?)34.7, (float?)32, (float?)29.3 }, 
                        {  (float?)2, (float?)42.7, (float?)40, (float?)37.4, (float?)36, (float?)34.7, (float?)32, (float?)29.3 }, 
                        {  (float?)5, (float?)42.7, (float?)40, (float?)37.4, (float?)36, (float?)34.7, (float?)32, (float?)29.3 }, 
                        {  (float?)6, (float?)42.7, (float?)40, (float?)37.4, (float?)36, (float?)34.7, (float?)32, (float?)29.3 }, 
                        {  (float?)7.5, (float?)42.7, (float?)40, (float?)37.4, (float?)36, (float?)34.7, (float?)32, (float?)29.3 }, 
                        {  (float?)10, (float?)42.7, (float?)40, (float?)37.4, (float?)36, (float?)34.7, (float?)32, (float?)29.3 }, 
                        {  (float?)15, (float?)42.7, (float?)40, (float?)37.4, (float?)36, (float?)34.7, (float?)32, (float?)29.3 } }, 
                { { 
                        (float?)90, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)35.3, (float?)33.3, (float?)31.3, (float?)30.3, (float?)29.3, (float?)27.3, (float?)25.2 }, 
                        {  (float?)-20, (float?)37.2, (float?)35.1, (float?)33.1, (float?)32, (float?)31, (float?)28.8, (float?)26.6 }, 
                        {  (float?)-15, (float?)39.5, (float?)37.4, (float?)35.1, (float?)34.1, (float?)32.9, (float?)30.6, (float?)28.4 }, 
                        {  (float?)-10, (float?)42.3, (float?)40.1, (float?)37.8, (float?)36.6, (float?)35.4, (float?)32.9, (float?)30.5 }, 
                        {  (float?)-5, (float?)46, (float?)43.6, (float?)41.1, (float?)39.8, (float?)38.5, (float?)36, (float?)33 }, 
                        {  (float?)-2.5, (float?)48, (float?)45, (float?)42, (float?)40.5, (float?)39, (float?)36, (float?)33 }, 
                        {  (float?)0, (float?)48, (float?)45, (float?)42, (float?)40.5, (float?)39, (float?)36, (float?)33 }, 
                        {  (float?)2, (float?)48, (float?)45, (float?)42, (float?)40.5, (float?)39, (float?)36, (float?)33 }, 
                        {  (float?)5, (float?)48, (float?)45, (float?)42, (float?)40.5, (float?)39, (float?)36, (float?)33 }, 
                        {  (float?)6, (float?)48, (float?)45, (float?)42, (float?)40.5, (float?)39, (float?)36, (float?)33 }, 
                        {  (float?)7.5, (float?)48, (float?)45, (float?)42, (float?)40.5, (float?)39, (float?)36, (float?)33 }, 
                        {  (float?)10, (float?)48, (float?)45, (float?)42, (float?)40.5, (float?)39, (float?)36, (float?)33 }, 
                        {  (float?)15, (float?)48, (float?)45, (float?)42, (float?)40.5, (float?)39, (float?)36, (float?)33 } }, 
                { { 
                        (float?)100, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)34.8, (float?)32.9, (float?)30.9, (float?)30, (float?)28.9, (float?)27, (float?)24.9 }, 
                        {  (float?)-20, (float?)36.7, (float?)34.7, (float?)32.6, (float?)31.6, (float?)30.6, (float?)28.5, (float?)26.3 }, 
                        {  (float?)-15, (float?)38.9, (float?)36.8, (float?)34.7, (float?)33.6, (float?)32.5, (float?)30.3, (float?)28.1 }, 
                        {  (float?)-10, (float?)41.7, (float?)39.5, (float?)37.3, (float?)36.1, (float?)35, (float?)32.6, (float?)30.2 }, 
                        {  (float?)-5, (float?)45.3, (float?)43, (float?)40.6, (float?)39.4, (float?)38.1, (float?)35.6, (float?)33 }, 
                        {  (float?)-2.5, (float?)47.6, (float?)45.1, (float?)42.7, (float?)41.4, (float?)40.1, (float?)37.5, (float?)34.8 }, 
                        {  (float?)0, (float?)49.7, (float?)47.7, (float?)45.2, (float?)43.8, (float?)42.5, (float?)39.8, (float?)36.7 }, 
                        {  (float?)2, (float?)51.5, (float?)50, (float?)46.7, (float?)45, (float?)43.3, (float?)40, (float?)36.7 }, 
                        {  (float?)5, (float?)53.3, (float?)50, (float?)46.7, (float?)45, (float?)43.3, (float?)40, (float?)36.7 }, 
                        {  (float?)6, (float?)53.3, (float?)50, (float?)46.7, (float?)45, (float?)43.3, (float?)40, (float?)36.7 }, 
                        {  (float?)7.5, (float?)53.3, (float?)50, (float?)46.7, (float?)45, (float?)43.3, (float?)40, (float?)36.7 }, 
                        {  (float?)10, (float?)53.3, (float?)50, (float?)46.7, (float?)45, (float?)43.3, (float?)40, (float?)36.7 }, 
                        {  (float?)15, (float?)53.3, (float?)50, (float?)46.7, (float?)45, (float?)43.3, (float?)40, (float?)36.7 } }, 
                { { 
                        (float?)110, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)34.7, (float?)32.8, (float?)30.9, (float?)29.9, (float?)29.9, (float?)29.6, (float?)27.4 }, 
                        {  (float?)-20, (float?)36.5, (float?)34.6, (float?)32.6, (float?)31.5, (float?)31.5, (float?)31.3, (float?)28.9 }, 
                        {  (float?)-15, (float?)38.8, (float?)36.7, (float?)34.6, (float?)33.5, (float?)33.5, (float?)33.3, (float?)30.8 }, 
                        {  (float?)-10, (float?)41.6, (float?)39.4, (float?)37.2, (float?)36, (float?)36, (float?)35.8, (float?)33.2 }, 
                        {  (float?)-5, (float?)45.2, (float?)42.9, (float?)40.5, (float?)39.3, (float?)39.3, (float?)39.1, (float?)36.3 }, 
                        {  (float?)-2.5, (float?)47.5, (float?)45, (float?)42.6, (float?)41.3, (float?)41.3, (float?)41.2, (float?)38.3 }, 
                        {  (float?)0, (float?)49.5, (float?)47.7, (float?)45.1, (float?)43.8, (float?)43.8, (float?)43.7, (float?)40.7 }, 
                        {  (float?)2, (float?)51.3, (float?)50.2, (float?)47.6, (float?)46.1, (float?)46.1, (float?)45.1, (float?)41.4 }, 
                        {  (float?)5, (float?)53.9, (float?)51.3, (float?)47.8, (float?)46.1, (float?)46.1, (float?)45.1, (float?)41.4 }, 
                        {  (float?)6, (float?)54.7, (float?)51.3, (float?)47.8, (float?)46.1, (float?)46.1, (float?)45.1, (float?)41.4 }, 
                        {  (float?)7.5, (float?)54.7, (float?)51.3, (float?)47.8, (float?)46.1, (float?)46.1, (float?)45.1, (float?)41.4 }, 
                        {  (float?)10, (float?)54.7, (float?)51.3, (float?)47.8, (float?)46.1, (float?)46.1, (float?)45.1, (float?)41.4 }, 
                        {  (float?)15, (float?)54.7, (float?)51.3, (float?)47.8, (float?)46.1, (float?)46.1, (float?)45.1, (float?)41.4 } }, 
                { { 
                        (float?)120, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)34.6, (float?)32.7, (float?)30.8, (float?)29.8, (float?)29.8, (float?)29.8, (float?)29.8 }, 
                        {  (float?)-20, (float?)36.5, (float?)34.5, (float?)32.5, (float?)31.5, (float?)31.5, (float?)31.5, (float?)31.5 }, 
                        {  (float?)-15, (float?)38.7, (float?)36.6, (float?)34.5, (float?)33.5, (float?)33.5, (float?)33.5, (float?)33.5 }, 
                        {  (float?)-10, (float?)41.5, (float?)39.3, (float?)37.1, (float?)36, (float?)36, (float?)36, (float?)36 }, 
                        {  (float?)-5, (float?)45.1, (float?)42.8, (float?)40.5, (float?)39.2, (float?)39.2, (float?)39.2, (float?)39.2 }, 
                        {  (float?)-2.5, (float?)47.4, (float?)45, (float?)42.5, (float?)41.3, (float?)41.3, (float?)41.3, (float?)41.3 }, 
                        {  (float?)0, (float?)49.3, (float?)47.6, (float?)45, (float?)43.7, (float?)43.7, (float?)43.7, (float?)43.7 }, 
                        {  (float?)2, (float?)51, (float?)50.1, (float?)47.5, (float?)46.2, (float?)46.2, (float?)46.2, (float?)46.2 }, 
                        {  (float?)5, (float?)53.9, (float?)52.5, (float?)49, (float?)47.3, (float?)47.3, (float?)47.3, (float?)46.2 }, 
                        {  (float?)6, (float?)54.8, (float?)52.5, (float?)49, (float?)47.3, (float?)47.3, (float?)47.3, (float?)46.2 }, 
                        {  (float?)7.5, (float?)56, (float?)52.5, (float?)49, (float?)47.3, (float?)47.3, (float?)47.3, (float?)46.2 }, 
                        {  (float?)10, (float?)56, (float?)52.5, (float?)49, (float?)47.3, (float?)47.3, (float?)47.3, (float?)46.2 }, 
                        {  (float?)15, (float?)56, (float?)52.5, (float?)49, (float?)47.3, (float?)47.3, (float?)47.3, (float?)46.2 } }, 
                { { 
                        (float?)130, (float?)15, (float?)17, (float?)19, (float?)20, (float?)21, (float?)23, (float?)25 }, 
                        {  (float?)-25, (float?)34.5, (float?)32.6, (float?)30.7, (float?)29.7, (float?)29.7, (float?)29.7, (float?)29.7 }, 
                        {  (float?)-20, (float?)36.4, (float?)34.4, (float?)32.4, (float?)31.4, (float?)31.4, (float?)31.4, (float?)31.4 }, 
                        {  (float?)-15, (float?)38.6, (float?)36.5, (float?)34.5, (float?)33.4, (float?)33.4, (float?)33.4, (float?)33.4 }, 
                        {  (float?)-10, (float?)41.4, (float?)39.2, (float?)37, (float?)35.9, (float?)35.9, (float?)35.9, (float?)35.9 }, 
                        {  (float?)-5, (float?)45, (float?)42.8, (float?)40.4, (float?)39.2, (float?)39.2, (float?)39.2, (float?)39.2 }, 
                        {  (float?)-2.5, (float?)47.2, (float?)44.9, (float?)42.5, (float?)41.2, (float?)41.2, (float?)41.2, (float?)41.2 }, 
                        {  (float?)0, (float?)49.1, (float?)47.5, (float?)45, (float?)43.7, (float?)43.7, (float?)43.7, (float?)43.7 }, 
                        {  (float?)2, (float?)50.8, (float?)50, (float?)47.5, (float?)46.2, (float?)46.2, (float?)46.2, (float?)46.2 }, 
                        {  (float?)5, (float?)53.9, (float?)52.9, (float?)50.2, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4 }, 
                        {  (float?)6, (float?)54.8, (float?)53.7, (float?)50.2, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4 }, 
                        {  (float?)7.5, (float?)56.3, (float?)53.7, (float?)50.2, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4 }, 
                        {  (float?)10, (float?)57.3, (float?)53.7, (float?)50.2, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4 }, 
                        {  (float?)15, (float?)57.3, (float?)53.7, (float?)50.2, (float?)48.4, (float?)48.4, (float?)48.4, (float?)48.4 } } 
            };
        }
    }
}
