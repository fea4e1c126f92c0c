/*
 * Fills TableBase's Data with one fixed page of correction factors, laid out like
 * OUHeatingCapCorByLenHeight456HP but with fifteen header columns.
 */
namespace Vrf.Core.DataTables
{
    internal class OUHeatingCapCorByLenHeight810HP : TableBase
    {
        public OUHeatingCapCorByLenHeight810HP()
            : base()
        {
            this.Comment = "FROM FILE Capacitygraphs.doc";
            // Header values come in adjacent pairs (12/13, 28/29 and so on), so factors step
            // across narrow bands; rows start with -50, 0 and 40, and along each row factors never
            // rise.
            this.Data = (float?[, ,])new float?[,,]
                        {
                            {
                                { 0f, 0, 12, 13, 28, 29, 42, 43, 56, 57, 69, 70, 83, 84, 97, 98},
                                {-50f,  1f,     1f,    .9994f,  .99f,     .9894f,  .98f,      .9793f,  .97f,     .9693f,  .96f,      .9593f,  .95f,      .9493f,  .94f,      .9393f},
                                {  0f,  1f,     1f,    .9994f,  .9906f,   .9894f,  .9807f,    .9793f,  .9707f,   .9693f,  .9607f,    .9593f,  .9507f,    .9493f,  .9407f,    .9393f},
                                { 40f,  1f,     1f,     1f,     .9906f,   .99f,     .9807f,    .98f,     .9707f,   .97f,     .9607f,    .96f,     .9507f,    .95f,     .9407f,    .94f}
                            }
                        };
        }
    }
}
