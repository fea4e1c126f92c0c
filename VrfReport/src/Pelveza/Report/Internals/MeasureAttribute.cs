/*
 * Attribute carrying one string, which the measure manager reads from PelvezaMeasures members
 * through Value.
 */
using System;

namespace Pelveza.Report.Internals
{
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
}
