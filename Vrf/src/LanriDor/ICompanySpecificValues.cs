/*
 * Declares the read-only values one branding supplies: a logo, many model-name strings grouped by
 * name prefix, two boolean switches, an internal files directory and two lookup methods. Every
 * member is a get-only property or a method, so callers can only read whatever the implementing
 * class returns. Each implementer must provide every member.
 */
using LanriDor;
namespace LanriDor
{
    /// <summary>
    /// Supplies the model names and options that differ by branding.
    /// </summary>
    public interface  ICompanySpecificValues
    {
        /// <summary>
        /// Like every property here it has only a getter, so an implementer fixes the value and no
        /// caller can replace it.
        /// </summary>
        string AirconLogo { get; }

        /// <summary>
        /// The property names keep the model spellings as they stand; renaming one changes the
        /// interface and breaks every implementer and caller that uses it.
        /// </summary>
        string contFSM_CZ_RT1 { get; }
        string contFSM_CZ_RWS1 { get; }
        string contFSM_CZ_RWC1 { get; }
        string recFSM_CZ_RWRU1 { get; }
        string recFSM_CZ_RWRM1 { get; }
        string contFSM_CZ_RD1 { get; }
        string InterfaceAdaptorForFSMAsRemoteControl { get; }

        string ExpansionValve56 { get; }    
        string ExpansionValve160 { get; }
        string contRCS_TM80BG { get; }
        string contRCS_KR1EG { get; }
        string contRCS_KR1AG { get; }
        string contRCS_SH80EQG_WL { get; }
        string contRCS_TRP80BG_WL { get; }
        string contRCS_BH80BG_WL { get; }
        string contRCS_SS80BG_WL { get; }
        string contRCS_SH1BG { get; }
        string contRCS_XM18BG_WL { get; }
        string OldWirelessControllerModel { get; }

        string contSHA_KC64AGB { get; }
        string contSHA_KC64AG { get; }
        /// <summary>
        /// Differs from contSHA_KW64EG further down only in its prefix; the two are separate
        /// members and both must be implemented.
        /// </summary>
        string conSHA_KW64EG { get; }
        string contSHA_TM64AGB { get; }
        string contSHA_TM64AG { get; }
        string contSHA_KA128AGB { get; }
        string contSHA_KL4UGB { get; }
        string contSHA_KW64EG { get; }
        string contSHA_KT256EG { get; }
        string contSHA_KC16KAGB { get; }
        string contSHA_KT256BG { get; }
        string contACC_XSP4U1GB { get; }
        string contACC_XSP4U1G { get; }
        string contSHA_LN16UGB { get; }
        string contACC_SP1AGB { get; }
        string contACC_SP16TAGB { get; }
        string contACC_BCARD1AGB { get; }
        string contTECS_5000AG { get; }
        string contTECS_5000BG { get; }
        string contTECS_5000GG { get; }
        string contTECS_5000KG { get; }
        string contTECS_5000WG { get; }
        string contAMY_Software { get; }

        /// <summary>
        /// The blank-line groups are layout only, since member order in an interface has no effect
        /// on implementers.
        /// </summary>
        string pipeAPR_CHP680BG { get; }
        string pipeAPR_CHP1350BG { get; }
        string pipeAPR_P160BG { get; }
        string pipeAPR_P680BG { get; }
        string pipeAPR_P1350BG { get; }
        string pipeAPR_CHRZP680BGB { get; }
        string pipeAPR_CJRZP1350BGB { get; }
        string pipeAPR_RZP224BGB { get; }
        string pipeAPR_RZP680BGB { get; }
        string pipeAPR_RZP1350BGB { get; }
        string pipeSGP_HCH280K { get; }
        string pipeSGP_HCH560K { get; }
        string pipeSGP_HCH280M { get; }
        string pipeAPR_SLKG { get; }

        string accART_K45AGB { get; }
        string accCMB_GS140AGB { get; }
        string accCMB_FS140AGB { get; }
        string accINS_DS16EQ { get; }
        string accDKT_GS16EQ { get; }
        string rboxACC_3WAY_AGB { get; }
        string rboxACC_3WAY_EG { get; }
        string rboxATK_RZP56BGWB { get; }
        string rboxATK_RZP160BGWB { get; }
        string rboxATK_RX160AGB { get; }
        string rboxATK_SVRK56B { get; }
        string rboxATK_SVRK160B { get; }

        string pacInSPW_D705H  { get; }
        string pacInSPW_D905H  { get; }
        string pacOutSPW_C706VH8 { get; }
        string pacOutSPW_C906VH8 { get; }

        /// <summary>
        /// A branding switch that other code can read to change behaviour.
        /// </summary>
        bool IsLorvolin { get; }

        /// <summary>
        /// A second switch, read on its own and unrelated in this interface to IsLorvolin.
        /// </summary>
        bool IsShowFSmultySeries { get; }

        string BasicModule_CZ_CSWKC2 { get; }
        string DistributionRatioModule_CZ_CSWAC2 { get; }
        string BACnetModule_CZ_CSWBC2 { get; }
        string GraphicModule_CZ_CSWGC2 { get; }
        string WebModule_CZ_CSWWC2 { get; }
        string CZ_T10 { get; }

        /// <summary>
        /// The only directory value here; it is a plain string like the model names.
        /// </summary>
        string InternalFilesDirectory { get; }

        /// <summary>
        /// Declared apart from the pipeSGP_ group above, yet it is implemented and read like any
        /// other property.
        /// </summary>
        string pipeSGP_HCHZ560M { get; }

        /// <summary>
        /// Returns the standard controller model for the given system.
        /// </summary>
        string GetStandartController(TSystem currSystem);

        /// <summary>
        /// The two arguments set how many version parts are returned and whether the software
        /// prefix is included.
        /// </summary>
        string GetSoftwareVersion(int versionCount, bool isIncludeSoftwarePrefix);
    }
}
