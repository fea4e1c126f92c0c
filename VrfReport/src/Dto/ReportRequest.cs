/*
 * Gathers everything one report run needs: metadata, print options, the system lists for each
 * section, logos, the wiring diagram and the localized labels. The constructor creates empty
 * metadata, print options and four system lists, while Options, the diagram and both logos stay
 * null until set. Contents is built from the whole request on its first read and then cached, so
 * systems and options should be filled before that first read. SystemDescription filters Systems
 * again on every read.
 */
using System.Collections.Generic;
using System.Drawing;
using Vrf.Report.Internals;

namespace Vrf.Report.Dto
{
    public class ReportRequest : IReportRequest
    {
        private ReportMetadata _metadata;
        private ReportSystems _systems;
        private ContentItems _contents;
        private IReportDiagram _projectWiringDiagram;

        public ReportRequest()
        {
            _systems = new ReportSystems();
            _metadata = new ReportMetadata();
            // These three lists are separate instances from Systems and from each other, so
            // filling one leaves the rest unchanged.
            this.EquipmentSystems = new ReportSystems();
            this.SummaryEquipmentListSystems = new ReportSystems();
            this.PriceSystems = new ReportSystems();
            this.PrintOptions = new MetaPrintOptions();
        }

        /// <summary>
        /// Static, so one currency value is shared by every request in the process rather than held
        /// by each instance.
        /// </summary>
        public static string Currency { get; set; }

        public MetaPrintOptions PrintOptions { get; set; }

        public ReportMetadata Metadata
        {
            get { return _metadata; }
            set { _metadata = value; }
        }

        /// <summary>
        /// The constructor does not set this, so it is null until a caller assigns it.
        /// </summary>
        public ReportOptions Options { get; set; }

        public BuildLevel BuildReportMode { get; set; }

        /// <summary>
        /// ContentHelper builds the list from the current request once. The cache is never cleared,
        /// so changes to systems or print options made afterwards are not reflected.
        /// </summary>
        public ContentItems Contents
        {
            get
            {
                if (_contents == null)
                    _contents = ContentHelper.FillContentList(this);
                return _contents;
            }
        }

        /// <summary>
        /// The setter swaps in another list instance; SystemDescription reads whichever list is
        /// current, but a Contents value already built keeps its earlier result.
        /// </summary>
        public ReportSystems Systems
        {
            get { return _systems; }
            set { _systems = value; }
        }

        public ReportSystems EquipmentSystems { get; set; }

        public ReportSystems SummaryEquipmentListSystems { set; get; }

        public ReportSystems PriceSystems { get; set; }

        public IReportDiagram ProjectWiringDiagram
        {
            get { return _projectWiringDiagram; }
            set { _projectWiringDiagram = value; }
        }

        public Image LorvolinLogo { get; set; }

        public Image CustomerLogo { get; set; }

        public VrfString ProjectVersion { get; private set; }

        /// <summary>
        /// Uses the same VrfVersion localization key as ReportMetadata.SetVrfVersion.
        /// </summary>
        public void SetProjectVersion(string version)
        {
            ProjectVersion = new VrfString(VrfLocalization.VrfVersion, version);
        }

        /// <summary>
        /// Returns a new list on each read holding only systems with at least one outdoor or indoor
        /// unit, e.g. systems with counts (0,0), (1,0) and (0,2) give the last two. Every system
        /// must have non-null Outdoors and Indoors, or the check throws.
        /// </summary>
        public List<ReportSystem> SystemDescription
        {
            get
            {
                List<ReportSystem> SystemWithIndoorOutdoor = new List<ReportSystem>();
                foreach (ReportSystem item in Systems)
                {
                    if (item.Outdoors.Count > 0 || item.Indoors.Count > 0)
                    {
                        SystemWithIndoorOutdoor.Add(item);
                    }
                }
                return SystemWithIndoorOutdoor;
            }
        }

        /// <summary>
        /// Each Label_ property forwards to the shared CommonStrings.Instance and holds no state of
        /// its own.
        /// </summary>
        public VrfLocalizedString Label_PrintFormTitle
        {
            get { return CommonStrings.Instance.ProjectPrintFormTitle; }
        }
        public VrfLocalizedString Label_FormHint
        {
            get { return CommonStrings.Instance.ProjectFormHint; }
        }

        public VrfLocalizedString Label_FileSelectingFilter
        {
            get { return CommonStrings.Instance.ProjectSelectingFilter; }
        }

        public VrfLocalizedString Label_ProjectWiringDiagram { get { return CommonStrings.Instance.ProjectWiringDiagram; } }

        public VrfLocalizedString Label_EquipmentList { get { return CommonStrings.Instance.EquipmentList; } }
        public VrfLocalizedString Label_SummaryEquipmentList { get { return CommonStrings.Instance.SummaryEquipmentList; } }
        public VrfLocalizedString Label_CalculationList { get { return CommonStrings.Instance.CalculationList; } }
        public VrfLocalizedString Label_ProjectDescription { get { return CommonStrings.Instance.ProjectDescription; } }
        public VrfLocalizedString Label_PriceList => CommonStrings.Instance.LabelPrice;
        public VrfLocalizedString Label_Warning => CommonStrings.Instance.Warnings;
        public VrfLocalizedString Label_UnitNo => CommonStrings.Instance.UnitNo;
        public VrfLocalizedString Label_Conditions => CommonStrings.Instance.Conditions;
        public VrfLocalizedString Label_PipeLengthEquivalentLength => CommonStrings.Instance.PipeLengthEquivalentLength;
        public VrfLocalizedString Label_Height => CommonStrings.Instance.Height;
        public VrfLocalizedString Label_EquivLength => CommonStrings.Instance.EquivLength;
        public VrfLocalizedString Label_Length => CommonStrings.Instance.Length;
        public VrfLocalizedString Label_Cooling => CommonStrings.Instance.Cooling;
        public VrfLocalizedString Label_Heating => CommonStrings.Instance.Heating;
        public VrfLocalizedString Label_Date => CommonStrings.Instance.Date;
        public VrfLocalizedString Label_Disclaimer => CommonStrings.Instance.Disclaimer;
        public VrfLocalizedString Label_CoolingIndoor => CommonStrings.Instance.CoolingIndoor;
        public VrfLocalizedString Label_HeatingIndoor => CommonStrings.Instance.HeatingIndoor;
        public VrfLocalizedString Label_Contents => CommonStrings.Instance.Contents;
        public VrfLocalizedString Label_RoomModel1 => CommonStrings.Instance.RoomModel1;
        public VrfLocalizedString Label_Nomina => CommonStrings.Instance.Nominal;
        public VrfLocalizedString Label_CorrectedCapacity => CommonStrings.Instance.CorectedCapacity;
    }
}
