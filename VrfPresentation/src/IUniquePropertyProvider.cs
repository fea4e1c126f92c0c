using System.Collections.Generic;

namespace Vrf.Presentation
{
	/// <summary>
	/// Supplies the values already in use for a property, so that editors can reject duplicates.
	/// </summary>
	internal interface IUniquePropertyProvider
	{
		/// <summary>
		///  Get all unique items except values of the same element,
		///  so that we may have the same value now and can change it to any value
		///  we would like on a specific item.
		/// </summary>
		IEnumerable<object> GetUniqueItems(string propertyName);
	}
}
