/*
 * Builds one fixed three-dimensional table of nullable floats and hands it, with a text label, to
 * the TableBase base class through its Data and Comment members. The table is 12 slabs of 14 rows
 * by 8 columns. In every slab the first row and first column carry axis values, and the other 91
 * cells carry results. Nothing is computed at run time: the constructor fills an array literal and
 * assigns it, so editing means keeping the layout and the values. Whatever reads Data relies on
 * that layout, which is described at the array below.
 */
namespace Vrf.Core.DataTables
{
    /// <summary>
    /// Internal, so only code in the same assembly can create it. It adds no fields, properties or
    /// methods to TableBase, and all its content sits in the constructor. Each new instance
    /// allocates and fills its own array of 1,344 cells. Every cell in this table holds a value:
    /// the float? element type permits empty cells, but none occur here, so nothing in this class
    /// yields a null entry.
    /// </summary>
    internal class OUCoolingCapacity16HPMF2 : TableBase
    {
        /// <summary>
        /// Takes no arguments, so every instance carries identical content. For slabs 20 to 100,
        /// away from the lowered cells in the last rows, each result equals the slab's axis value
        /// times a factor fixed by column: 0.3, 0.36, 0.42, 0.45, 0.51, 0.57 and 0.63 for columns
        /// 14 through 25. For example, slab 50 at column 19 gives 50 × 0.45 = 22.5, matching the
        /// stored cell. Slabs 110 to 130 follow no single factor, and there columns 18 and 19 hold
        /// the same value, such as 46.1 for slab 110.
        /// </summary>
        public OUCoolingCapacity16HPMF2()
        {
            // Comment only stores a document file name as text. Nothing in this class reads it
            // back, and the numbers in Data do not depend on it.
            Comment = "TD831170_3way6NMF2_captable_stand.pdf";

            // Indexed as [slab, row, column]. Cell [s,0,0] is the slab's axis value, 20 to 130 in
            // steps of 10. Cells [s,0,1] to [s,0,7] are the column axis 14, 16, 18, 19, 21, 23 and
            // 25. Cells [s,1,0] to [s,13,0] are the row axis, -10 to 40 in steps of 5, then 43 and
            // 46. Both axes repeat unchanged in all 12 slabs. The steps are uneven, so a position
            // can't be found from a value by a fixed stride. The declared sizes 12, 14 and 8 must
            // match the literal exactly, or the code won't compile.
            float?[,,] table = new float?[12, 14, 8] {
                {
                    {new float?(20), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(-5), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(0), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(5), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(10), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(15), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(20), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(25), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(30), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(35), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(40), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(43), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)},
                    {new float?(46), new float?(6), new float?(7.2f), new float?(8.4f), new float?(9), new float?(10.2f), new float?(11.4f), new float?(12.6f)}
                },
                {
                    {new float?(30), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(-5), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(0), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(5), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(10), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(15), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(20), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(25), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(30), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(35), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(40), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(43), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)},
                    {new float?(46), new float?(9), new float?(10.8f), new float?(12.6f), new float?(13.5f), new float?(15.3f), new float?(17.1f), new float?(18.9f)}
                },
                {
                    {new float?(40), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(-5), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(0), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(5), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(10), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(15), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(20), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(25), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(30), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(35), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(40), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(43), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)},
                    {new float?(46), new float?(12), new float?(14.4f), new float?(16.8f), new float?(18), new float?(20.4f), new float?(22.8f), new float?(25.2f)}
                },
                {
                    {new float?(50), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(-5), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(0), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(5), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(10), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(15), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(20), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(25), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(30), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(35), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(40), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(43), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(31.5f)},
                    {new float?(46), new float?(15), new float?(18), new float?(21), new float?(22.5f), new float?(25.5f), new float?(28.5f), new float?(29.6f)}
                },
                {
                    {new float?(60), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(-5), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(0), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(5), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(10), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(15), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(20), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(25), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(30), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(35), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(40), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.8f)},
                    {new float?(43), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(30.6f), new float?(34.2f), new float?(37.5f)},
                    {new float?(46), new float?(18), new float?(21.6f), new float?(25.2f), new float?(27), new float?(29.6f), new float?(29.6f), new float?(29.6f)}
                },
                {
                    {new float?(70), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(-5), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(0), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(5), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(10), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(15), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(20), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(25), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(30), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(35), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(40), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(39.9f), new float?(44.1f)},
                    {new float?(43), new float?(21), new float?(25.2f), new float?(29.4f), new float?(31.5f), new float?(35.7f), new float?(37.5f), new float?(37.5f)},
                    {new float?(46), new float?(21), new float?(25.2f), new float?(29.4f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f)}
                },
                {
                    {new float?(80), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(50.4f)},
                    {new float?(-5), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(50.4f)},
                    {new float?(0), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(50.4f)},
                    {new float?(5), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(50.4f)},
                    {new float?(10), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(50.4f)},
                    {new float?(15), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(50.4f)},
                    {new float?(20), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(50.4f)},
                    {new float?(25), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(50.4f)},
                    {new float?(30), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(50.4f)},
                    {new float?(35), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(50.4f)},
                    {new float?(40), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(40.8f), new float?(45.6f), new float?(45.6f)},
                    {new float?(43), new float?(24), new float?(28.8f), new float?(33.6f), new float?(36), new float?(37.5f), new float?(37.5f), new float?(37.5f)},
                    {new float?(46), new float?(24), new float?(28.8f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f)}
                },
                {
                    {new float?(90), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.9f), new float?(51.3f), new float?(56.7f)},
                    {new float?(-5), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.9f), new float?(51.3f), new float?(56.7f)},
                    {new float?(0), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.9f), new float?(51.3f), new float?(56.7f)},
                    {new float?(5), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.9f), new float?(51.3f), new float?(56.7f)},
                    {new float?(10), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.9f), new float?(51.3f), new float?(56.7f)},
                    {new float?(15), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.9f), new float?(51.3f), new float?(56.7f)},
                    {new float?(20), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.9f), new float?(51.3f), new float?(56.7f)},
                    {new float?(25), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.9f), new float?(51.3f), new float?(56.7f)},
                    {new float?(30), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.9f), new float?(51.3f), new float?(56.7f)},
                    {new float?(35), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.9f), new float?(51.3f), new float?(55.5f)},
                    {new float?(40), new float?(27), new float?(32.4f), new float?(37.8f), new float?(40.5f), new float?(45.6f), new float?(45.6f), new float?(45.6f)},
                    {new float?(43), new float?(27), new float?(32.4f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f)},
                    {new float?(46), new float?(27), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f)}
                },
                {
                    {new float?(100), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(30), new float?(36), new float?(42), new float?(45), new float?(51), new float?(57), new float?(63)},
                    {new float?(-5), new float?(30), new float?(36), new float?(42), new float?(45), new float?(51), new float?(57), new float?(63)},
                    {new float?(0), new float?(30), new float?(36), new float?(42), new float?(45), new float?(51), new float?(57), new float?(63)},
                    {new float?(5), new float?(30), new float?(36), new float?(42), new float?(45), new float?(51), new float?(57), new float?(63)},
                    {new float?(10), new float?(30), new float?(36), new float?(42), new float?(45), new float?(51), new float?(57), new float?(63)},
                    {new float?(15), new float?(30), new float?(36), new float?(42), new float?(45), new float?(51), new float?(57), new float?(63)},
                    {new float?(20), new float?(30), new float?(36), new float?(42), new float?(45), new float?(51), new float?(57), new float?(63)},
                    {new float?(25), new float?(30), new float?(36), new float?(42), new float?(45), new float?(51), new float?(57), new float?(63)},
                    {new float?(30), new float?(30), new float?(36), new float?(42), new float?(45), new float?(51), new float?(57), new float?(61.6f)},
                    {new float?(35), new float?(30), new float?(36), new float?(42), new float?(45), new float?(51), new float?(55.2f), new float?(57.3f)},
                    {new float?(40), new float?(30), new float?(36), new float?(42), new float?(45), new float?(45.6f), new float?(45.6f), new float?(45.6f)},
                    {new float?(43), new float?(30), new float?(36), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f)},
                    {new float?(46), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f)}
                },
                {
                    {new float?(110), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(33.8f), new float?(40.6f), new float?(46.1f), new float?(46.1f), new float?(52.3f), new float?(58.4f), new float?(64.6f)},
                    {new float?(-5), new float?(33.8f), new float?(40.6f), new float?(46.1f), new float?(46.1f), new float?(52.3f), new float?(58.4f), new float?(64.6f)},
                    {new float?(0), new float?(33.8f), new float?(40.6f), new float?(46.1f), new float?(46.1f), new float?(52.3f), new float?(58.4f), new float?(64.6f)},
                    {new float?(5), new float?(33.8f), new float?(40.6f), new float?(46.1f), new float?(46.1f), new float?(52.3f), new float?(58.4f), new float?(64.6f)},
                    {new float?(10), new float?(33.8f), new float?(40.6f), new float?(46.1f), new float?(46.1f), new float?(52.3f), new float?(58.4f), new float?(64.6f)},
                    {new float?(15), new float?(33.8f), new float?(40.6f), new float?(46.1f), new float?(46.1f), new float?(52.3f), new float?(58.4f), new float?(64.6f)},
                    {new float?(20), new float?(33.8f), new float?(40.6f), new float?(46.1f), new float?(46.1f), new float?(52.3f), new float?(58.4f), new float?(64.6f)},
                    {new float?(25), new float?(33.8f), new float?(40.6f), new float?(46.1f), new float?(46.1f), new float?(52.3f), new float?(58.4f), new float?(64.6f)},
                    {new float?(30), new float?(33.8f), new float?(40.6f), new float?(46.1f), new float?(46.1f), new float?(52.3f), new float?(58.4f), new float?(62)},
                    {new float?(35), new float?(33.8f), new float?(40.6f), new float?(46.1f), new float?(46.1f), new float?(52.3f), new float?(55.5f), new float?(57.7f)},
                    {new float?(40), new float?(33.8f), new float?(40.6f), new float?(45.6f), new float?(45.6f), new float?(45.6f), new float?(45.6f), new float?(45.6f)},
                    {new float?(43), new float?(33.8f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f)},
                    {new float?(46), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f)}
                },
                {
                    {new float?(120), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(37.8f), new float?(45.4f), new float?(47.3f), new float?(47.3f), new float?(53.6f), new float?(59.9f), new float?(66.2f)},
                    {new float?(-5), new float?(37.8f), new float?(45.4f), new float?(47.3f), new float?(47.3f), new float?(53.6f), new float?(59.9f), new float?(66.2f)},
                    {new float?(0), new float?(37.8f), new float?(45.4f), new float?(47.3f), new float?(47.3f), new float?(53.6f), new float?(59.9f), new float?(66.2f)},
                    {new float?(5), new float?(37.8f), new float?(45.4f), new float?(47.3f), new float?(47.3f), new float?(53.6f), new float?(59.9f), new float?(66.2f)},
                    {new float?(10), new float?(37.8f), new float?(45.4f), new float?(47.3f), new float?(47.3f), new float?(53.6f), new float?(59.9f), new float?(66.2f)},
                    {new float?(15), new float?(37.8f), new float?(45.4f), new float?(47.3f), new float?(47.3f), new float?(53.6f), new float?(59.9f), new float?(66.2f)},
                    {new float?(20), new float?(37.8f), new float?(45.4f), new float?(47.3f), new float?(47.3f), new float?(53.6f), new float?(59.9f), new float?(66.2f)},
                    {new float?(25), new float?(37.8f), new float?(45.4f), new float?(47.3f), new float?(47.3f), new float?(53.6f), new float?(59.9f), new float?(66.2f)},
                    {new float?(30), new float?(37.8f), new float?(45.4f), new float?(47.3f), new float?(47.3f), new float?(53.6f), new float?(59.9f), new float?(62.5f)},
                    {new float?(35), new float?(37.8f), new float?(45.4f), new float?(47.3f), new float?(47.3f), new float?(53.6f), new float?(55.9f), new float?(58.1f)},
                    {new float?(40), new float?(37.8f), new float?(45.4f), new float?(45.6f), new float?(45.6f), new float?(45.6f), new float?(45.6f), new float?(45.6f)},
                    {new float?(43), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f)},
                    {new float?(46), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f)}
                },
                {
                    {new float?(130), new float?(14), new float?(16), new float?(18), new float?(19), new float?(21), new float?(23), new float?(25)},
                    {new float?(-10), new float?(41.9f), new float?(48.4f), new float?(48.4f), new float?(48.4f), new float?(54.8f), new float?(61.3f), new float?(67.7f)},
                    {new float?(-5), new float?(41.9f), new float?(48.4f), new float?(48.4f), new float?(48.4f), new float?(54.8f), new float?(61.3f), new float?(67.7f)},
                    {new float?(0), new float?(41.9f), new float?(48.4f), new float?(48.4f), new float?(48.4f), new float?(54.8f), new float?(61.3f), new float?(67.7f)},
                    {new float?(5), new float?(41.9f), new float?(48.4f), new float?(48.4f), new float?(48.4f), new float?(54.8f), new float?(61.3f), new float?(67.7f)},
                    {new float?(10), new float?(41.9f), new float?(48.4f), new float?(48.4f), new float?(48.4f), new float?(54.8f), new float?(61.3f), new float?(67.7f)},
                    {new float?(15), new float?(41.9f), new float?(48.4f), new float?(48.4f), new float?(48.4f), new float?(54.8f), new float?(61.3f), new float?(67.7f)},
                    {new float?(20), new float?(41.9f), new float?(48.4f), new float?(48.4f), new float?(48.4f), new float?(54.8f), new float?(61.3f), new float?(67.7f)},
                    {new float?(25), new float?(41.9f), new float?(48.4f), new float?(48.4f), new float?(48.4f), new float?(54.8f), new float?(61.3f), new float?(67.6f)},
                    {new float?(30), new float?(41.9f), new float?(48.4f), new float?(48.4f), new float?(48.4f), new float?(54.8f), new float?(60.6f), new float?(62.9f)},
                    {new float?(35), new float?(41.9f), new float?(48.4f), new float?(48.4f), new float?(48.4f), new float?(54.1f), new float?(56.3f), new float?(58.5f)},
                    {new float?(40), new float?(41.9f), new float?(45.6f), new float?(45.6f), new float?(45.6f), new float?(45.6f), new float?(45.6f), new float?(45.6f)},
                    {new float?(43), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f), new float?(37.5f)},
                    {new float?(46), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f), new float?(29.6f)}
                }
            };
            // Within a slab the early rows repeat, and the last rows hold lower results. In every
            // slab, row 40 never exceeds 45.6, row 43 never exceeds 37.5 and row 46 never exceeds
            // 29.6. Slab 100 shows this: rows -10 to 25 all read 30 through 63, row 30 ends at
            // 61.6, row 35 at 57.3, row 40 at 45.6 and row 43 at 37.5. Row 46 is 29.6 in every
            // column, including column 14, where the column factor would give 100 × 0.3 = 30.
            Data = table;
        }
    }
}
