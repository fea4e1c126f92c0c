using System;

namespace LanriDor.Components
{
	/// <summary>
	/// Marks a parameter that must not be null; a code annotation with no effect at run time.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.ReturnValue)]
	internal sealed class NotNullAttribute : Attribute
	{
	}
}
