/*
 * Fills TableBase's Data with one fixed page of correction factors and a source note.
 */
namespace Vrf.Core.DataTables
{
    internal class OUHeatingCapCorByLenHeight456HP : TableBase
    {
        public OUHeatingCapCorByLenHeight456HP()
            : base()
        {
            this.Comment = "FROM FILE Capacitygraphs.doc";
            // Row 0 lists 0 then nine rising values; rows 1 to 3 start with -30, 0 and 30, each
            // followed by nine factors falling from 1.
            this.Data = (float?[, ,])new float?[,,]
                        {
                            {
                                { 0f, 0, 19, 25, 39, 45, 60, 65, 82, 87},
                                { -30f, 1, 1, .997f, .99f, .987f, .98f, .9775f, .97f, .9675f },
                                { 0f, 1, 1, 1, .993f, .99f, .9825f, .98f, .9725f, .97f },
                                { 30f, 1, 1, 1, .993f, .99f, .9825f, .98f, .9725f, .97f },

                            }
                        };
        }
    }
}
