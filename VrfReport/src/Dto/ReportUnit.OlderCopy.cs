/*
 * Base for each report line item. Each text field is stored as a VrfString that pairs a
 * localization key with a raw string, and it can only be assigned through its Set method because
 * its setter is private. QtyNumber, Id and PowerWiring are plain settable values kept next to
 * those texts.
 */
using System;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public abstract class ReportUnit : IReportUnit
    {
        public void SetCode(string value)
        {
            Code = new VrfString(VrfLocalization.Code, value);
        }
        public VrfString Code { get; private set; }

        public void SetType(string value)
        {
            Type = new VrfString(VrfLocalization.Type, value);
        }
        public VrfString Type { get; private set; }

        public void SetModel(string value)
        {
            Model = new VrfString(VrfLocalization.Model, value);
        }
        public VrfString Model { get; private set; }

        public void SetQty(string value)
        {
            Qty = new VrfString(VrfLocalization.Qty, value);
        }
        public VrfString Qty { get; private set; }

        public void SetPrice(string value)
        {
            Price = new VrfString(VrfLocalization.Price, value);
        }
        /// <summary>
        /// Numeric quantity kept apart from the Qty text; nothing here keeps the two in step.
        /// </summary>
        public double QtyNumber { get; set; }
        public int Id { get; set; }
        public VrfString Price { get; private set; }
        public VrfPowerWiring PowerWiring { get; set; }

    }
}
