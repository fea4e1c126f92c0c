/*
 * Builds a fixed three-level grid of numbers and passes it to the inherited Data member, along
 * with a label string in the inherited Comment member. All of the work happens in the one
 * constructor. It sets Comment, allocates a 12 by 14 by 8 array of nullable floats, assigns every
 * cell by literal index and only then stores the array. Each of the 12 blocks uses its row 0 and
 * column 0 as headings: the block key sits in cell [b,0,0], seven column headings fill the rest of
 * row 0, and thirteen row headings run down column 0. Nothing else is shared, and no call order is
 * needed beyond construction.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Declares no fields or methods of its own, so all behaviour apart from filling the grid comes
    /// from TableBase. Because it is internal, it can only be created from inside the same
    /// assembly. Each new instance builds its own fresh array, so two instances never share the
    /// object created here.
    /// </summary>
    internal class OUHeatingCapacity12HPMF2 : TableBase
    {
        /// <summary>
        /// Takes no arguments and reads no outside state, so every instance ends up with identical
        /// values. Nothing here depends on input. The only way it could throw is if an edited
        /// literal index fell outside the declared bounds, which raises IndexOutOfRangeException as
        /// soon as the constructor runs.
        /// </summary>
        public OUHeatingCapacity12HPMF2()
        {
            // Stores a fixed label string. Nothing in this constructor reads it back, and the grid
            // values do not depend on it.
            Comment = "TD831170_3way6NMF2_captable_stand.pdf";
            // The bounds give 12 blocks, 14 rows (one heading row plus 13 data rows) and 8 columns
            // (one heading column plus 7 data columns). The element type is nullable, so an
            // unassigned cell would stay null, but the statements below set all 12 x 14 x 8 = 1344
            // cells, so no null remains. Adding a row or column means widening these bounds and
            // writing the extra cells, or the new cells stay null.
            float?[,,] newData = new float?[12, 14, 8];

            // Block 0 heading row: cell [0,0,0] holds the block key 20, and cells [0,0,1] to
            // [0,0,7] hold the column headings 15, 18, 20, 22, 24, 27 and 30. Integer literals
            // such as 18 convert implicitly to float?, so mixing 18 and 15.0f makes no difference
            // to what is stored. Every later block repeats exactly these seven column headings;
            // only the key in column 0 changes.
            newData[0, 0, 0] = 20; newData[0, 0, 1] = 15.0f; newData[0, 0, 2] = 18; newData[0, 0, 3] = 20; newData[0, 0, 4] = 22; newData[0, 0, 5] = 24; newData[0, 0, 6] = 27; newData[0, 0, 7] = 30;
            // First data row of block 0: column 0 holds the row heading -20, and columns 1 to 7
            // hold the values under headings 15 to 30. The values fall as the column heading
            // rises, here from 8.9 under 15 to 4.7 under 30.
            newData[0, 1, 0] = -20; newData[0, 1, 1] = 8.9f; newData[0, 1, 2] = 8.1f; newData[0, 1, 3] = 7.5f; newData[0, 1, 4] = 6.9f; newData[0, 1, 5] = 6.4f; newData[0, 1, 6] = 5.6f; newData[0, 1, 7] = 4.7f;
            // In block 0 every data row repeats the same seven values, 8.9 down to 4.7. Within
            // this block the row heading therefore makes no difference to the stored numbers; only
            // the column does.
            newData[0, 2, 0] = -15; newData[0, 2, 1] = 8.9f; newData[0, 2, 2] = 8.1f; newData[0, 2, 3] = 7.5f; newData[0, 2, 4] = 6.9f; newData[0, 2, 5] = 6.4f; newData[0, 2, 6] = 5.6f; newData[0, 2, 7] = 4.7f;
            newData[0, 3, 0] = -10; newData[0, 3, 1] = 8.9f; newData[0, 3, 2] = 8.1f; newData[0, 3, 3] = 7.5f; newData[0, 3, 4] = 6.9f; newData[0, 3, 5] = 6.4f; newData[0, 3, 6] = 5.6f; newData[0, 3, 7] = 4.7f;
            newData[0, 4, 0] = -5; newData[0, 4, 1] = 8.9f; newData[0, 4, 2] = 8.1f; newData[0, 4, 3] = 7.5f; newData[0, 4, 4] = 6.9f; newData[0, 4, 5] = 6.4f; newData[0, 4, 6] = 5.6f; newData[0, 4, 7] = 4.7f;
            // Row headings need not be whole numbers: -2.5f sits between -5 and 0. The full
            // heading sequence down column 0 is -20, -15, -10, -5, -2.5, 0, 2, 5, 6, 7.5, 10, 15,
            // 18. It ascends with uneven gaps, and every block uses exactly this sequence.
            newData[0, 5, 0] = -2.5f; newData[0, 5, 1] = 8.9f; newData[0, 5, 2] = 8.1f; newData[0, 5, 3] = 7.5f; newData[0, 5, 4] = 6.9f; newData[0, 5, 5] = 6.4f; newData[0, 5, 6] = 5.6f; newData[0, 5, 7] = 4.7f;
            newData[0, 6, 0] = 0; newData[0, 6, 1] = 8.9f; newData[0, 6, 2] = 8.1f; newData[0, 6, 3] = 7.5f; newData[0, 6, 4] = 6.9f; newData[0, 6, 5] = 6.4f; newData[0, 6, 6] = 5.6f; newData[0, 6, 7] = 4.7f;
            // 2f stores the same value an integer literal 2 would give. The suffix only makes the
            // literal a float before the implicit conversion to float?.
            newData[0, 7, 0] = 2f; newData[0, 7, 1] = 8.9f; newData[0, 7, 2] = 8.1f; newData[0, 7, 3] = 7.5f; newData[0, 7, 4] = 6.9f; newData[0, 7, 5] = 6.4f; newData[0, 7, 6] = 5.6f; newData[0, 7, 7] = 4.7f;
            newData[0, 8, 0] = 5; newData[0, 8, 1] = 8.9f; newData[0, 8, 2] = 8.1f; newData[0, 8, 3] = 7.5f; newData[0, 8, 4] = 6.9f; newData[0, 8, 5] = 6.4f; newData[0, 8, 6] = 5.6f; newData[0, 8, 7] = 4.7f;
            newData[0, 9, 0] = 6; newData[0, 9, 1] = 8.9f; newData[0, 9, 2] = 8.1f; newData[0, 9, 3] = 7.5f; newData[0, 9, 4] = 6.9f; newData[0, 9, 5] = 6.4f; newData[0, 9, 6] = 5.6f; newData[0, 9, 7] = 4.7f;
            newData[0, 10, 0] = 7.5f; newData[0, 10, 1] = 8.9f; newData[0, 10, 2] = 8.1f; newData[0, 10, 3] = 7.5f; newData[0, 10, 4] = 6.9f; newData[0, 10, 5] = 6.4f; newData[0, 10, 6] = 5.6f; newData[0, 10, 7] = 4.7f;
            newData[0, 11, 0] = 10; newData[0, 11, 1] = 8.9f; newData[0, 11, 2] = 8.1f; newData[0, 11, 3] = 7.5f; newData[0, 11, 4] = 6.9f; newData[0, 11, 5] = 6.4f; newData[0, 11, 6] = 5.6f; newData[0, 11, 7] = 4.7f;
            newData[0, 12, 0] = 15; newData[0, 12, 1] = 8.9f; newData[0, 12, 2] = 8.1f; newData[0, 12, 3] = 7.5f; newData[0, 12, 4] = 6.9f; newData[0, 12, 5] = 6.4f; newData[0, 12, 6] = 5.6f; newData[0, 12, 7] = 4.7f;
            // Row heading 18 is the last of the thirteen. Block 0 ends here, and block 1 begins on
            // the next statement at index [1,0,0].
            newData[0, 13, 0] = 18; newData[0, 13, 1] = 8.9f; newData[0, 13, 2] = 8.1f; newData[0, 13, 3] = 7.5f; newData[0, 13, 4] = 6.9f; newData[0, 13, 5] = 6.4f; newData[0, 13, 6] = 5.6f; newData[0, 13, 7] = 4.7f;
            // Block 1 starts with key 30 and the same column headings. Its values are about 1.5
            // times those of block 0, matching the key ratio 30/20. For example, 8.9 x 1.5 =
            // 13.35, which is stored as 13.4 under heading 15.
            newData[1, 0, 0] = 30; newData[1, 0, 1] = 15.0f; newData[1, 0, 2] = 18; newData[1, 0, 3] = 20; newData[1, 0, 4] = 22; newData[1, 0, 5] = 24; newData[1, 0, 6] = 27; newData[1, 0, 7] = 30;
            // As in block 0, all thirteen rows of block 1 carry identical values, falling from
            // 13.4 to 7.1 across the columns.
            newData[1, 1, 0] = -20; newData[1, 1, 1] = 13.4f; newData[1, 1, 2] = 12.1f; newData[1, 1, 3] = 11.3f; newData[1, 1, 4] = 10.4f; newData[1, 1, 5] = 9.6f; newData[1, 1, 6] = 8.3f; newData[1, 1, 7] = 7.1f;
            newData[1, 2, 0] = -15; newData[1, 2, 1] = 13.4f; newData[1, 2, 2] = 12.1f; newData[1, 2, 3] = 11.3f; newData[1, 2, 4] = 10.4f; newData[1, 2, 5] = 9.6f; newData[1, 2, 6] = 8.3f; newData[1, 2, 7] = 7.1f;
            newData[1, 3, 0] = -10; newData[1, 3, 1] = 13.4f; newData[1, 3, 2] = 12.1f; newData[1, 3, 3] = 11.3f; newData[1, 3, 4] = 10.4f; newData[1, 3, 5] = 9.6f; newData[1, 3, 6] = 8.3f; newData[1, 3, 7] = 7.1f;
            newData[1, 4, 0] = -5; newData[1, 4, 1] = 13.4f; newData[1, 4, 2] = 12.1f; newData[1, 4, 3] = 11.3f; newData[1, 4, 4] = 10.4f; newData[1, 4, 5] = 9.6f; newData[1, 4, 6] = 8.3f; newData[1, 4, 7] = 7.1f;
            newData[1, 5, 0] = -2.5f; newData[1, 5, 1] = 13.4f; newData[1, 5, 2] = 12.1f; newData[1, 5, 3] = 11.3f; newData[1, 5, 4] = 10.4f; newData[1, 5, 5] = 9.6f; newData[1, 5, 6] = 8.3f; newData[1, 5, 7] = 7.1f;
            newData[1, 6, 0] = 0; newData[1, 6, 1] = 13.4f; newData[1, 6, 2] = 12.1f; newData[1, 6, 3] = 11.3f; newData[1, 6, 4] = 10.4f; newData[1, 6, 5] = 9.6f; newData[1, 6, 6] = 8.3f; newData[1, 6, 7] = 7.1f;
            newData[1, 7, 0] = 2f; newData[1, 7, 1] = 13.4f; newData[1, 7, 2] = 12.1f; newData[1, 7, 3] = 11.3f; newData[1, 7, 4] = 10.4f; newData[1, 7, 5] = 9.6f; newData[1, 7, 6] = 8.3f; newData[1, 7, 7] = 7.1f;
            newData[1, 8, 0] = 5; newData[1, 8, 1] = 13.4f; newData[1, 8, 2] = 12.1f; newData[1, 8, 3] = 11.3f; newData[1, 8, 4] = 10.4f; newData[1, 8, 5] = 9.6f; newData[1, 8, 6] = 8.3f; newData[1, 8, 7] = 7.1f;
            newData[1, 9, 0] = 6; newData[1, 9, 1] = 13.4f; newData[1, 9, 2] = 12.1f; newData[1, 9, 3] = 11.3f; newData[1, 9, 4] = 10.4f; newData[1, 9, 5] = 9.6f; newData[1, 9, 6] = 8.3f; newData[1, 9, 7] = 7.1f;
            newData[1, 10, 0] = 7.5f; newData[1, 10, 1] = 13.4f; newData[1, 10, 2] = 12.1f; newData[1, 10, 3] = 11.3f; newData[1, 10, 4] = 10.4f; newData[1, 10, 5] = 9.6f; newData[1, 10, 6] = 8.3f; newData[1, 10, 7] = 7.1f;
            newData[1, 11, 0] = 10; newData[1, 11, 1] = 13.4f; newData[1, 11, 2] = 12.1f; newData[1, 11, 3] = 11.3f; newData[1, 11, 4] = 10.4f; newData[1, 11, 5] = 9.6f; newData[1, 11, 6] = 8.3f; newData[1, 11, 7] = 7.1f;
            newData[1, 12, 0] = 15; newData[1, 12, 1] = 13.4f; newData[1, 12, 2] = 12.1f; newData[1, 12, 3] = 11.3f; newData[1, 12, 4] = 10.4f; newData[1, 12, 5] = 9.6f; newData[1, 12, 6] = 8.3f; newData[1, 12, 7] = 7.1f;
            newData[1, 13, 0] = 18; newData[1, 13, 1] = 13.4f; newData[1, 13, 2] = 12.1f; newData[1, 13, 3] = 11.3f; newData[1, 13, 4] = 10.4f; newData[1, 13, 5] = 9.6f; newData[1, 13, 6] = 8.3f; newData[1, 13, 7] = 7.1f;
            // Block 2, key 40. Dividing the column-1 value by the key gives nearly the same ratio
            // in blocks 0 to 5: 8.9/20 = 0.445, 13.4/30 is about 0.447, 17.8/40 = 0.445, 22.2/50 =
            // 0.444, 26.7/60 = 0.445 and 31.1/70 is about 0.444.
            newData[2, 0, 0] = 40; newData[2, 0, 1] = 15.0f; newData[2, 0, 2] = 18; newData[2, 0, 3] = 20; newData[2, 0, 4] = 22; newData[2, 0, 5] = 24; newData[2, 0, 6] = 27; newData[2, 0, 7] = 30;
            newData[2, 1, 0] = -20; newData[2, 1, 1] = 17.8f; newData[2, 1, 2] = 16.1f; newData[2, 1, 3] = 15.0f; newData[2, 1, 4] = 13.9f; newData[2, 1, 5] = 12.8f; newData[2, 1, 6] = 11.1f; newData[2, 1, 7] = 9.5f;
            newData[2, 2, 0] = -15; newData[2, 2, 1] = 17.8f; newData[2, 2, 2] = 16.1f; newData[2, 2, 3] = 15.0f; newData[2, 2, 4] = 13.9f; newData[2, 2, 5] = 12.8f; newData[2, 2, 6] = 11.1f; newData[2, 2, 7] = 9.5f;
            newData[2, 3, 0] = -10; newData[2, 3, 1] = 17.8f; newData[2, 3, 2] = 16.1f; newData[2, 3, 3] = 15.0f; newData[2, 3, 4] = 13.9f; newData[2, 3, 5] = 12.8f; newData[2, 3, 6] = 11.1f; newData[2, 3, 7] = 9.5f;
            newData[2, 4, 0] = -5; newData[2, 4, 1] = 17.8f; newData[2, 4, 2] = 16.1f; newData[2, 4, 3] = 15.0f; newData[2, 4, 4] = 13.9f; newData[2, 4, 5] = 12.8f; newData[2, 4, 6] = 11.1f; newData[2, 4, 7] = 9.5f;
            newData[2, 5, 0] = -2.5f; newData[2, 5, 1] = 17.8f; newData[2, 5, 2] = 16.1f; newData[2, 5, 3] = 15.0f; newData[2, 5, 4] = 13.9f; newData[2, 5, 5] = 12.8f; newData[2, 5, 6] = 11.1f; newData[2, 5, 7] = 9.5f;
            newData[2, 6, 0] = 0; newData[2, 6, 1] = 17.8f; newData[2, 6, 2] = 16.1f; newData[2, 6, 3] = 15.0f; newData[2, 6, 4] = 13.9f; newData[2, 6, 5] = 12.8f; newData[2, 6, 6] = 11.1f; newData[2, 6, 7] = 9.5f;
            newData[2, 7, 0] = 2f; newData[2, 7, 1] = 17.8f; newData[2, 7, 2] = 16.1f; newData[2, 7, 3] = 15.0f; newData[2, 7, 4] = 13.9f; newData[2, 7, 5] = 12.8f; newData[2, 7, 6] = 11.1f; newData[2, 7, 7] = 9.5f;
            newData[2, 8, 0] = 5; newData[2, 8, 1] = 17.8f; newData[2, 8, 2] = 16.1f; newData[2, 8, 3] = 15.0f; newData[2, 8, 4] = 13.9f; newData[2, 8, 5] = 12.8f; newData[2, 8, 6] = 11.1f; newData[2, 8, 7] = 9.5f;
            newData[2, 9, 0] = 6; newData[2, 9, 1] = 17.8f; newData[2, 9, 2] = 16.1f; newData[2, 9, 3] = 15.0f; newData[2, 9, 4] = 13.9f; newData[2, 9, 5] = 12.8f; newData[2, 9, 6] = 11.1f; newData[2, 9, 7] = 9.5f;
            newData[2, 10, 0] = 7.5f; newData[2, 10, 1] = 17.8f; newData[2, 10, 2] = 16.1f; newData[2, 10, 3] = 15.0f; newData[2, 10, 4] = 13.9f; newData[2, 10, 5] = 12.8f; newData[2, 10, 6] = 11.1f; newData[2, 10, 7] = 9.5f;
            newData[2, 11, 0] = 10; newData[2, 11, 1] = 17.8f; newData[2, 11, 2] = 16.1f; newData[2, 11, 3] = 15.0f; newData[2, 11, 4] = 13.9f; newData[2, 11, 5] = 12.8f; newData[2, 11, 6] = 11.1f; newData[2, 11, 7] = 9.5f;
            newData[2, 12, 0] = 15; newData[2, 12, 1] = 17.8f; newData[2, 12, 2] = 16.1f; newData[2, 12, 3] = 15.0f; newData[2, 12, 4] = 13.9f; newData[2, 12, 5] = 12.8f; newData[2, 12, 6] = 11.1f; newData[2, 12, 7] = 9.5f;
            newData[2, 13, 0] = 18; newData[2, 13, 1] = 17.8f; newData[2, 13, 2] = 16.1f; newData[2, 13, 3] = 15.0f; newData[2, 13, 4] = 13.9f; newData[2, 13, 5] = 12.8f; newData[2, 13, 6] = 11.1f; newData[2, 13, 7] = 9.5f;
            // Block 3, key 50. The values scale with the key again: 22.2 under heading 15 and 11.8
            // under heading 30, repeated on every row.
            newData[3, 0, 0] = 50; newData[3, 0, 1] = 15.0f; newData[3, 0, 2] = 18; newData[3, 0, 3] = 20; newData[3, 0, 4] = 22; newData[3, 0, 5] = 24; newData[3, 0, 6] = 27; newData[3, 0, 7] = 30;
            newData[3, 1, 0] = -20; newData[3, 1, 1] = 22.2f; newData[3, 1, 2] = 20.1f; newData[3, 1, 3] = 18.8f; newData[3, 1, 4] = 17.4f; newData[3, 1, 5] = 16.0f; newData[3, 1, 6] = 13.9f; newData[3, 1, 7] = 11.8f;
            newData[3, 2, 0] = -15; newData[3, 2, 1] = 22.2f; newData[3, 2, 2] = 20.1f; newData[3, 2, 3] = 18.8f; newData[3, 2, 4] = 17.4f; newData[3, 2, 5] = 16.0f; newData[3, 2, 6] = 13.9f; newData[3, 2, 7] = 11.8f;
            newData[3, 3, 0] = -10; newData[3, 3, 1] = 22.2f; newData[3, 3, 2] = 20.1f; newData[3, 3, 3] = 18.8f; newData[3, 3, 4] = 17.4f; newData[3, 3, 5] = 16.0f; newData[3, 3, 6] = 13.9f; newData[3, 3, 7] = 11.8f;
            newData[3, 4, 0] = -5; newData[3, 4, 1] = 22.2f; newData[3, 4, 2] = 20.1f; newData[3, 4, 3] = 18.8f; newData[3, 4, 4] = 17.4f; newData[3, 4, 5] = 16.0f; newData[3, 4, 6] = 13.9f; newData[3, 4, 7] = 11.8f;
            newData[3, 5, 0] = -2.5f; newData[3, 5, 1] = 22.2f; newData[3, 5, 2] = 20.1f; newData[3, 5, 3] = 18.8f; newData[3, 5, 4] = 17.4f; newData[3, 5, 5] = 16.0f; newData[3, 5, 6] = 13.9f; newData[3, 5, 7] = 11.8f;
            newData[3, 6, 0] = 0; newData[3, 6, 1] = 22.2f; newData[3, 6, 2] = 20.1f; newData[3, 6, 3] = 18.8f; newData[3, 6, 4] = 17.4f; newData[3, 6, 5] = 16.0f; newData[3, 6, 6] = 13.9f; newData[3, 6, 7] = 11.8f;
            newData[3, 7, 0] = 2f; newData[3, 7, 1] = 22.2f; newData[3, 7, 2] = 20.1f; newData[3, 7, 3] = 18.8f; newData[3, 7, 4] = 17.4f; newData[3, 7, 5] = 16.0f; newData[3, 7, 6] = 13.9f; newData[3, 7, 7] = 11.8f;
            newData[3, 8, 0] = 5; newData[3, 8, 1] = 22.2f; newData[3, 8, 2] = 20.1f; newData[3, 8, 3] = 18.8f; newData[3, 8, 4] = 17.4f; newData[3, 8, 5] = 16.0f; newData[3, 8, 6] = 13.9f; newData[3, 8, 7] = 11.8f;
            newData[3, 9, 0] = 6; newData[3, 9, 1] = 22.2f; newData[3, 9, 2] = 20.1f; newData[3, 9, 3] = 18.8f; newData[3, 9, 4] = 17.4f; newData[3, 9, 5] = 16.0f; newData[3, 9, 6] = 13.9f; newData[3, 9, 7] = 11.8f;
            newData[3, 10, 0] = 7.5f; newData[3, 10, 1] = 22.2f; newData[3, 10, 2] = 20.1f; newData[3, 10, 3] = 18.8f; newData[3, 10, 4] = 17.4f; newData[3, 10, 5] = 16.0f; newData[3, 10, 6] = 13.9f; newData[3, 10, 7] = 11.8f;
            newData[3, 11, 0] = 10; newData[3, 11, 1] = 22.2f; newData[3, 11, 2] = 20.1f; newData[3, 11, 3] = 18.8f; newData[3, 11, 4] = 17.4f; newData[3, 11, 5] = 16.0f; newData[3, 11, 6] = 13.9f; newData[3, 11, 7] = 11.8f;
            newData[3, 12, 0] = 15; newData[3, 12, 1] = 22.2f; newData[3, 12, 2] = 20.1f; newData[3, 12, 3] = 18.8f; newData[3, 12, 4] = 17.4f; newData[3, 12, 5] = 16.0f; newData[3, 12, 6] = 13.9f; newData[3, 12, 7] = 11.8f;
            newData[3, 13, 0] = 18; newData[3, 13, 1] = 22.2f; newData[3, 13, 2] = 20.1f; newData[3, 13, 3] = 18.8f; newData[3, 13, 4] = 17.4f; newData[3, 13, 5] = 16.0f; newData[3, 13, 6] = 13.9f; newData[3, 13, 7] = 11.8f;
            // Block 4, key 60. It is still one row repeated thirteen times, with a column-1 value
            // of 26.7.
            newData[4, 0, 0] = 60; newData[4, 0, 1] = 15.0f; newData[4, 0, 2] = 18; newData[4, 0, 3] = 20; newData[4, 0, 4] = 22; newData[4, 0, 5] = 24; newData[4, 0, 6] = 27; newData[4, 0, 7] = 30;
            newData[4, 1, 0] = -20; newData[4, 1, 1] = 26.7f; newData[4, 1, 2] = 24.2f; newData[4, 1, 3] = 22.5f; newData[4, 1, 4] = 20.9f; newData[4, 1, 5] = 19.2f; newData[4, 1, 6] = 16.7f; newData[4, 1, 7] = 14.2f;
            newData[4, 2, 0] = -15; newData[4, 2, 1] = 26.7f; newData[4, 2, 2] = 24.2f; newData[4, 2, 3] = 22.5f; newData[4, 2, 4] = 20.9f; newData[4, 2, 5] = 19.2f; newData[4, 2, 6] = 16.7f; newData[4, 2, 7] = 14.2f;
            newData[4, 3, 0] = -10; newData[4, 3, 1] = 26.7f; newData[4, 3, 2] = 24.2f; newData[4, 3, 3] = 22.5f; newData[4, 3, 4] = 20.9f; newData[4, 3, 5] = 19.2f; newData[4, 3, 6] = 16.7f; newData[4, 3, 7] = 14.2f;
            newData[4, 4, 0] = -5; newData[4, 4, 1] = 26.7f; newData[4, 4, 2] = 24.2f; newData[4, 4, 3] = 22.5f; newData[4, 4, 4] = 20.9f; newData[4, 4, 5] = 19.2f; newData[4, 4, 6] = 16.7f; newData[4, 4, 7] = 14.2f;
            newData[4, 5, 0] = -2.5f; newData[4, 5, 1] = 26.7f; newData[4, 5, 2] = 24.2f; newData[4, 5, 3] = 22.5f; newData[4, 5, 4] = 20.9f; newData[4, 5, 5] = 19.2f; newData[4, 5, 6] = 16.7f; newData[4, 5, 7] = 14.2f;
            newData[4, 6, 0] = 0; newData[4, 6, 1] = 26.7f; newData[4, 6, 2] = 24.2f; newData[4, 6, 3] = 22.5f; newData[4, 6, 4] = 20.9f; newData[4, 6, 5] = 19.2f; newData[4, 6, 6] = 16.7f; newData[4, 6, 7] = 14.2f;
            newData[4, 7, 0] = 2f; newData[4, 7, 1] = 26.7f; newData[4, 7, 2] = 24.2f; newData[4, 7, 3] = 22.5f; newData[4, 7, 4] = 20.9f; newData[4, 7, 5] = 19.2f; newData[4, 7, 6] = 16.7f; newData[4, 7, 7] = 14.2f;
            newData[4, 8, 0] = 5; newData[4, 8, 1] = 26.7f; newData[4, 8, 2] = 24.2f; newData[4, 8, 3] = 22.5f; newData[4, 8, 4] = 20.9f; newData[4, 8, 5] = 19.2f; newData[4, 8, 6] = 16.7f; newData[4, 8, 7] = 14.2f;
            newData[4, 9, 0] = 6; newData[4, 9, 1] = 26.7f; newData[4, 9, 2] = 24.2f; newData[4, 9, 3] = 22.5f; newData[4, 9, 4] = 20.9f; newData[4, 9, 5] = 19.2f; newData[4, 9, 6] = 16.7f; newData[4, 9, 7] = 14.2f;
            newData[4, 10, 0] = 7.5f; newData[4, 10, 1] = 26.7f; newData[4, 10, 2] = 24.2f; newData[4, 10, 3] = 22.5f; newData[4, 10, 4] = 20.9f; newData[4, 10, 5] = 19.2f; newData[4, 10, 6] = 16.7f; newData[4, 10, 7] = 14.2f;
            newData[4, 11, 0] = 10; newData[4, 11, 1] = 26.7f; newData[4, 11, 2] = 24.2f; newData[4, 11, 3] = 22.5f; newData[4, 11, 4] = 20.9f; newData[4, 11, 5] = 19.2f; newData[4, 11, 6] = 16.7f; newData[4, 11, 7] = 14.2f;
            newData[4, 12, 0] = 15; newData[4, 12, 1] = 26.7f; newData[4, 12, 2] = 24.2f; newData[4, 12, 3] = 22.5f; newData[4, 12, 4] = 20.9f; newData[4, 12, 5] = 19.2f; newData[4, 12, 6] = 16.7f; newData[4, 12, 7] = 14.2f;
            newData[4, 13, 0] = 18; newData[4, 13, 1] = 26.7f; newData[4, 13, 2] = 24.2f; newData[4, 13, 3] = 22.5f; newData[4, 13, 4] = 20.9f; newData[4, 13, 5] = 19.2f; newData[4, 13, 6] = 16.7f; newData[4, 13, 7] = 14.2f;
            // Block 5, key 70, is the last block whose rows are all identical. From block 6 on,
            // the lower rows begin to differ.
            newData[5, 0, 0] = 70; newData[5, 0, 1] = 15.0f; newData[5, 0, 2] = 18; newData[5, 0, 3] = 20; newData[5, 0, 4] = 22; newData[5, 0, 5] = 24; newData[5, 0, 6] = 27; newData[5, 0, 7] = 30;
            newData[5, 1, 0] = -20; newData[5, 1, 1] = 31.1f; newData[5, 1, 2] = 28.2f; newData[5, 1, 3] = 26.3f; newData[5, 1, 4] = 24.3f; newData[5, 1, 5] = 22.4f; newData[5, 1, 6] = 19.5f; newData[5, 1, 7] = 16.5f;
            newData[5, 2, 0] = -15; newData[5, 2, 1] = 31.1f; newData[5, 2, 2] = 28.2f; newData[5, 2, 3] = 26.3f; newData[5, 2, 4] = 24.3f; newData[5, 2, 5] = 22.4f; newData[5, 2, 6] = 19.5f; newData[5, 2, 7] = 16.5f;
            newData[5, 3, 0] = -10; newData[5, 3, 1] = 31.1f; newData[5, 3, 2] = 28.2f; newData[5, 3, 3] = 26.3f; newData[5, 3, 4] = 24.3f; newData[5, 3, 5] = 22.4f; newData[5, 3, 6] = 19.5f; newData[5, 3, 7] = 16.5f;
            newData[5, 4, 0] = -5; newData[5, 4, 1] = 31.1f; newData[5, 4, 2] = 28.2f; newData[5, 4, 3] = 26.3f; newData[5, 4, 4] = 24.3f; newData[5, 4, 5] = 22.4f; newData[5, 4, 6] = 19.5f; newData[5, 4, 7] = 16.5f;
            newData[5, 5, 0] = -2.5f; newData[5, 5, 1] = 31.1f; newData[5, 5, 2] = 28.2f; newData[5, 5, 3] = 26.3f; newData[5, 5, 4] = 24.3f; newData[5, 5, 5] = 22.4f; newData[5, 5, 6] = 19.5f; newData[5, 5, 7] = 16.5f;
            newData[5, 6, 0] = 0; newData[5, 6, 1] = 31.1f; newData[5, 6, 2] = 28.2f; newData[5, 6, 3] = 26.3f; newData[5, 6, 4] = 24.3f; newData[5, 6, 5] = 22.4f; newData[5, 6, 6] = 19.5f; newData[5, 6, 7] = 16.5f;
            newData[5, 7, 0] = 2f; newData[5, 7, 1] = 31.1f; newData[5, 7, 2] = 28.2f; newData[5, 7, 3] = 26.3f; newData[5, 7, 4] = 24.3f; newData[5, 7, 5] = 22.4f; newData[5, 7, 6] = 19.5f; newData[5, 7, 7] = 16.5f;
            newData[5, 8, 0] = 5; newData[5, 8, 1] = 31.1f; newData[5, 8, 2] = 28.2f; newData[5, 8, 3] = 26.3f; newData[5, 8, 4] = 24.3f; newData[5, 8, 5] = 22.4f; newData[5, 8, 6] = 19.5f; newData[5, 8, 7] = 16.5f;
            newData[5, 9, 0] = 6; newData[5, 9, 1] = 31.1f; newData[5, 9, 2] = 28.2f; newData[5, 9, 3] = 26.3f; newData[5, 9, 4] = 24.3f; newData[5, 9, 5] = 22.4f; newData[5, 9, 6] = 19.5f; newData[5, 9, 7] = 16.5f;
            newData[5, 10, 0] = 7.5f; newData[5, 10, 1] = 31.1f; newData[5, 10, 2] = 28.2f; newData[5, 10, 3] = 26.3f; newData[5, 10, 4] = 24.3f; newData[5, 10, 5] = 22.4f; newData[5, 10, 6] = 19.5f; newData[5, 10, 7] = 16.5f;
            newData[5, 11, 0] = 10; newData[5, 11, 1] = 31.1f; newData[5, 11, 2] = 28.2f; newData[5, 11, 3] = 26.3f; newData[5, 11, 4] = 24.3f; newData[5, 11, 5] = 22.4f; newData[5, 11, 6] = 19.5f; newData[5, 11, 7] = 16.5f;
            newData[5, 12, 0] = 15; newData[5, 12, 1] = 31.1f; newData[5, 12, 2] = 28.2f; newData[5, 12, 3] = 26.3f; newData[5, 12, 4] = 24.3f; newData[5, 12, 5] = 22.4f; newData[5, 12, 6] = 19.5f; newData[5, 12, 7] = 16.5f;
            newData[5, 13, 0] = 18; newData[5, 13, 1] = 31.1f; newData[5, 13, 2] = 28.2f; newData[5, 13, 3] = 26.3f; newData[5, 13, 4] = 24.3f; newData[5, 13, 5] = 22.4f; newData[5, 13, 6] = 19.5f; newData[5, 13, 7] = 16.5f;
            // Block 6, key 80. Here the scaling pattern stops holding for the lowest rows. At row
            // -20 the value under heading 15 is 31.2, barely above block 5's 31.1. The 0.445 ratio
            // would predict 0.445 x 80 = 35.6, and 35.6 is exactly what rows -5 and above hold.
            newData[6, 0, 0] = 80; newData[6, 0, 1] = 15.0f; newData[6, 0, 2] = 18; newData[6, 0, 3] = 20; newData[6, 0, 4] = 22; newData[6, 0, 5] = 24; newData[6, 0, 6] = 27; newData[6, 0, 7] = 30;
            // Rows -20, -15 and -10 in block 6 rise step by step under heading 15 (31.2, 33.1,
            // 35.5). From -5 upward every row holds the same set, 35.6 down to 18.9.
            newData[6, 1, 0] = -20; newData[6, 1, 1] = 31.2f; newData[6, 1, 2] = 28.7f; newData[6, 1, 3] = 26.9f; newData[6, 1, 4] = 25.2f; newData[6, 1, 5] = 23.4f; newData[6, 1, 6] = 20.6f; newData[6, 1, 7] = 17.8f;
            // Under heading 30, block 6 goes from 17.8 at row -20 to 18.9 at -15 and stays at 18.9
            // from -10 up. The last column therefore settles one row earlier than the first.
            newData[6, 2, 0] = -15; newData[6, 2, 1] = 33.1f; newData[6, 2, 2] = 30.5f; newData[6, 2, 3] = 28.6f; newData[6, 2, 4] = 26.8f; newData[6, 2, 5] = 24.9f; newData[6, 2, 6] = 22.0f; newData[6, 2, 7] = 18.9f;
            newData[6, 3, 0] = -10; newData[6, 3, 1] = 35.5f; newData[6, 3, 2] = 32.2f; newData[6, 3, 3] = 30.0f; newData[6, 3, 4] = 27.8f; newData[6, 3, 5] = 25.5f; newData[6, 3, 6] = 22.2f; newData[6, 3, 7] = 18.9f;
            // This is the first block-6 row of the constant part. Rows -5 through 18 all repeat
            // these values, so only the three lowest row headings vary in this block.
            newData[6, 4, 0] = -5; newData[6, 4, 1] = 35.6f; newData[6, 4, 2] = 32.2f; newData[6, 4, 3] = 30.0f; newData[6, 4, 4] = 27.8f; newData[6, 4, 5] = 25.5f; newData[6, 4, 6] = 22.2f; newData[6, 4, 7] = 18.9f;
            newData[6, 5, 0] = -2.5f; newData[6, 5, 1] = 35.6f; newData[6, 5, 2] = 32.2f; newData[6, 5, 3] = 30.0f; newData[6, 5, 4] = 27.8f; newData[6, 5, 5] = 25.5f; newData[6, 5, 6] = 22.2f; newData[6, 5, 7] = 18.9f;
            newData[6, 6, 0] = 0; newData[6, 6, 1] = 35.6f; newData[6, 6, 2] = 32.2f; newData[6, 6, 3] = 30.0f; newData[6, 6, 4] = 27.8f; newData[6, 6, 5] = 25.5f; newData[6, 6, 6] = 22.2f; newData[6, 6, 7] = 18.9f;
            newData[6, 7, 0] = 2f; newData[6, 7, 1] = 35.6f; newData[6, 7, 2] = 32.2f; newData[6, 7, 3] = 30.0f; newData[6, 7, 4] = 27.8f; newData[6, 7, 5] = 25.5f; newData[6, 7, 6] = 22.2f; newData[6, 7, 7] = 18.9f;
            newData[6, 8, 0] = 5; newData[6, 8, 1] = 35.6f; newData[6, 8, 2] = 32.2f; newData[6, 8, 3] = 30.0f; newData[6, 8, 4] = 27.8f; newData[6, 8, 5] = 25.5f; newData[6, 8, 6] = 22.2f; newData[6, 8, 7] = 18.9f;
            newData[6, 9, 0] = 6; newData[6, 9, 1] = 35.6f; newData[6, 9, 2] = 32.2f; newData[6, 9, 3] = 30.0f; newData[6, 9, 4] = 27.8f; newData[6, 9, 5] = 25.5f; newData[6, 9, 6] = 22.2f; newData[6, 9, 7] = 18.9f;
            newData[6, 10, 0] = 7.5f; newData[6, 10, 1] = 35.6f; newData[6, 10, 2] = 32.2f; newData[6, 10, 3] = 30.0f; newData[6, 10, 4] = 27.8f; newData[6, 10, 5] = 25.5f; newData[6, 10, 6] = 22.2f; newData[6, 10, 7] = 18.9f;
            newData[6, 11, 0] = 10; newData[6, 11, 1] = 35.6f; newData[6, 11, 2] = 32.2f; newData[6, 11, 3] = 30.0f; newData[6, 11, 4] = 27.8f; newData[6, 11, 5] = 25.5f; newData[6, 11, 6] = 22.2f; newData[6, 11, 7] = 18.9f;
            newData[6, 12, 0] = 15; newData[6, 12, 1] = 35.6f; newData[6, 12, 2] = 32.2f; newData[6, 12, 3] = 30.0f; newData[6, 12, 4] = 27.8f; newData[6, 12, 5] = 25.5f; newData[6, 12, 6] = 22.2f; newData[6, 12, 7] = 18.9f;
            newData[6, 13, 0] = 18; newData[6, 13, 1] = 35.6f; newData[6, 13, 2] = 32.2f; newData[6, 13, 3] = 30.0f; newData[6, 13, 4] = 27.8f; newData[6, 13, 5] = 25.5f; newData[6, 13, 6] = 22.2f; newData[6, 13, 7] = 18.9f;
            // Block 7, key 90. The varying part grows: rows -20 through -5 differ, and from -2.5
            // upward the values repeat.
            newData[7, 0, 0] = 90; newData[7, 0, 1] = 15.0f; newData[7, 0, 2] = 18; newData[7, 0, 3] = 20; newData[7, 0, 4] = 22; newData[7, 0, 5] = 24; newData[7, 0, 6] = 27; newData[7, 0, 7] = 30;
            newData[7, 1, 0] = -20; newData[7, 1, 1] = 30.9f; newData[7, 1, 2] = 28.4f; newData[7, 1, 3] = 26.7f; newData[7, 1, 4] = 25.0f; newData[7, 1, 5] = 23.3f; newData[7, 1, 6] = 20.6f; newData[7, 1, 7] = 17.7f;
            newData[7, 2, 0] = -15; newData[7, 2, 1] = 32.7f; newData[7, 2, 2] = 30.2f; newData[7, 2, 3] = 28.4f; newData[7, 2, 4] = 26.6f; newData[7, 2, 5] = 24.8f; newData[7, 2, 6] = 21.9f; newData[7, 2, 7] = 19.0f;
            // Block 7 at row -10 holds 35.1 under heading 15, slightly below block 6's 35.5 at the
            // same row. A larger key does not always mean a larger value at the low row headings.
            newData[7, 3, 0] = -10; newData[7, 3, 1] = 35.1f; newData[7, 3, 2] = 32.4f; newData[7, 3, 3] = 30.6f; newData[7, 3, 4] = 28.7f; newData[7, 3, 5] = 26.7f; newData[7, 3, 6] = 23.7f; newData[7, 3, 7] = 20.6f;
            // At row heading -5, block 7 reaches 38.3 under heading 15. This is still below the
            // 40.0 that rows -2.5 and above hold.
            newData[7, 4, 0] = -5; newData[7, 4, 1] = 38.3f; newData[7, 4, 2] = 35.4f; newData[7, 4, 3] = 33.4f; newData[7, 4, 4] = 31.2f; newData[7, 4, 5] = 28.8f; newData[7, 4, 6] = 25.0f; newData[7, 4, 7] = 21.3f;
            // From here every block-7 row holds 40.0 down to 21.3, so rows -2.5 to 18 give the
            // same numbers.
            newData[7, 5, 0] = -2.5f; newData[7, 5, 1] = 40.0f; newData[7, 5, 2] = 36.3f; newData[7, 5, 3] = 33.8f; newData[7, 5, 4] = 31.2f; newData[7, 5, 5] = 28.8f; newData[7, 5, 6] = 25.0f; newData[7, 5, 7] = 21.3f;
            newData[7, 6, 0] = 0; newData[7, 6, 1] = 40.0f; newData[7, 6, 2] = 36.3f; newData[7, 6, 3] = 33.8f; newData[7, 6, 4] = 31.2f; newData[7, 6, 5] = 28.8f; newData[7, 6, 6] = 25.0f; newData[7, 6, 7] = 21.3f;
            newData[7, 7, 0] = 2f; newData[7, 7, 1] = 40.0f; newData[7, 7, 2] = 36.3f; newData[7, 7, 3] = 33.8f; newData[7, 7, 4] = 31.2f; newData[7, 7, 5] = 28.8f; newData[7, 7, 6] = 25.0f; newData[7, 7, 7] = 21.3f;
            newData[7, 8, 0] = 5; newData[7, 8, 1] = 40.0f; newData[7, 8, 2] = 36.3f; newData[7, 8, 3] = 33.8f; newData[7, 8, 4] = 31.2f; newData[7, 8, 5] = 28.8f; newData[7, 8, 6] = 25.0f; newData[7, 8, 7] = 21.3f;
            newData[7, 9, 0] = 6; newData[7, 9, 1] = 40.0f; newData[7, 9, 2] = 36.3f; newData[7, 9, 3] = 33.8f; newData[7, 9, 4] = 31.2f; newData[7, 9, 5] = 28.8f; newData[7, 9, 6] = 25.0f; newData[7, 9, 7] = 21.3f;
            newData[7, 10, 0] = 7.5f; newData[7, 10, 1] = 40.0f; newData[7, 10, 2] = 36.3f; newData[7, 10, 3] = 33.8f; newData[7, 10, 4] = 31.2f; newData[7, 10, 5] = 28.8f; newData[7, 10, 6] = 25.0f; newData[7, 10, 7] = 21.3f;
            newData[7, 11, 0] = 10; newData[7, 11, 1] = 40.0f; newData[7, 11, 2] = 36.3f; newData[7, 11, 3] = 33.8f; newData[7, 11, 4] = 31.2f; newData[7, 11, 5] = 28.8f; newData[7, 11, 6] = 25.0f; newData[7, 11, 7] = 21.3f;
            newData[7, 12, 0] = 15; newData[7, 12, 1] = 40.0f; newData[7, 12, 2] = 36.3f; newData[7, 12, 3] = 33.8f; newData[7, 12, 4] = 31.2f; newData[7, 12, 5] = 28.8f; newData[7, 12, 6] = 25.0f; newData[7, 12, 7] = 21.3f;
            newData[7, 13, 0] = 18; newData[7, 13, 1] = 40.0f; newData[7, 13, 2] = 36.3f; newData[7, 13, 3] = 33.8f; newData[7, 13, 4] = 31.2f; newData[7, 13, 5] = 28.8f; newData[7, 13, 6] = 25.0f; newData[7, 13, 7] = 21.3f;
            // Block 8, key 100. The rising rows now continue up to row heading 2. Under heading 15
            // the values go 30.6, 32.5, 34.8, 38.0, 40.0, 42.4, 44.4, and rows 2 through 18 then
            // repeat 44.4 down to 23.6.
            newData[8, 0, 0] = 100; newData[8, 0, 1] = 15.0f; newData[8, 0, 2] = 18; newData[8, 0, 3] = 20; newData[8, 0, 4] = 22; newData[8, 0, 5] = 24; newData[8, 0, 6] = 27; newData[8, 0, 7] = 30;
            newData[8, 1, 0] = -20; newData[8, 1, 1] = 30.6f; newData[8, 1, 2] = 28.2f; newData[8, 1, 3] = 26.6f; newData[8, 1, 4] = 24.9f; newData[8, 1, 5] = 23.2f; newData[8, 1, 6] = 20.5f; newData[8, 1, 7] = 17.8f;
            newData[8, 2, 0] = -15; newData[8, 2, 1] = 32.5f; newData[8, 2, 2] = 30.0f; newData[8, 2, 3] = 28.3f; newData[8, 2, 4] = 26.5f; newData[8, 2, 5] = 24.7f; newData[8, 2, 6] = 21.9f; newData[8, 2, 7] = 19.1f;
            newData[8, 3, 0] = -10; newData[8, 3, 1] = 34.8f; newData[8, 3, 2] = 32.3f; newData[8, 3, 3] = 30.5f; newData[8, 3, 4] = 28.6f; newData[8, 3, 5] = 26.7f; newData[8, 3, 6] = 23.8f; newData[8, 3, 7] = 20.7f;
            // Block 8 at row -5 holds 38.0 under heading 15, against 38.3 in block 7 at the same
            // row. The same pattern shows at row -20, where the values go 31.2, 30.9 and 30.6
            // across blocks 6, 7 and 8.
            newData[8, 4, 0] = -5; newData[8, 4, 1] = 38.0f; newData[8, 4, 2] = 35.3f; newData[8, 4, 3] = 33.4f; newData[8, 4, 4] = 31.4f; newData[8, 4, 5] = 29.4f; newData[8, 4, 6] = 26.2f; newData[8, 4, 7] = 22.8f;
            newData[8, 5, 0] = -2.5f; newData[8, 5, 1] = 40.0f; newData[8, 5, 2] = 37.2f; newData[8, 5, 3] = 35.2f; newData[8, 5, 4] = 33.2f; newData[8, 5, 5] = 31.1f; newData[8, 5, 6] = 27.8f; newData[8, 5, 7] = 23.6f;
            // Row 0 of block 8 holds 42.4, 39.5, 37.4 in columns 1 to 3, just under the repeated
            // 44.4, 40.3, 37.5. Columns 4 to 7 (34.7, 32.0, 27.8, 23.6) already match the repeated
            // set.
            newData[8, 6, 0] = 0; newData[8, 6, 1] = 42.4f; newData[8, 6, 2] = 39.5f; newData[8, 6, 3] = 37.4f; newData[8, 6, 4] = 34.7f; newData[8, 6, 5] = 32.0f; newData[8, 6, 6] = 27.8f; newData[8, 6, 7] = 23.6f;
            // From row heading 2 onward, every block-8 row is identical, so the top six rows give
            // the same numbers.
            newData[8, 7, 0] = 2f; newData[8, 7, 1] = 44.4f; newData[8, 7, 2] = 40.3f; newData[8, 7, 3] = 37.5f; newData[8, 7, 4] = 34.7f; newData[8, 7, 5] = 32.0f; newData[8, 7, 6] = 27.8f; newData[8, 7, 7] = 23.6f;
            newData[8, 8, 0] = 5; newData[8, 8, 1] = 44.4f; newData[8, 8, 2] = 40.3f; newData[8, 8, 3] = 37.5f; newData[8, 8, 4] = 34.7f; newData[8, 8, 5] = 32.0f; newData[8, 8, 6] = 27.8f; newData[8, 8, 7] = 23.6f;
            newData[8, 9, 0] = 6; newData[8, 9, 1] = 44.4f; newData[8, 9, 2] = 40.3f; newData[8, 9, 3] = 37.5f; newData[8, 9, 4] = 34.7f; newData[8, 9, 5] = 32.0f; newData[8, 9, 6] = 27.8f; newData[8, 9, 7] = 23.6f;
            newData[8, 10, 0] = 7.5f; newData[8, 10, 1] = 44.4f; newData[8, 10, 2] = 40.3f; newData[8, 10, 3] = 37.5f; newData[8, 10, 4] = 34.7f; newData[8, 10, 5] = 32.0f; newData[8, 10, 6] = 27.8f; newData[8, 10, 7] = 23.6f;
            newData[8, 11, 0] = 10; newData[8, 11, 1] = 44.4f; newData[8, 11, 2] = 40.3f; newData[8, 11, 3] = 37.5f; newData[8, 11, 4] = 34.7f; newData[8, 11, 5] = 32.0f; newData[8, 11, 6] = 27.8f; newData[8, 11, 7] = 23.6f;
            newData[8, 12, 0] = 15; newData[8, 12, 1] = 44.4f; newData[8, 12, 2] = 40.3f; newData[8, 12, 3] = 37.5f; newData[8, 12, 4] = 34.7f; newData[8, 12, 5] = 32.0f; newData[8, 12, 6] = 27.8f; newData[8, 12, 7] = 23.6f;
            newData[8, 13, 0] = 18; newData[8, 13, 1] = 44.4f; newData[8, 13, 2] = 40.3f; newData[8, 13, 3] = 37.5f; newData[8, 13, 4] = 34.7f; newData[8, 13, 5] = 32.0f; newData[8, 13, 6] = 27.8f; newData[8, 13, 7] = 23.6f;
            // Block 9, key 110. Here column 3 (heading 20) and column 4 (heading 22) hold equal
            // values on every row, for example 26.6 and 26.6 at row -20. The stored numbers
            // therefore do not change between those two headings.
            newData[9, 0, 0] = 110; newData[9, 0, 1] = 15.0f; newData[9, 0, 2] = 18; newData[9, 0, 3] = 20; newData[9, 0, 4] = 22; newData[9, 0, 5] = 24; newData[9, 0, 6] = 27; newData[9, 0, 7] = 30;
            // At row -20, block 9 still falls across the columns after the equal pair: 25.5 under
            // heading 24, 22.6 under 27 and 19.6 under 30.
            newData[9, 1, 0] = -20; newData[9, 1, 1] = 30.6f; newData[9, 1, 2] = 28.2f; newData[9, 1, 3] = 26.6f; newData[9, 1, 4] = 26.6f; newData[9, 1, 5] = 25.5f; newData[9, 1, 6] = 22.6f; newData[9, 1, 7] = 19.6f;
            newData[9, 2, 0] = -15; newData[9, 2, 1] = 32.4f; newData[9, 2, 2] = 29.9f; newData[9, 2, 3] = 28.2f; newData[9, 2, 4] = 28.2f; newData[9, 2, 5] = 27.2f; newData[9, 2, 6] = 24.2f; newData[9, 2, 7] = 21.0f;
            newData[9, 3, 0] = -10; newData[9, 3, 1] = 34.8f; newData[9, 3, 2] = 32.2f; newData[9, 3, 3] = 30.4f; newData[9, 3, 4] = 30.4f; newData[9, 3, 5] = 29.4f; newData[9, 3, 6] = 26.2f; newData[9, 3, 7] = 22.8f;
            // Block 9 at row -5: column 5 (32.3) sits just under the equal pair of 33.3 and 33.3
            // in columns 3 and 4.
            newData[9, 4, 0] = -5; newData[9, 4, 1] = 38.0f; newData[9, 4, 2] = 35.2f; newData[9, 4, 3] = 33.3f; newData[9, 4, 4] = 33.3f; newData[9, 4, 5] = 32.3f; newData[9, 4, 6] = 28.9f; newData[9, 4, 7] = 25.2f;
            newData[9, 5, 0] = -2.5f; newData[9, 5, 1] = 39.9f; newData[9, 5, 2] = 37.2f; newData[9, 5, 3] = 35.2f; newData[9, 5, 4] = 35.2f; newData[9, 5, 5] = 34.2f; newData[9, 5, 6] = 30.6f; newData[9, 5, 7] = 26.6f;
            newData[9, 6, 0] = 0; newData[9, 6, 1] = 42.3f; newData[9, 6, 2] = 39.5f; newData[9, 6, 3] = 37.4f; newData[9, 6, 4] = 37.4f; newData[9, 6, 5] = 36.0f; newData[9, 6, 6] = 31.3f; newData[9, 6, 7] = 26.6f;
            // Row 2 of block 9 differs from the rows above it only in its first value. It has 44.2
            // where rows 5 to 18 repeat 45.6, followed by the same 41.3 down to 26.6.
            newData[9, 7, 0] = 2f; newData[9, 7, 1] = 44.2f; newData[9, 7, 2] = 41.3f; newData[9, 7, 3] = 38.4f; newData[9, 7, 4] = 38.4f; newData[9, 7, 5] = 36.0f; newData[9, 7, 6] = 31.3f; newData[9, 7, 7] = 26.6f;
            newData[9, 8, 0] = 5; newData[9, 8, 1] = 45.6f; newData[9, 8, 2] = 41.3f; newData[9, 8, 3] = 38.4f; newData[9, 8, 4] = 38.4f; newData[9, 8, 5] = 36.0f; newData[9, 8, 6] = 31.3f; newData[9, 8, 7] = 26.6f;
            newData[9, 9, 0] = 6; newData[9, 9, 1] = 45.6f; newData[9, 9, 2] = 41.3f; newData[9, 9, 3] = 38.4f; newData[9, 9, 4] = 38.4f; newData[9, 9, 5] = 36.0f; newData[9, 9, 6] = 31.3f; newData[9, 9, 7] = 26.6f;
            newData[9, 10, 0] = 7.5f; newData[9, 10, 1] = 45.6f; newData[9, 10, 2] = 41.3f; newData[9, 10, 3] = 38.4f; newData[9, 10, 4] = 38.4f; newData[9, 10, 5] = 36.0f; newData[9, 10, 6] = 31.3f; newData[9, 10, 7] = 26.6f;
            newData[9, 11, 0] = 10; newData[9, 11, 1] = 45.6f; newData[9, 11, 2] = 41.3f; newData[9, 11, 3] = 38.4f; newData[9, 11, 4] = 38.4f; newData[9, 11, 5] = 36.0f; newData[9, 11, 6] = 31.3f; newData[9, 11, 7] = 26.6f;
            newData[9, 12, 0] = 15; newData[9, 12, 1] = 45.6f; newData[9, 12, 2] = 41.3f; newData[9, 12, 3] = 38.4f; newData[9, 12, 4] = 38.4f; newData[9, 12, 5] = 36.0f; newData[9, 12, 6] = 31.3f; newData[9, 12, 7] = 26.6f;
            newData[9, 13, 0] = 18; newData[9, 13, 1] = 45.6f; newData[9, 13, 2] = 41.3f; newData[9, 13, 3] = 38.4f; newData[9, 13, 4] = 38.4f; newData[9, 13, 5] = 36.0f; newData[9, 13, 6] = 31.3f; newData[9, 13, 7] = 26.6f;
            // Block 10, key 120. The equal values now span columns 3, 4 and 5 (headings 20, 22 and
            // 24). At row -20 it holds 26.5 three times, and from row 2 up it holds 39.4 three
            // times.
            newData[10, 0, 0] = 120; newData[10, 0, 1] = 15.0f; newData[10, 0, 2] = 18; newData[10, 0, 3] = 20; newData[10, 0, 4] = 22; newData[10, 0, 5] = 24; newData[10, 0, 6] = 27; newData[10, 0, 7] = 30;
            // After the equal run, block 10 drops to 24.6 under heading 27 and 21.3 under heading
            // 30 at row -20.
            newData[10, 1, 0] = -20; newData[10, 1, 1] = 30.5f; newData[10, 1, 2] = 28.1f; newData[10, 1, 3] = 26.5f; newData[10, 1, 4] = 26.5f; newData[10, 1, 5] = 26.5f; newData[10, 1, 6] = 24.6f; newData[10, 1, 7] = 21.3f;
            newData[10, 2, 0] = -15; newData[10, 2, 1] = 32.3f; newData[10, 2, 2] = 29.9f; newData[10, 2, 3] = 28.2f; newData[10, 2, 4] = 28.2f; newData[10, 2, 5] = 28.2f; newData[10, 2, 6] = 26.4f; newData[10, 2, 7] = 22.9f;
            newData[10, 3, 0] = -10; newData[10, 3, 1] = 34.7f; newData[10, 3, 2] = 32.1f; newData[10, 3, 3] = 30.4f; newData[10, 3, 4] = 30.4f; newData[10, 3, 5] = 30.4f; newData[10, 3, 6] = 28.6f; newData[10, 3, 7] = 24.9f;
            // Block 10 at row -5 holds 33.3 in columns 3 to 5, then 31.5 and 27.6 in the last two
            // columns.
            newData[10, 4, 0] = -5; newData[10, 4, 1] = 37.8f; newData[10, 4, 2] = 35.2f; newData[10, 4, 3] = 33.3f; newData[10, 4, 4] = 33.3f; newData[10, 4, 5] = 33.3f; newData[10, 4, 6] = 31.5f; newData[10, 4, 7] = 27.6f;
            newData[10, 5, 0] = -2.5f; newData[10, 5, 1] = 39.9f; newData[10, 5, 2] = 37.1f; newData[10, 5, 3] = 35.2f; newData[10, 5, 4] = 35.2f; newData[10, 5, 5] = 35.2f; newData[10, 5, 6] = 33.4f; newData[10, 5, 7] = 29.3f;
            newData[10, 6, 0] = 0; newData[10, 6, 1] = 42.3f; newData[10, 6, 2] = 39.5f; newData[10, 6, 3] = 37.4f; newData[10, 6, 4] = 37.4f; newData[10, 6, 5] = 37.4f; newData[10, 6, 6] = 35.0f; newData[10, 6, 7] = 29.7f;
            // Near the top of block 10, only the first columns still change. Row 2 has 44.0 and
            // 41.6, and row 5 has 46.6 and 42.3. Rows 6 to 18 all hold 46.7 and 42.3, with
            // identical values in the remaining columns.
            newData[10, 7, 0] = 2f; newData[10, 7, 1] = 44.0f; newData[10, 7, 2] = 41.6f; newData[10, 7, 3] = 39.4f; newData[10, 7, 4] = 39.4f; newData[10, 7, 5] = 39.4f; newData[10, 7, 6] = 35.0f; newData[10, 7, 7] = 29.7f;
            newData[10, 8, 0] = 5; newData[10, 8, 1] = 46.6f; newData[10, 8, 2] = 42.3f; newData[10, 8, 3] = 39.4f; newData[10, 8, 4] = 39.4f; newData[10, 8, 5] = 39.4f; newData[10, 8, 6] = 35.0f; newData[10, 8, 7] = 29.7f;
            newData[10, 9, 0] = 6; newData[10, 9, 1] = 46.7f; newData[10, 9, 2] = 42.3f; newData[10, 9, 3] = 39.4f; newData[10, 9, 4] = 39.4f; newData[10, 9, 5] = 39.4f; newData[10, 9, 6] = 35.0f; newData[10, 9, 7] = 29.7f;
            newData[10, 10, 0] = 7.5f; newData[10, 10, 1] = 46.7f; newData[10, 10, 2] = 42.3f; newData[10, 10, 3] = 39.4f; newData[10, 10, 4] = 39.4f; newData[10, 10, 5] = 39.4f; newData[10, 10, 6] = 35.0f; newData[10, 10, 7] = 29.7f;
            newData[10, 11, 0] = 10; newData[10, 11, 1] = 46.7f; newData[10, 11, 2] = 42.3f; newData[10, 11, 3] = 39.4f; newData[10, 11, 4] = 39.4f; newData[10, 11, 5] = 39.4f; newData[10, 11, 6] = 35.0f; newData[10, 11, 7] = 29.7f;
            newData[10, 12, 0] = 15; newData[10, 12, 1] = 46.7f; newData[10, 12, 2] = 42.3f; newData[10, 12, 3] = 39.4f; newData[10, 12, 4] = 39.4f; newData[10, 12, 5] = 39.4f; newData[10, 12, 6] = 35.0f; newData[10, 12, 7] = 29.7f;
            newData[10, 13, 0] = 18; newData[10, 13, 1] = 46.7f; newData[10, 13, 2] = 42.3f; newData[10, 13, 3] = 39.4f; newData[10, 13, 4] = 39.4f; newData[10, 13, 5] = 39.4f; newData[10, 13, 6] = 35.0f; newData[10, 13, 7] = 29.7f;
            // Block 11 has key 130, the last and largest key. Keys step by 10 from 20, so block b
            // has key 20 + 10 x b, giving 20 + 10 x 11 = 130.
            newData[11, 0, 0] = 130; newData[11, 0, 1] = 15.0f; newData[11, 0, 2] = 18; newData[11, 0, 3] = 20; newData[11, 0, 4] = 22; newData[11, 0, 5] = 24; newData[11, 0, 6] = 27; newData[11, 0, 7] = 30;
            // In block 11 the equal run widens to columns 3 through 6 (headings 20 to 27) for rows
            // -20 to 0, for example 26.5 four times at row -20. Only column 7 falls below it, here
            // to 23.1.
            newData[11, 1, 0] = -20; newData[11, 1, 1] = 30.4f; newData[11, 1, 2] = 28.1f; newData[11, 1, 3] = 26.5f; newData[11, 1, 4] = 26.5f; newData[11, 1, 5] = 26.5f; newData[11, 1, 6] = 26.5f; newData[11, 1, 7] = 23.1f;
            newData[11, 2, 0] = -15; newData[11, 2, 1] = 32.3f; newData[11, 2, 2] = 29.9f; newData[11, 2, 3] = 28.2f; newData[11, 2, 4] = 28.2f; newData[11, 2, 5] = 28.2f; newData[11, 2, 6] = 28.2f; newData[11, 2, 7] = 24.8f;
            newData[11, 3, 0] = -10; newData[11, 3, 1] = 34.6f; newData[11, 3, 2] = 32.1f; newData[11, 3, 3] = 30.3f; newData[11, 3, 4] = 30.3f; newData[11, 3, 5] = 30.3f; newData[11, 3, 6] = 30.3f; newData[11, 3, 7] = 27.0f;
            newData[11, 4, 0] = -5; newData[11, 4, 1] = 37.8f; newData[11, 4, 2] = 35.1f; newData[11, 4, 3] = 33.3f; newData[11, 4, 4] = 33.3f; newData[11, 4, 5] = 33.3f; newData[11, 4, 6] = 33.3f; newData[11, 4, 7] = 29.9f;
            // Block 11 at row -2.5: 35.2 repeats across columns 3 to 6 before dropping to 31.8 in
            // column 7.
            newData[11, 5, 0] = -2.5f; newData[11, 5, 1] = 39.8f; newData[11, 5, 2] = 37.1f; newData[11, 5, 3] = 35.2f; newData[11, 5, 4] = 35.2f; newData[11, 5, 5] = 35.2f; newData[11, 5, 6] = 35.2f; newData[11, 5, 7] = 31.8f;
            newData[11, 6, 0] = 0; newData[11, 6, 1] = 42.1f; newData[11, 6, 2] = 39.4f; newData[11, 6, 3] = 37.4f; newData[11, 6, 4] = 37.4f; newData[11, 6, 5] = 37.4f; newData[11, 6, 6] = 37.4f; newData[11, 6, 7] = 33.0f;
            // From row 2 upward, column 6 of block 11 holds 38.8, below the 39.6 or 40.3 of
            // columns 3 to 5. The equal run therefore shrinks back to three columns in the upper
            // rows.
            newData[11, 7, 0] = 2f; newData[11, 7, 1] = 43.7f; newData[11, 7, 2] = 41.6f; newData[11, 7, 3] = 39.6f; newData[11, 7, 4] = 39.6f; newData[11, 7, 5] = 39.6f; newData[11, 7, 6] = 38.8f; newData[11, 7, 7] = 33.0f;
            newData[11, 8, 0] = 5; newData[11, 8, 1] = 46.6f; newData[11, 8, 2] = 43.3f; newData[11, 8, 3] = 40.3f; newData[11, 8, 4] = 40.3f; newData[11, 8, 5] = 40.3f; newData[11, 8, 6] = 38.8f; newData[11, 8, 7] = 33.0f;
            newData[11, 9, 0] = 6; newData[11, 9, 1] = 47.6f; newData[11, 9, 2] = 43.3f; newData[11, 9, 3] = 40.3f; newData[11, 9, 4] = 40.3f; newData[11, 9, 5] = 40.3f; newData[11, 9, 6] = 38.8f; newData[11, 9, 7] = 33.0f;
            // Row 7.5 of block 11 is the first of the fixed top rows: 47.8, 43.3, 40.3, 40.3,
            // 40.3, 38.8, 33.0, repeated through row 18. Rows 5 and 6 differ from it only in
            // column 1 (46.6 and 47.6).
            newData[11, 10, 0] = 7.5f; newData[11, 10, 1] = 47.8f; newData[11, 10, 2] = 43.3f; newData[11, 10, 3] = 40.3f; newData[11, 10, 4] = 40.3f; newData[11, 10, 5] = 40.3f; newData[11, 10, 6] = 38.8f; newData[11, 10, 7] = 33.0f;
            newData[11, 11, 0] = 10; newData[11, 11, 1] = 47.8f; newData[11, 11, 2] = 43.3f; newData[11, 11, 3] = 40.3f; newData[11, 11, 4] = 40.3f; newData[11, 11, 5] = 40.3f; newData[11, 11, 6] = 38.8f; newData[11, 11, 7] = 33.0f;
            newData[11, 12, 0] = 15; newData[11, 12, 1] = 47.8f; newData[11, 12, 2] = 43.3f; newData[11, 12, 3] = 40.3f; newData[11, 12, 4] = 40.3f; newData[11, 12, 5] = 40.3f; newData[11, 12, 6] = 38.8f; newData[11, 12, 7] = 33.0f;
            // Index [11,13,7] is the highest valid position in a 12 by 14 by 8 array, so this
            // statement completes the fill.
            newData[11, 13, 0] = 18; newData[11, 13, 1] = 47.8f; newData[11, 13, 2] = 43.3f; newData[11, 13, 3] = 40.3f; newData[11, 13, 4] = 40.3f; newData[11, 13, 5] = 40.3f; newData[11, 13, 6] = 38.8f; newData[11, 13, 7] = 33.0f;
            // Placed after all 1344 assignments, so the array given to Data is already complete at
            // the moment of assignment.
            Data = newData;
        }
    }
}
