using System;

namespace Vrf.Presentation
{
	/// <summary>
	/// Represents types of conflict resolver.
	/// </summary>
	[Flags]
	public enum ResolverType
	{
		/// <summary>
		/// A flags enum, so values combine. All equals 3, which is Mounting and Principle together.
		/// </summary>
		Undefined = 0,
		Mounting = 1,
		Principle = 2,
		All = Mounting | Principle
	}
}
