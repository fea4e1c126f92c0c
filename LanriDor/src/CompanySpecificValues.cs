/*
 * Supplies this program's product constants through ICompanySpecificValues, mostly fixed model
 * code strings and flags. Creating an instance makes the per-user data folder, so
 * InternalFilesDirectory names a folder that exists once construction succeeds.
 * GetStandartController picks a controller code from the system's FS multi flag, and
 * GetSoftwareVersion reads the version of the assembly that holds this class.
 */
using System;
using System.IO;
using System.Reflection;

namespace LanriDor
{
    /// <summary>
    /// The values CompanyRelatedConstants hands out for this program. Each model property returns
    /// the model code its name carries (contRCS_TM80BG gives "RCS-TM80BG"); the expansion valves
    /// are the valve kits of the same size.
    /// </summary>
    internal sealed class CompanySpecificValues : ICompanySpecificValues
    {
        /// <summary>
        /// The folder sits under the per-user roaming application data folder; the path is built
        /// once per instance.
        /// </summary>
        private readonly string internalFilesDirectory = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanriDor");

        /// <summary>
        /// CreateDirectory does nothing when the folder already exists, so every instance can call
        /// it. If the folder cannot be made, the exception leaves the constructor.
        /// </summary>
        public CompanySpecificValues()
        {
            // The settings, logs, recent files and saved data are kept here.
            Directory.CreateDirectory(internalFilesDirectory);
        }

        public string InternalFilesDirectory { get { return internalFilesDirectory; } }

        /// <summary>
        /// A bare file name with no folder.
        /// </summary>
        public string AirconLogo { get { return "AirconLogo.png"; } }

        /// <summary>
        /// This property and OldWirelessControllerModel return their own property names, not model
        /// codes.
        /// </summary>
        public string InterfaceAdaptorForFSMAsRemoteControl { get { return "InterfaceAdaptorForFSMAsRemoteControl"; } }

        public string OldWirelessControllerModel { get { return "OldWirelessControllerModel"; } }

        /// <summary>
        /// Each valve forwards to the valve kit property of its size, so changing a kit's code
        /// changes the valve as well.
        /// </summary>
        public string ExpansionValve56 { get { return rboxATK_SVRK56B; } }
        public string ExpansionValve160 { get { return rboxATK_SVRK160B; } }

        public string contFSM_CZ_RT1 { get { return "FSM-CZ-RT1"; } }
        public string contFSM_CZ_RWS1 { get { return "FSM-CZ-RWS1"; } }
        public string contFSM_CZ_RWC1 { get { return "FSM-CZ-RWC1"; } }
        public string recFSM_CZ_RWRU1 { get { return "FSM-CZ-RWRU1"; } }
        public string recFSM_CZ_RWRM1 { get { return "FSM-CZ-RWRM1"; } }
        public string contFSM_CZ_RD1 { get { return "FSM-CZ-RD1"; } }
        public string contRCS_TM80BG { get { return "RCS-TM80BG"; } }
        public string contRCS_KR1EG { get { return "RCS-KR1EG"; } }
        public string contRCS_KR1AG { get { return "RCS-KR1AG"; } }
        public string contRCS_SH80EQG_WL { get { return "RCS-SH80EQG-WL"; } }
        public string contRCS_TRP80BG_WL { get { return "RCS-TRP80BG-WL"; } }
        public string contRCS_BH80BG_WL { get { return "RCS-BH80BG-WL"; } }
        public string contRCS_SS80BG_WL { get { return "RCS-SS80BG-WL"; } }
        public string contRCS_SH1BG { get { return "RCS-SH1BG"; } }
        public string contRCS_XM18BG_WL { get { return "RCS-XM18BG-WL"; } }
        public string contSHA_KC64AGB { get { return "SHA-KC64AGB"; } }
        public string contSHA_KC64AG { get { return "SHA-KC64AG"; } }
        /// <summary>
        /// Gives the same code as contSHA_KW64EG below; both return "SHA-KW64EG".
        /// </summary>
        public string conSHA_KW64EG { get { return "SHA-KW64EG"; } }
        public string contSHA_TM64AGB { get { return "SHA-TM64AGB"; } }
        public string contSHA_TM64AG { get { return "SHA-TM64AG"; } }
        public string contSHA_KA128AGB { get { return "SHA-KA128AGB"; } }
        public string contSHA_KL4UGB { get { return "SHA-KL4UGB"; } }
        public string contSHA_KW64EG { get { return "SHA-KW64EG"; } }
        public string contSHA_KT256EG { get { return "SHA-KT256EG"; } }
        public string contSHA_KC16KAGB { get { return "SHA-KC16KAGB"; } }
        public string contSHA_KT256BG { get { return "SHA-KT256BG"; } }
        public string contACC_XSP4U1GB { get { return "ACC-XSP4U1GB"; } }
        public string contACC_XSP4U1G { get { return "ACC-XSP4U1G"; } }
        public string contSHA_LN16UGB { get { return "SHA-LN16UGB"; } }
        public string contACC_SP1AGB { get { return "ACC-SP1AGB"; } }
        public string contACC_SP16TAGB { get { return "ACC-SP16TAGB"; } }
        public string contACC_BCARD1AGB { get { return "ACC-BCARD1AGB"; } }
        public string contTECS_5000AG { get { return "TECS-5000AG"; } }
        public string contTECS_5000BG { get { return "TECS-5000BG"; } }
        public string contTECS_5000GG { get { return "TECS-5000GG"; } }
        public string contTECS_5000KG { get { return "TECS-5000KG"; } }
        public string contTECS_5000WG { get { return "TECS-5000WG"; } }
        public string contAMY_Software { get { return "AMY-Software"; } }
        public string pipeAPR_CHP680BG { get { return "APR-CHP680BG"; } }
        public string pipeAPR_CHP1350BG { get { return "APR-CHP1350BG"; } }
        public string pipeAPR_P160BG { get { return "APR-P160BG"; } }
        public string pipeAPR_P680BG { get { return "APR-P680BG"; } }
        public string pipeAPR_P1350BG { get { return "APR-P1350BG"; } }
        public string pipeAPR_CHRZP680BGB { get { return "APR-CHRZP680BGB"; } }
        public string pipeAPR_CJRZP1350BGB { get { return "APR-CJRZP1350BGB"; } }
        public string pipeAPR_RZP224BGB { get { return "APR-RZP224BGB"; } }
        public string pipeAPR_RZP680BGB { get { return "APR-RZP680BGB"; } }
        public string pipeAPR_RZP1350BGB { get { return "APR-RZP1350BGB"; } }
        public string pipeSGP_HCH280K { get { return "SGP-HCH280K"; } }
        public string pipeSGP_HCH560K { get { return "SGP-HCH560K"; } }
        public string pipeSGP_HCH280M { get { return "SGP-HCH280M"; } }
        public string pipeAPR_SLKG { get { return "APR-SLKG"; } }
        public string accART_K45AGB { get { return "ART-K45AGB"; } }
        public string accCMB_GS140AGB { get { return "CMB-GS140AGB"; } }
        public string accCMB_FS140AGB { get { return "CMB-FS140AGB"; } }
        public string accINS_DS16EQ { get { return "INS-DS16EQ"; } }
        public string accDKT_GS16EQ { get { return "DKT-GS16EQ"; } }
        public string rboxACC_3WAY_AGB { get { return "ACC-3WAY-AGB"; } }
        public string rboxACC_3WAY_EG { get { return "ACC-3WAY-EG"; } }
        public string rboxATK_RZP56BGWB { get { return "ATK-RZP56BGWB"; } }
        public string rboxATK_RZP160BGWB { get { return "ATK-RZP160BGWB"; } }
        public string rboxATK_RX160AGB { get { return "ATK-RX160AGB"; } }
        public string rboxATK_SVRK56B { get { return "ATK-SVRK56B"; } }
        public string rboxATK_SVRK160B { get { return "ATK-SVRK160B"; } }
        public string pacInSPW_D705H { get { return "SPW-D705H"; } }
        public string pacInSPW_D905H { get { return "SPW-D905H"; } }
        public string pacOutSPW_C706VH8 { get { return "SPW-C706VH8"; } }
        public string pacOutSPW_C906VH8 { get { return "SPW-C906VH8"; } }
        public string BasicModule_CZ_CSWKC2 { get { return "CZ-CSWKC2"; } }
        public string DistributionRatioModule_CZ_CSWAC2 { get { return "CZ-CSWAC2"; } }
        public string BACnetModule_CZ_CSWBC2 { get { return "CZ-CSWBC2"; } }
        public string GraphicModule_CZ_CSWGC2 { get { return "CZ-CSWGC2"; } }
        public string WebModule_CZ_CSWWC2 { get { return "CZ-CSWWC2"; } }
        public string CZ_T10 { get { return "CZ-T10"; } }
        public string pipeSGP_HCHZ560M { get { return "SGP-HCHZ560M"; } }

        /// <summary>
        /// Both flags are fixed for this program: IsLorvolin is false and IsShowFSmultySeries is
        /// true.
        /// </summary>
        public bool IsLorvolin { get { return false; } }

        public bool IsShowFSmultySeries { get { return true; } }

        /// <summary>
        /// FS multi systems take the FSM wired remote controller, the others the standard wired one.
        /// </summary>
        public string GetStandartController(TSystem currSystem)
        {
            // E.g. a system with fsMulti set gets "FSM-CZ-RT1" and any other gets "RCS-TM80BG"; a
            // null system throws NullReferenceException.
            return currSystem.fsMulti ? contFSM_CZ_RT1 : contRCS_TM80BG;
        }

        /// <summary>
        /// The program's version with versionCount parts, e.g. "1.0.0" for 3, after the program name
        /// when isIncludeSoftwarePrefix is set.
        /// </summary>
        public string GetSoftwareVersion(int versionCount, bool isIncludeSoftwarePrefix)
        {
            // The name and version come from the assembly that contains this class, not from the
            // caller's assembly.
            AssemblyName name = typeof(CompanySpecificValues).Assembly.GetName();
            string version = name.Version.ToString(versionCount);
            // With the prefix, the assembly's simple name and one space come before the version,
            // e.g. the name, a space, then "2.5".
            return isIncludeSoftwarePrefix ? name.Name + " " + version : version;
        }
    }
}
