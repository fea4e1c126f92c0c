/*
 * Stores warnings per system element in one static dictionary shared by every caller. It raises
 * the element's WarningAdded event when a new warning is added, and its WarningRemoved event when
 * the element loses its entry. RemoveWarning drops the entry once the last warning goes, and
 * ClearWarnings drops it at once. Group warnings are a list built lazily from localized texts.
 * HasGroupWarnings compares an indoor unit's stored warnings against that list using Warning
 * equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Pelveza.Collections;

using LanriDor;

namespace Vrf.Core
{
    public static class VrfWarnings
    {
        #region Fields
        /// <summary>
        /// Key presence is what HasWarnings reports, so entries must be removed rather than left
        /// empty.
        /// </summary>
        private static readonly Dictionary<SystemElementModel, List<Warning>> _warnings = new Dictionary<SystemElementModel, List<Warning>>();
        
        private static IList<Warning> _groupWarnings;
        #endregion Fields

        #region Properties
        private static IList<Warning> GroupWarnings
        {
            // Built on first access and then reused, so texts translated at that moment stay in
            // place for the rest of the run.
            get { return _groupWarnings ?? (_groupWarnings = new List<Warning>(GetLocalGroupWarnings())); }
        }
        #endregion Properties

        #region Methods
        public static bool HasWarnings(this SystemElementModel vrfEntity)
        {
            if (vrfEntity == null)
            {
                throw new ArgumentNullException("vrfEntity");
            }

            return _warnings.ContainsKey(vrfEntity);
        }

        public static bool HasGroupWarnings(this IndoorModel indoorModel)
        {
            if (indoorModel == null)
            {
                throw new ArgumentNullException("indoorModel");
            }

            List<Warning> warnings;
            // The comparison uses Warning equality through Contains, so the match depends on how
            // Warning defines equality.
            return _warnings.TryGetValue(indoorModel, out warnings) && warnings.Any(warning => GroupWarnings.Contains(warning));
        }

        public static void AddWarning(this SystemElementModel vrfEntity, Warning warning)
        {
            if (vrfEntity == null)
            {
                throw new ArgumentNullException("vrfEntity");
            }

            if (warning == null)
            {
                throw new ArgumentNullException("warning");
            }

            List< Warning> warnings = _warnings.GetOrAdd(vrfEntity);
            // A warning equal to one already stored is ignored and raises no event. Each new
            // warning raises WarningAdded once.
            if (!warnings.Contains(warning))
            {
                warnings.Add(warning);
                vrfEntity.RaiseWarningAdded();
            }
        }

        public static IEnumerable<Warning> GetWarnings(this SystemElementModel vrfEntity)
        {
            if (vrfEntity == null)
            {
                throw new ArgumentNullException("vrfEntity");
            }

            List<Warning> warnings;
            if (_warnings.TryGetValue(vrfEntity, out warnings))
            {
                // Returns the stored list itself, not a copy. An element without an entry gets
                // null rather than an empty sequence, so callers must check for null.
                return warnings;
            }
            return null;
        }

        internal static void RemoveWarning(this SystemElementModel vrfEntity, Warning warning)
        {
            if (vrfEntity == null)
            {
                throw new ArgumentNullException("vrfEntity");
            }

            if (warning == null)
            {
                throw new ArgumentNullException("warning");
            }

            // An element with no entry is left untouched and raises no event.
            if (_warnings.ContainsKey(vrfEntity))
            {
                List< Warning> warnings = _warnings.GetOrAdd(vrfEntity);
                if (warnings.Contains(warning))
                {
                    warnings.Remove(warning);
                    // The removed event fires only when the last warning goes. The empty list
                    // is dropped as a key, so HasWarnings reports false afterwards.
                    if (warnings.Count == 0)
                    {
                        _warnings.Remove(vrfEntity);
                        vrfEntity.RaiseWarningRemoved();
                    }
                }
            }
        }

        internal static void ClearWarnings(this SystemElementModel vrfEntity)
        {
            if (vrfEntity == null)
            {
                throw new ArgumentNullException("vrfEntity");
            }

            // WarningRemoved fires only when an entry existed, however many warnings it held.
            if (_warnings.ContainsKey(vrfEntity))
            {
                _warnings.Remove(vrfEntity);
                vrfEntity.RaiseWarningRemoved();
            }
        }

        #region Utilities
        private static IEnumerable<Warning> GetLocalGroupWarnings()
        {
            // Each public field of the group warnings localization class supplies an int text id.
            // GetRawConstantValue requires a constant field, and the cast requires an int value.
            // Every resulting warning gets WarningId.Undefined and differs only in its translated
            // message.
            return from field in typeof(Localization.LocalizationTextId.GroupWarnings.Local).GetFields()
                   let warningId = (int)field.GetRawConstantValue()
                   select new Warning(WarningId.Undefined, TSApplication.Instance.translateString(warningId));
        }
        #endregion Utilities
        #endregion Methods
    }
}
