/*
 * Maps each PelvezaMeasures value to the string in the MeasureAttribute on its enum member. The
 * map is built by reflection on the first non-NULL lookup and kept in a static field that all
 * callers share.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Pelveza.Report.Internals
{
    public class PelvezaMeasureManager
    {
        /// <summary>
        /// Null until the first lookup, then keyed by each enum value whose member carries a
        /// MeasureAttribute.
        /// </summary>
        private static Dictionary<PelvezaMeasures, MeasureAttribute> _indexMeasures = null;
        private static ReaderWriterLock rwl = new ReaderWriterLock();


        public static string GetMeasureString(PelvezaMeasures measure)
        {
            if (measure == PelvezaMeasures.NULL)
            {
                return null;
            }

            if (_indexMeasures == null)
            {
                InitMeasureIndexes();
            }

            // A value whose member lacks the attribute has no key, so the indexer throws
            // KeyNotFoundException.
            return _indexMeasures != null
                       ? _indexMeasures[measure].Value
                       : null;
        }

        private static void InitMeasureIndexes()
        {
            rwl.AcquireWriterLock(Timeout.Infinite);
            try
            {
                var indexMeasures = new Dictionary<PelvezaMeasures, MeasureAttribute>();

                Type type = typeof(PelvezaMeasures);

                foreach (Enum e in Enum.GetValues(typeof(PelvezaMeasures)))
                {
                    System.Reflection.MemberInfo memInfo = type.GetMember(e.ToString())[0];

                    object[] attrs = memInfo.GetCustomAttributes(typeof(MeasureAttribute), false);

                    foreach (MeasureAttribute attr in attrs)
                    {
                        indexMeasures.Add((PelvezaMeasures) e, attr);
                    }
                }

                // Assigned only after the loop completes, so a reader sees either null or the full
                // map.
                _indexMeasures = indexMeasures;
            }
            finally
            {
                rwl.ReleaseWriterLock();
            }
        }
    }
}
