namespace Vrf.Presentation.Presenters
{
	/// <summary>
	/// Represents alignment type that can be applied to the ItemViewModel
	/// </summary>
	public enum AlignType
	{ 
		/// <summary>
		/// The values are not consecutive and not in member order. Code may rely on these exact
		/// numbers, so do not renumber them.
		/// </summary>
		AlignUnitsVertical = 1787,
		AlignUnitsHorizontal = 1784,
		AlignUnitsLeft = 1783,
		AlignUnitsRight = 1785,
		AlignUnitsTop = 1786,		
		AlignUnitsBottom = 1788
	}
}
