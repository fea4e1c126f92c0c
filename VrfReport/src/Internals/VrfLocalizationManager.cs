/*
 * Turns VrfLocalization members into display text by reading their Resource or ResourceText
 * attributes through reflection. Two dictionaries are built on first use: one maps members to
 * attributes of exactly type Resource for plain strings, and the other maps members to
 * ResourceText attributes for texts looked up with an extra id. Each lookup asks the static
 * TranslationProvider first, then falls back to the attribute's default value and then its id.
 * Each index is built under a writer lock in a local dictionary and assigned only when complete.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Vrf.Report.Internals
{

	public class VrfLocalizationManager
	{
		private static readonly ReaderWriterLock stringsLock = new ReaderWriterLock();
		private static readonly ReaderWriterLock textsLock = new ReaderWriterLock();
		private static Dictionary<VrfLocalization, Resource> _indexStrings;
		private static Dictionary<VrfLocalization, ResourceText> _indexTexts;

		/// <summary>
		/// Can only be set from outside; while it is null, every lookup returns the attribute's
		/// default.
		/// </summary>
		public static ITranslationProvider TranslationProvider
		{
			private get;
			set;
		}

		public static string GetLocalizedText(VrfLocalization localization, string id)
		{
			if (_indexTexts == null)
			{
				InitTextIndexes();
			}

			// The indexer throws for a member without a ResourceText attribute, so the
			// empty-string return below is reached only when no index exists.
			var resource = _indexTexts != null ? _indexTexts[localization] : null;

			if (resource == null)
			{
				return "";
			}

			string localizedValue = null;

			if (TranslationProvider != null)
			{
				localizedValue = TranslationProvider.Translate(GetTranslationKey(resource.ResourceId, id));
			}

			if (String.IsNullOrEmpty(localizedValue))
			{
				// An empty translation counts as missing, so the default text is used, or the
				// resource id when the default is null.
				localizedValue = resource.DefaultValue ?? resource.ResourceId;
			}

			return localizedValue;
		}

		private static string GetTranslationKey(string resourceId, string id)
		{
			if (String.IsNullOrEmpty(id))
			{
				return resourceId;
			}

			// Example: resource id Desc with id Unit_A gives the key Desc_Unit_A, while a null or
			// empty id gives plain Desc.
			return String.Format("{0}_{1}", resourceId, id);
		}

		public static string GetLocalizedString(VrfLocalization localization)
		{
			if (_indexStrings == null)
			{
				InitStringIndexes();
			}

			Resource resource = null;

			try 
			{	        
			    // The catch rethrows unchanged, so a member without an exact Resource attribute
			    // still raises the dictionary's missing-key exception.
			    resource = _indexStrings != null ? _indexStrings[localization] : null;
			}
			catch (Exception)
			{
				throw;
			}

			if (resource == null)
			{
				return "";
			}

			string localizedValue = null;

			if (TranslationProvider != null)
			{
				localizedValue = TranslationProvider.Translate(resource.ResourceId);
			}

			if (String.IsNullOrEmpty(localizedValue))
			{
				localizedValue = resource.DefaultValue ?? resource.ResourceId;
			}

			return localizedValue;
		}

		private static void InitTextIndexes()
		{
			textsLock.AcquireWriterLock(Timeout.Infinite);

			try
			{
				var indexTexts = new Dictionary<VrfLocalization, ResourceText>();

				Type type = typeof(VrfLocalization);

				foreach (VrfLocalization resource in Enum.GetValues(typeof(VrfLocalization)))
				{
					foreach (ResourceText attributesValue in type.GetMember(resource.ToString())[0].GetCustomAttributes(typeof(ResourceText), false))
					{
						indexTexts.Add(resource, attributesValue);
					}
				}

				_indexTexts = indexTexts;
			}
			finally
			{
				textsLock.ReleaseWriterLock();
			}
		}

		private static void InitStringIndexes()
		{
			stringsLock.AcquireWriterLock(Timeout.Infinite);

			try
			{
				var indexStrings = new Dictionary<VrfLocalization, Resource>();

				Type type = typeof(VrfLocalization);

				foreach (VrfLocalization resource in Enum.GetValues(typeof(VrfLocalization)))
				{
					foreach (Resource attributesValue in type.GetMember(resource.ToString())[0].GetCustomAttributes(typeof(Resource), false))
					{
						// Asking for Resource also returns ResourceText instances, so this
						// exact-type check keeps them out of the string index.
						if (attributesValue.GetType() == typeof(Resource))
						{
							indexStrings.Add(resource, attributesValue);
						}
					}
				}

				_indexStrings = indexStrings;
			}
			finally
			{
				stringsLock.ReleaseWriterLock();
			}
		}
	}
}
