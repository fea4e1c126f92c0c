/*
 * Extension methods that bridge the newer system model to its legacy counterpart and classify
 * systems by type. CopyWiringGroups mirrors each wire group into the legacy model and points every
 * member indoor at that legacy group. Most of the classifiers compare the string from
 * GetSystemType against fixed type names, ignoring case with invariant-culture rules. The
 * classifiers come in pairs, one for SystemModel and one for the legacy TSystem, and several of
 * them share private string predicates. GetIndoorUnitNamesInProjectByModel collects, system by
 * system, the names of indoor units whose model matches, and joins them into one text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LanriDor;

namespace Vrf.Core
{
	public static class SystemModelExtensions
	{
		#region Methods
		/// <summary>
		/// Appends to the legacy WiringGroups list without clearing it, so each call adds one more
		/// legacy group per wire group.
		/// </summary>
		public static void CopyWiringGroups(this SystemModel systemModel)
		{
			foreach (WireGroupModel wireGroup in systemModel.WireGroups)
			{
				// True when at least one indoor in the group has T10 set, and false for a group
				// with no items.
				var t10InGroup = wireGroup.Items.Any(indoorModel => indoorModel.T10);
				var legacyWireGroup = new TWiringGroup
				{
					groupID = wireGroup.Id,
					T10InGroup = t10InGroup,
					masterIndoor = wireGroup.Master.LegacyModel
				};
				systemModel.LegacyModel.WiringGroups.Add(legacyWireGroup);

				// Each member indoor gets a reference to the same legacy group object that was
				// just added to the list, so both sides point at one shared instance.
				foreach (IndoorModel indoor in wireGroup.Items)
				{
					indoor.LegacyModel.group = legacyWireGroup;
				}
			}
		}

		public static IEnumerable<VrfUnitModel> GetUnits(this SystemModel systemModel)
		{
			// Indoors come first, then outdoors. Concat is deferred, so the collections are read
			// only when the result is enumerated.
			return systemModel.Indoors.Cast<VrfUnitModel>().Concat(systemModel.Outdoors.Cast<VrfUnitModel>());
		}

		public static IEnumerable<VrfItemModel> GetPipeItems(this SystemModel systemModel)
		{
			return systemModel.Solenoids.Cast<VrfItemModel>().Concat(systemModel.PipeBranches.Cast<VrfItemModel>());
		}

		public static IEnumerable<VrfItemModel> GetWireItems(this SystemModel systemModel)
		{
			return systemModel.WireBranchs.Cast<VrfItemModel>().Concat(systemModel.InterfaceAdaptors.Cast<VrfItemModel>());
		}

		/// <summary>
		/// Matches the types Mini and Mini_H.
		/// </summary>
		public static bool IsMini(this SystemModel systemModel)
		{
			return IsSystemTypeMini(systemModel.GetSystemType());
		}

		public static bool IsMini(this TSystem tSystem)
		{
			return IsSystemTypeMini(tSystem.GetSystemType());
		}

		/// <summary>
		/// Matches the four types 6, 6H, 6_1 and 6H_1. IsEcoi6N narrows this to 6_1 alone.
		/// </summary>
		public static bool IsEcoi(this SystemModel systemModel)
		{
			return IsSystemTypeEcoi(systemModel.GetSystemType());
		}

		public static bool IsEcoi(this TSystem tSsystem)
		{
			return IsSystemTypeEcoi(tSsystem.GetSystemType());
		}

		public static bool IsEcoi6N(this SystemModel systemModel)
		{
			var systemType = systemModel.GetSystemType();
			return systemType.Equals("6_1", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Counts Mini, MF2 and MF2 HighCOP systems as Ecoi as well, on top of the four Ecoi types.
		/// This method is defined only for TSystem.
		/// </summary>
		public static bool IsAllEcoi(this TSystem tSystem)
		{
			string systemType = tSystem.GetSystemType();
			return systemType.IsSystemTypeEcoi() || systemType.IsSystemTypeMini() || systemType.IsSystemTypeMf2() || systemType.IsSystemTypeMf2HighCop();
		}

		public static bool IsGhp(this SystemModel systemModel)
		{
			return IsSystemTypeGhp(systemModel.GetSystemType());
		}

		public static bool IsGhp(this TSystem tSystem)
		{
            return IsSystemTypeGhp(tSystem.GetSystemType());
		}

		public static bool IsFsm(this SystemModel systemModel)
		{
			// True for either the FSM_4_5_6 type or the FSM_8_10 type.
			return systemModel.IsFsm456() || systemModel.IsFsm810();
		}

		public static bool IsFsm456(this SystemModel systemModel)
		{
			var systemType = systemModel.GetSystemType();
			return systemType.Equals("FSM_4_5_6", StringComparison.InvariantCultureIgnoreCase);
		}

        public static bool IsFsm456(this TSystem system)
        {
            var systemType = system.GetSystemType();
            return systemType.Equals("FSM_4_5_6", StringComparison.InvariantCultureIgnoreCase);
        }

		public static bool IsFsm810(this SystemModel systemModel)
		{
			var systemType = systemModel.GetSystemType();
			return systemType.Equals("FSM_8_10", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Delegates to the model's own PAC check instead of comparing type strings.
		/// </summary>
		public static bool IsSplit(this SystemModel systemModel)
		{
			return systemModel.IsPac();
		}

		public static bool IsSplit(this TSystem tSystem)
		{
			return tSystem.isPAC();
		}

		public static bool IsBigPACi(this SystemModel systemModel)
		{
			return systemModel.GetSystemType().Equals("BigPACi", StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool IsBigPACi(this TSystem tSystem)
		{
			return tSystem.GetSystemType().Equals("BigPACi", StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool IsElitePACi(this SystemModel systemModel)
		{
			return systemModel.GetSystemType().Equals("ElitePACi", StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool IsElitePACi(this TSystem tSystem)
		{
			return tSystem.GetSystemType().Equals("ElitePACi", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Matches the type string StandartPACi exactly as written here, ignoring case.
		/// </summary>
		public static bool IsStandardPACi(this SystemModel systemModel)
		{
			return systemModel.GetSystemType().Equals("StandartPACi", StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool IsStandardPACi(this TSystem tSystem)
		{
			return tSystem.GetSystemType().Equals("StandartPACi", StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool IsMf2(this TSystem systemModel)
		{
			return systemModel.GetSystemType().Equals("5_MF2", StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool IsMf2HighCop(this TSystem tSystem)
		{
			return tSystem.GetSystemType().Equals("5_MF2_HighCOP", StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool IsMf2(this SystemModel systemModel)
		{
			return systemModel.GetSystemType().Equals("5_MF2", StringComparison.InvariantCultureIgnoreCase);
		}

		public static bool IsMf2HighCop(this SystemModel systemModel)
		{
			return systemModel.GetSystemType().Equals("5_MF2_HighCOP", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Accepts Split, BigPACi and ElitePACi.
		/// </summary>
		private static bool IsSystemTypeSplit(this string systemType)
		{
			return systemType.Equals("Split", StringComparison.InvariantCultureIgnoreCase) ||
				systemType.Equals("BigPACi", StringComparison.InvariantCultureIgnoreCase) ||
					systemType.Equals("ElitePACi", StringComparison.InvariantCultureIgnoreCase);
		}

		private static bool IsSystemTypeEcoi(this string systemType)
		{
			return systemType.Equals("6", StringComparison.InvariantCultureIgnoreCase) ||
				systemType.Equals("6H", StringComparison.InvariantCultureIgnoreCase) ||
					systemType.Equals("6_1", StringComparison.InvariantCultureIgnoreCase) ||
						systemType.Equals("6H_1", StringComparison.InvariantCultureIgnoreCase);
		}

		private static bool IsSystemTypeGhp(this string systemType)
		{
			return systemType.Equals("GHP", StringComparison.InvariantCultureIgnoreCase);
		}

		private static bool IsSystemTypeMini(this string systemType)
		{
			return systemType.Equals("Mini", StringComparison.InvariantCultureIgnoreCase) ||
				systemType.Equals("Mini_H", StringComparison.InvariantCultureIgnoreCase);
		}

		private static bool IsSystemTypeMf2(this string systemType)
		{
			return systemType.Equals("5_MF2", StringComparison.InvariantCultureIgnoreCase);
		}

		private static bool IsSystemTypeMf2HighCop(this string systemType)
		{
			return systemType.Equals("5_MF2_HighCOP", StringComparison.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Joins the per-system entries with single spaces. With formatForPrint, system A holding
		/// U1 and U2 and system B holding U3 give "\nA: U1, U2 \nB: U3". The length check returns
		/// an empty string when nothing matches, because Aggregate throws on an empty sequence.
		/// </summary>
		public static string GetIndoorUnitNamesInProjectByModel(this IEnumerable<SystemModel> systemModels, string modelName, bool formatForPrint = true, bool getExtensionUnits = false)
		{
			string[] indoorUnitNames = GetIndoorUnitNamesInSystemByModel(systemModels, modelName, formatForPrint, getExtensionUnits).ToArray();

			return indoorUnitNames.Length > 0 ? indoorUnitNames.Aggregate((str1, str2) => str1 + " " + str2)
											  : String.Empty;
		}

		/// <summary>
		/// An iterator. A null or empty modelName yields nothing. A system contributes one entry
		/// only when at least one of its units matches and has a non-empty name.
		/// </summary>
		private static IEnumerable<string> GetIndoorUnitNamesInSystemByModel(IEnumerable<SystemModel> systemModels, string modelName, bool formatForPrint = true,
			bool getExtensionUnits = false)
		{
			if (!String.IsNullOrEmpty(modelName))
			{
				foreach (var systemModel in systemModels)
				{
					// A unit qualifies when its extension status equals getExtensionUnits, so the
					// result holds either only extension units or only non-extension units. Its
					// model name must also equal modelName ignoring case, or contain it as a
					// case-sensitive substring.
					string[] indoorUnitNames = systemModel.Indoors.Where(indoor => indoor.IsExtension() == getExtensionUnits && (indoor.ModelName.Equals(modelName, StringComparison.InvariantCultureIgnoreCase) ||
																				   indoor.ModelName.Contains(modelName)))
																	.Select(indoor => indoor.UnitName)
																	.Where(unitName => !String.IsNullOrEmpty(unitName))
																	.ToArray();

					if (indoorUnitNames.Length > 0)
					{
						// For print, each entry starts on a new line as "Name: ". Otherwise it
						// starts with a leading space as " Name: ".
						StringBuilder stringBuilder = formatForPrint ? new StringBuilder(String.Format("{0}{1}: ", Environment.NewLine, systemModel.SystemName))
																	 : new StringBuilder(String.Format(" {0}: ", systemModel.SystemName));

						// The first name is written bare and each later name is preceded by ", ",
						// so there is no trailing separator.
						stringBuilder.Append(indoorUnitNames[0]);
						for (int i = 1; i < indoorUnitNames.Length; i++)
						{
							stringBuilder.Append(", ");
							stringBuilder.Append(indoorUnitNames[i]);
						}

						yield return stringBuilder.ToString();
					}
				}
			}
		}
		#endregion // Methods
	}
}
