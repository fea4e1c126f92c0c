namespace Vrf.Persistence.Data
{
    public partial class SystemMountingData : SystemData
    {
    }
}
