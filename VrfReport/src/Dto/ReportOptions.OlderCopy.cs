/*
 * Defines the controller entries of a report: Regulation and ProjectController, each with a
 * description text, a quantity and a model name, plus a list type for each. ReportOptions has no
 * members. The two entry classes differ only in the localization key of the description and the
 * placeholder text that HasDescription checks against.
 */
using System.Collections.Generic;
using System;

using DevExpress.XtraReports.UI;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportOptions
    {
    }
    public class Regulation
    {
        public VrfText DescriptionAboutController { get; private set; }

        public void SetDescriptionAboutController(string value)
        {
            this.DescriptionAboutController = new VrfText(VrfLocalization.Regulation, value);
        }

        public VrfString Qty { get; set; }

        public void SetQty(string value)
        {
            // Qty and NameController are built as VrfStringName but held as VrfString, and unlike
            // the description they also have public setters.
            this.Qty = new VrfStringName(VrfLocalization.Qty, value);
        }

        public VrfString NameController { get; set; }
        public void SetNameController(string value)
        {
            this.NameController = new VrfStringName(VrfLocalization.Model, value);
        }

        public bool HasDescription
        {
            // Reads DescriptionAboutController.Value, so SetDescriptionAboutController has to run
            // first; the result is false when the text equals the placeholder "Info Controller".
            get { return !DescriptionAboutController.Value.Equals("Info Controller"); }
        }
    }
    public class Regulations : List<Regulation> { }

    public class ProjectController
    {
        public VrfText DescriptionAboutController { get; private set; }

        public void SetDescriptionAboutController(string value)
        {
            this.DescriptionAboutController = new VrfText(VrfLocalization.ProjectControllers, value);
        }

        public VrfString Qty { get; set; }

        public void SetQty(string value)
        {
            this.Qty = new VrfStringName(VrfLocalization.Qty, value);
        }

        public VrfString NameController  { get; set; }
        public void SetNameController(string value)
        {
            this.NameController = new VrfStringName(VrfLocalization.Model, value);
        }

        public bool HasDescription
        {
            // Same check as in Regulation, against the placeholder "Info ProjectController".
            get { return !DescriptionAboutController.Value.Equals("Info ProjectController"); }
        }
    }
    public class ProjectControllers : List<ProjectController> { }
}
