/*
 * Gives the rest of the program one static place to read company-dependent values: controller,
 * accessory and pipe model names, two flags, a files directory and two lookup methods. Every
 * member forwards to the single ICompanySpecificValues instance held in Constants, with no logic
 * or storage of its own, so the values come entirely from whichever implementation was assigned.
 * Callers such as InterfaceAdaptorModel.ModelName read through here rather than holding the
 * instance themselves, which means one assignment of Constants sets the values for all of them.
 */
namespace LanriDor
{
	/// <summary>
	/// Constants is a public field with no guard, so any code can reassign it at any time, and
	/// reads that follow see the new instance.
	/// </summary>
	public static class CompanyRelatedConstants
	{
		/// <summary>
		/// Must be assigned before any member below is read, or every getter throws
		/// NullReferenceException.
		/// </summary>
		public static ICompanySpecificValues Constants;

		/* desctription of remote controls and controllers */
		public static string AirconLogo { get { return Constants.AirconLogo; } }
		/// <summary>
		/// Each property forwards to the current Constants instance, so replacing Constants changes
		/// all returned values at once.
		/// </summary>
		public static string contFSM_CZ_RT1 { get { return Constants.contFSM_CZ_RT1; } }
		/// <summary>
		/// Getters add no checks, so a null or empty string returned by the instance reaches the
		/// caller unchanged.
		/// </summary>
		public static string contFSM_CZ_RWS1 { get { return Constants.contFSM_CZ_RWS1; } }
		public static string contFSM_CZ_RWC1 { get { return Constants.contFSM_CZ_RWC1; } }
		public static string recFSM_CZ_RWRU1 { get { return Constants.recFSM_CZ_RWRU1; } }
		public static string recFSM_CZ_RWRM1 { get { return Constants.recFSM_CZ_RWRM1; } }
		public static string contFSM_CZ_RD1 { get { return Constants.contFSM_CZ_RD1; } }
		public static string InterfaceAdaptorForFSMAsRemoteControl{ get { return Constants.InterfaceAdaptorForFSMAsRemoteControl; } }
		public static string ExpansionValve56 { get { return Constants.ExpansionValve56; } }
		public static string ExpansionValve160 { get { return Constants.ExpansionValve160; } }
		public static string contRCS_TM80BG { get { return Constants.contRCS_TM80BG; } }
		public static string contRCS_KR1EG { get { return Constants.contRCS_KR1EG; } }
		public static string contRCS_KR1AG { get { return Constants.contRCS_KR1AG; } }
		public static string contRCS_SH80EQG_WL { get { return Constants.contRCS_SH80EQG_WL; } }
		public static string contRCS_TRP80BG_WL { get { return Constants.contRCS_TRP80BG_WL; } }
		public static string contRCS_BH80BG_WL { get { return Constants.contRCS_BH80BG_WL; } }
		public static string contRCS_SS80BG_WL { get { return Constants.contRCS_SS80BG_WL; } }
		public static string contRCS_SH1BG { get { return Constants.contRCS_SH1BG; } }
		public static string contRCS_XM18BG_WL { get { return Constants.contRCS_XM18BG_WL; } }
		public static string OldWirelessControllerModel { get { return Constants.OldWirelessControllerModel; } }
		/// <summary>
		/// contSHA_KC64AGB and contSHA_KC64AG are separate interface members, so the instance can
		/// return different strings for each.
		/// </summary>
		public static string contSHA_KC64AGB { get { return Constants.contSHA_KC64AGB; } }
		public static string contSHA_KC64AG { get { return Constants.contSHA_KC64AG; } }
		public static string conSHA_KW64EG { get { return Constants.conSHA_KW64EG; } }
		public static string contSHA_TM64AGB { get { return Constants.contSHA_TM64AGB; } }
		public static string contSHA_TM64AG { get { return Constants.contSHA_TM64AG; } }
		public static string contSHA_KA128AGB { get { return Constants.contSHA_KA128AGB; } }
		public static string contSHA_KL4UGB { get { return Constants.contSHA_KL4UGB; } }
		/// <summary>
		/// Reads a different interface member from conSHA_KW64EG above, so the two properties can
		/// return different values.
		/// </summary>
		public static string contSHA_KW64EG { get { return Constants.contSHA_KW64EG; } }
		public static string contSHA_KT256EG { get { return Constants.contSHA_KT256EG; } }
		public static string contSHA_KC16KAGB { get { return Constants.contSHA_KC16KAGB; } }
		public static string contSHA_KT256BG { get { return Constants.contSHA_KT256BG; } }
		public static string contACC_XSP4U1GB { get { return Constants.contACC_XSP4U1GB; } }
		public static string contACC_XSP4U1G { get { return Constants.contACC_XSP4U1G; } }
		public static string contSHA_LN16UGB { get { return Constants.contSHA_LN16UGB; } }
		public static string contACC_SP1AGB { get { return Constants.contACC_SP1AGB; } }
		public static string contACC_SP16TAGB { get { return Constants.contACC_SP16TAGB; } }
		public static string contACC_BCARD1AGB { get { return Constants.contACC_BCARD1AGB; } }
		/// <summary>
		/// Each of the five TECS properties forwards to its own interface member, and none falls
		/// back to another when its value is missing.
		/// </summary>
		public static string contTECS_5000AG { get { return Constants.contTECS_5000AG; } }
		public static string contTECS_5000BG { get { return Constants.contTECS_5000BG; } }
		public static string contTECS_5000GG { get { return Constants.contTECS_5000GG; } }
		public static string contTECS_5000KG { get { return Constants.contTECS_5000KG; } }
		public static string contTECS_5000WG { get { return Constants.contTECS_5000WG; } }
		public static string contAMY_Software { get { return Constants.contAMY_Software; } }

		/* desctription of accesories and equipment */
		public static string pipeAPR_CHP680BG { get { return Constants.pipeAPR_CHP680BG; } }
		/// <summary>
		/// Pipe names are forwarded as returned, with no trimming or formatting applied here.
		/// </summary>
		public static string pipeAPR_CHP1350BG { get { return Constants.pipeAPR_CHP1350BG; } }
		public static string pipeAPR_P160BG { get { return Constants.pipeAPR_P160BG; } }
		public static string pipeAPR_P680BG { get { return Constants.pipeAPR_P680BG; } }
		public static string pipeAPR_P1350BG { get { return Constants.pipeAPR_P1350BG; } }
		public static string pipeAPR_CHRZP680BGB { get { return Constants.pipeAPR_CHRZP680BGB; } }
		public static string pipeAPR_CJRZP1350BGB { get { return Constants.pipeAPR_CJRZP1350BGB; } }
		public static string pipeAPR_RZP224BGB { get { return Constants.pipeAPR_RZP224BGB; } }
		public static string pipeAPR_RZP680BGB { get { return Constants.pipeAPR_RZP680BGB; } }
		public static string pipeAPR_RZP1350BGB { get { return Constants.pipeAPR_RZP1350BGB; } }
		public static string pipeSGP_HCH280K { get { return Constants.pipeSGP_HCH280K; } }
		public static string pipeSGP_HCH560K { get { return Constants.pipeSGP_HCH560K; } }
		public static string pipeSGP_HCH280M { get { return Constants.pipeSGP_HCH280M; } }
		public static string pipeAPR_SLKG { get { return Constants.pipeAPR_SLKG; } }

        /// <summary>
        /// The accessory names that follow are read the same way as the controller names, through
        /// the current instance on each call.
        /// </summary>
        public static string accART_K45AGB{ get { return Constants.accART_K45AGB; } }
        public static string accCMB_GS140AGB { get { return Constants.accCMB_GS140AGB; } }
        public static string accCMB_FS140AGB { get { return Constants.accCMB_FS140AGB; } }
		public static string accINS_DS16EQ { get { return Constants.accINS_DS16EQ; } }
		public static string accDKT_GS16EQ { get { return Constants.accDKT_GS16EQ; } }

		/// <summary>
		/// Nothing in this class groups these entries, so the rbox and pac properties below are
		/// independent of one another apart from sharing the Constants instance.
		/// </summary>
		public static string rboxACC_3WAY_AGB { get { return Constants.rboxACC_3WAY_AGB; } }
		public static string rboxACC_3WAY_EG { get { return Constants.rboxACC_3WAY_EG; } }
		public static string rboxATK_RZP56BGWB { get { return Constants.rboxATK_RZP56BGWB; } }
		public static string rboxATK_RZP160BGWB { get { return Constants.rboxATK_RZP160BGWB; } }
		public static string rboxATK_RX160AGB { get { return Constants.rboxATK_RX160AGB; } }
		public static string rboxATK_SVRK56B { get { return Constants.rboxATK_SVRK56B; } }
		public static string rboxATK_SVRK160B { get { return Constants.rboxATK_SVRK160B; } }
		/// <summary>
		/// The indoor and outdoor pac properties are not linked here; pairing an indoor name with
		/// an outdoor name is left to the caller.
		/// </summary>
		public static string pacInSPW_D705H { get { return Constants.pacInSPW_D705H; } }
		public static string pacInSPW_D905H { get { return Constants.pacInSPW_D905H; } }
		public static string pacOutSPW_C706VH8 { get { return Constants.pacOutSPW_C706VH8; } }
		public static string pacOutSPW_C906VH8 { get { return Constants.pacOutSPW_C906VH8; } }
		/// <summary>
		/// Flags are read from Constants on each access, not cached.
		/// </summary>
		public static bool IsLorvolin { get { return Constants.IsLorvolin; } }
		public static bool IsShowFSmultySeries { get { return Constants.IsShowFSmultySeries; } }
		/// <summary>
		/// The directory string is passed through as given, so no path joining, normalising or
		/// existence check happens here.
		/// </summary>
		public static string InternalFilesDirectory { get { return Constants.InternalFilesDirectory; } }
		public static string pipeSGP_HCHZ560M { get { return Constants.pipeSGP_HCHZ560M; } }
		/// <summary>
		/// A null Constants makes this getter throw NullReferenceException, the same as every other
		/// member here.
		/// </summary>
		public static string CZ_T10 { get { return Constants.CZ_T10; } }
        /// <summary>
        /// The CZ_CSW module names are plain strings with nothing in this class relating one to
        /// another, so any grouping of them is done by the caller.
        /// </summary>
        public static string BasicModule_CZ_CSWKC2 { get { return Constants.BasicModule_CZ_CSWKC2; } }
		public static string DistributionRatioModule_CZ_CSWAC2 { get { return Constants.DistributionRatioModule_CZ_CSWAC2; } }
		public static string BACnetModule_CZ_CSWBC2 { get { return Constants.BACnetModule_CZ_CSWBC2; } }
		public static string GraphicModule_CZ_CSWGC2{ get { return Constants.GraphicModule_CZ_CSWGC2; } }
		public static string WebModule_CZ_CSWWC2 { get { return Constants.WebModule_CZ_CSWWC2; } }

		/// <summary>
		/// Delegates to the assigned instance, so the result depends on that implementation and on
		/// the given system.
		/// </summary>
		public static string GetStandartController(TSystem currSystem) { return Constants.GetStandartController(currSystem); }
		/// <summary>
		/// Both arguments are passed through unchanged to the assigned instance.
		/// </summary>
		public static string GetSoftwareVersion(int versionCount, bool isIncludeSoftwarePrefix) { return Constants.GetSoftwareVersion(versionCount, isIncludeSoftwarePrefix); }
	}
}
