/*
 * Attribute that pairs a resource id with a default text on an enum member; VrfLocalizationManager
 * indexes members by it and uses that default when no translation is found.
 */
using System;

namespace Vrf.Report.Internals
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public class Resource : Attribute
	{

		private readonly string _defaultValue;
		private readonly string _resourceId;

		public Resource(string resourceId, string defaultValue)
		{
			_resourceId = resourceId;
			_defaultValue = defaultValue;
		}

		public string ResourceId
		{
			get { return _resourceId; }
		}

		public string DefaultValue
		{
			get { return _defaultValue; }
		}
	}
}
