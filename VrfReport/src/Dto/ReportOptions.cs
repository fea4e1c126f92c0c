/*
 * Declares an options type that carries no members or state.
 */
namespace Vrf.Report.Dto
{
    public class ReportOptions
    {
        public ReportOptions()
        {
        }
    }
}
