namespace Vrf.Presentation.ViewModels
{
    /// <summary>
    /// An item where a refrigerant pipe splits: a branch, a header or a solenoid box.
    /// </summary>
    public interface IPipeSplitterViewModel : IItemViewModel
    {
    }
}
