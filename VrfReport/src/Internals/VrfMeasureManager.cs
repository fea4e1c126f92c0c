/*
 * Maps VrfMeasures members to unit strings taken from their MeasureAttribute, found by reflection
 * and indexed in a dictionary built on first use under a writer lock.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Vrf.Report.Internals
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public class MeasureAttribute : Attribute
	{

		private readonly string _value;

		public MeasureAttribute(string value)
		{
			_value = value;
		}

		public string Value
		{
			get { return _value; }
		}
	}

	public class VrfMeasureManager
	{
		private static readonly ReaderWriterLock rwl = new ReaderWriterLock();
		private static Dictionary<VrfMeasures, MeasureAttribute> _indexMeasures;

		public static string GetMeasureString(VrfMeasures measure)
		{
			// Unknown returns null before the index is touched, so that member needs no attribute.
			if (measure == VrfMeasures.Unknown)
			{
				return null;
			}

			if (_indexMeasures == null)
			{
				InitMeasureIndexes();
			}

			// Any member other than Unknown that has no MeasureAttribute makes the indexer throw.
			return _indexMeasures != null ? _indexMeasures[measure].Value : null;
		}

		private static void InitMeasureIndexes()
		{
			rwl.AcquireWriterLock(Timeout.Infinite);
			
			try
			{
				var indexMeasures = new Dictionary<VrfMeasures, MeasureAttribute>();

				Type type = typeof(VrfMeasures);

				foreach (VrfMeasures resource in Enum.GetValues(typeof(VrfMeasures)))
				{
					foreach (MeasureAttribute attributesValue in type.GetMember(resource.ToString())[0].GetCustomAttributes(typeof(MeasureAttribute), false))
					{
						// Add would throw on a duplicate key, but AllowMultiple is false, so each
						// member carries at most one attribute.
						indexMeasures.Add(resource, attributesValue);
					}
				}

				_indexMeasures = indexMeasures;
			}
			finally
			{
				rwl.ReleaseWriterLock();
			}
		}
	}
}
