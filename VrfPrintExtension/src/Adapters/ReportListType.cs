/*
 * Selects which kind of project list is built, equipment or price; Undefined is the default value.
 */
namespace VrfPrintExtension.Adapters
{
    public enum ReportListType
    {
        Undefined,
        Equipment,
        Price
    }
}
