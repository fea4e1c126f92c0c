/*
 * Subtype of Resource for texts looked up with an extra id; the manager indexes it apart from
 * exact Resource attributes.
 */
using System;

namespace Vrf.Report.Internals
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public class ResourceText : Resource
	{

		public ResourceText(string resourceId, string defaultValue)
			: base(resourceId, defaultValue)
		{
		}

	}
}
