/*
 * Holds the data behind one node in a controller tree: its type, class, name, summary counts and
 * limits. The owning TCCNode is reached through owner. Subclasses are created through
 * newSpecialisedTCCData and override the description, part and limit properties. getErrors
 * compares a node's aggregated statsSummary with those limits and returns localised messages.
 * adjustNodeStats reduces the uncontrolled indoor unit count by the capacity a controller
 * provides. The static drag checks decide where a dragged node may be dropped: the pair of types
 * must be allowed and the FSM flags of both items must match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Vrf;
using LanriDor.Classes;
using LanriDor.Classes.ProjectOverviewNodes;


namespace ValnoVo
{
    public class TCCData
    {
        /// <summary>
        /// Subclass constructors set the class. ccCanDragTo tests only SMALL_CC; the other values
        /// are not read in this file.
        /// </summary>
        public enum eCCClass { UNKNOWN, BIG_CC, SMALL_CC, OU_INTERFACE}
        public eCCClass CCClass { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// GetDescription reads the Description attribute texts. In this file they are used only to
        /// name FSM and S.C group objects in newSpecialisedTCCData.
        /// </summary>
        public enum eCCType
        {
            UNKNOWN,
            [Description("P-AIMS")]
            AMY,
            [Description("I.C")]
            INTELLIGENT_CONTROLLER,
            [Description("E.S.")]
            EMERGENCY_SHUTDOWN,
            [Description("C.A.(Pulse Metering)")]
            COMMS_ADAPTOR_PM,
            [Description("C.A")]
            COMMS_ADAPTOR_AUTO,
            [Description("S.C")]
            SYSTEM_CONTROLLER,
            [Description("LonWorks")]
            LONWORKS,
            [Description("IU S/P")]
            IU_SP,
            [Description("OU S/P")]
            OU_SP,
            [Description("S.T")]
            SCHEDULE_TIMER,
            [Description("ON/OFF")]
            ON_OFF,
            [Description("Link")]
            LINK,
            [Description("System")]
            SYSTEM,
            [Description("C/H S")]
            COOL_HEAT_SELECTOR,
            [Description("W.C")]
            WEB_CONTROLLER,
            [Description("P-AIMS Module")]
            PAIMSModuleController,
            [Description("Indoor")]
            Indoor,
            [Description("Controller")]
            Controller,
            [Description("FSM Group")]
            FSM_GROUP,
            [Description("S.C Group")]
            SC_GROUP
        }

        /// <summary>
        /// A fresh statsSummary is created here so that subclass constructors, which run after this
        /// one, can set their own counts on it.
        /// </summary>
        public TCCData(string pName, eCCType pCCType, bool pIsTemplate)
        {
            Name = pName;
            CCType = pCCType;
            // isTemplate has a private setter, so only this constructor and Clone change it.
            this.isTemplate = pIsTemplate;
            summaryStats = new statsSummary();
        }

        /// <summary>
        /// Sets nothing, so CCType is UNKNOWN, Name and summaryStats are null, and every flag is
        /// false.
        /// </summary>
        public TCCData()
        {
        }

        public eCCType CCType { get; set; }
        public bool canBeRoot { get; set; }
        public bool isTemplate { get; private set; }
        public bool isFSM { get; set; }

        /// <summary>
        /// This is the tree node that holds this data. doTidy, getErrors, ccCanDragTo and the link
        /// number setter read it, and Remove clears it.
        /// </summary>
        public TCCNode owner { get; set; }

        /// <summary>
        /// These defaults apply to any type whose subclass does not override them, including the
        /// plain group and module objects.
        /// </summary>
        public virtual string DESCRIPTION { get { return "Controller"; } }
        public virtual string partModel { get { return "Model"; } }
        public virtual string partDesc { get { return "Desc"; } }

        public override string ToString()
        {
            return DESCRIPTION;
        }

        /// <summary>
        /// Looks up the enum member by its name and returns its Description text. It falls back to
        /// the member name when there is no attribute, so FSM_GROUP gives "FSM Group" and UNKNOWN
        /// gives "UNKNOWN".
        /// </summary>
        private static string GetDescription(Enum en)
        {
            // A value that is not a single named member has no matching member, so the length
            // check below fails and ToString is returned.
            MemberInfo[] memInfo = en.GetType().GetMember(en.ToString());
            if (memInfo != null && memInfo.Length > 0)
            {
                object[] attrs = memInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attrs != null && attrs.Length > 0) return ((DescriptionAttribute)attrs[0]).Description;
            }
            return en.ToString();
        }

        /// <summary>
        /// A limit of 0 means no limit: getErrors only tests a MAX value when it is greater than 0.
        /// </summary>
        public virtual int IMAGE_INDEX { get { return 0; } }
        public virtual int MAX_LINKS { get { return 0; } }
        public virtual int MAX_OUS { get { return 0; } }
        public virtual int MAX_IUS { get { return 0; } }
        public virtual int MAX_CA { get { return 0; } }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the same summaryStats and
        /// owner references as the source. Only isTemplate is reset, so a copy taken from a
        /// template is a normal item.
        /// </summary>
        public object Clone()
        {
            var retval = (TCCData)MemberwiseClone();
            retval.isTemplate = false;
            return retval;
        }

        public virtual void Remove()
        {
            this.owner = null;
        }

        /// <summary>
        /// Holds the counts this controller adds to its node's totals, for example numLinks = 1 for
        /// a link.
        /// </summary>
        public statsSummary summaryStats { get; set; }

        public virtual void updateSummaryStats()
        {

        }

        /// <summary>
        /// Subtracts the big-CC capacity from the uncontrolled indoor unit count, with 0 as the
        /// floor. With 300 uncontrolled units and a capacity of 256 the result is 44; with a
        /// capacity of 1024 it is 0.
        /// </summary>
        public virtual void adjustNodeStats(statsSummary pStats, TCCNode pNode)
        {
            pStats.uncontrolledIUs = Math.Max(0, pStats.uncontrolledIUs - pStats.bigCCCapacity);
        }

        public virtual bool doTidy()
        {
            // do nothing. Subclasses that need to do tidy will implement this method.
            return false;
        }
        /// <summary>
        /// Comms adaptors of both kinds are counted together against MAX_CA. With 5 numCAs, 3
        /// numCAPMs and a MAX_CA of 7, one message reports 8.
        /// </summary>
        public virtual List<string> getErrors(statsSummary pNodeStats)
        {
            var retval = new List<string>();
            if (MAX_CA > 0 && pNodeStats.numCAs + pNodeStats.numCAPMs > MAX_CA) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, DESCRIPTION, TCCNode.txt.Ctrls_CommsAdaptors, pNodeStats.numCAs + pNodeStats.numCAPMs, MAX_CA));
            if (MAX_LINKS > 0 && pNodeStats.numLinks > MAX_LINKS) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, DESCRIPTION, TCCNode.txt.Ctrls_Links, pNodeStats.numLinks, MAX_LINKS));
            if (MAX_IUS > 0 && pNodeStats.numIUs > MAX_IUS) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, DESCRIPTION, TCCNode.txt.Ctrls_IUs, pNodeStats.numIUs, MAX_IUS));

            // Leftover uncontrolled indoor units are reported only for a controller whose owner
            // sits at level 0 of the tree.
            if (this.owner != null && this.owner.Level == 0 && pNodeStats.uncontrolledIUs > 0) retval.Add(string.Format(TCCNode.txt.Ctrls_0Has1UncontrolledIUs, DESCRIPTION, pNodeStats.uncontrolledIUs));

            return retval;
        }


        /// <summary>
        /// The base class accepts any child.
        /// </summary>
        public virtual bool canContain(TCCData pNewData)
        {
            return true;
        }

        // Determine whether the node (being dragged) can be placed under the container
        public static bool ccCanDragTo(TCCData pContainerType, TCCData pContainedData)
        {
            bool retval = false;
            var targetType   = pContainerType.CCType;
            var containType = pContainedData.CCType;
            var containClass = pContainedData.CCClass;

            // The owner.Parent test is reached only for a link dropped on a system, because || and
            // && short-circuit. A system data object with no owner fails only in that case.
            if ((targetType == eCCType.SYSTEM && containType == eCCType.LINK && pContainerType.owner.Parent == null)
            // cool/heat selectors can be parents of systems
            || (targetType == eCCType.SYSTEM && containType == eCCType.COOL_HEAT_SELECTOR)
            // Small CCs can be parents of systems
            || (targetType == eCCType.SYSTEM && containClass == eCCClass.SMALL_CC)
            // Systems can be parents of systems
            || (targetType == eCCType.SYSTEM && containType == eCCType.SYSTEM)
            // systems can be parents of cool/heat selectors
            || (targetType == eCCType.COOL_HEAT_SELECTOR && containType == eCCType.SYSTEM)
            // systems can be parents of links
            || (targetType == eCCType.LINK && containType == eCCType.SYSTEM)
            // system controller can be parent of links
            || (targetType == eCCType.LINK && containType == eCCType.SYSTEM_CONTROLLER)
            // LonWorks can be parent of links.
            || (targetType == eCCType.LINK && containType == eCCType.LONWORKS)
            // IU-SP can be parent of links.
            || (targetType == eCCType.LINK && containType == eCCType.IU_SP)
            // OU-SP can be parent of links.
            || (targetType == eCCType.LINK && containType == eCCType.OU_SP)
            //Schedule Timer can be parent of links.
            || (targetType == eCCType.LINK && containType == eCCType.SCHEDULE_TIMER)
            // OnOff Controller can be parent of links.
            || (targetType == eCCType.LINK && containType == eCCType.ON_OFF)
            // I.C.
            || (targetType == eCCType.INTELLIGENT_CONTROLLER && containType == eCCType.COMMS_ADAPTOR_PM)
            || (targetType == eCCType.INTELLIGENT_CONTROLLER && containType == eCCType.LINK)
            // Comms Adapter
            || (targetType == eCCType.COMMS_ADAPTOR_AUTO && containType == eCCType.LINK)
            // AMY
            || (targetType == eCCType.AMY && containType == eCCType.LINK)
            // E.S.
            || (targetType == eCCType.EMERGENCY_SHUTDOWN && containType == eCCType.LINK)
            )
            {
                retval = true;
            }
            if (retval)
            {
                // if the source and destination aren't both fsm or both aren't fsm, don't allow drop.
                bool sourceIsFSM = TCCData.CheckDragItemForFSM(pContainerType);
                // Both items must be FSM or both must be non-FSM. For example, an allowed
                // SYSTEM/LINK pair still fails when only one of them is FSM.
                bool containIsFSM = TCCData.CheckDragItemForFSM(pContainedData);

                // This replaces the type-pair result, so a mismatched FSM pair returns false even
                // when the types are allowed.
                retval = sourceIsFSM == containIsFSM;
            }
            return retval;

        }


        /// <summary>
        /// A system with a model attached takes its FSM state from the legacy model's fsMulti flag.
        /// Any other item, including a system without a model, uses its own isFSM flag.
        /// </summary>
        public static bool CheckDragItemForFSM(TCCData dragItem)
        {
            bool retVal = false;
            var systemDataDrag = dragItem as TCCData_System;
            if (systemDataDrag != null && systemDataDrag.systemObj != null) retVal = systemDataDrag.systemObj.LegacyModel.fsMulti;
            else retVal = dragItem.isFSM;

            return retVal;

        }


        /// <summary>
        /// Builds a fresh non-template instance for the type. A PAIMS module gets a plain base
        /// object with null stats, a controller group a plain base object named by its description,
        /// and UNKNOWN, Indoor and Controller return null.
        /// </summary>
        public static TCCData newSpecialisedTCCData(eCCType pCCType)
        {
            TCCData retval = null;
            // Each type is compared in turn and the first match builds the object. Every subclass
            // is created with an empty name and as a non-template. The system subclass instead
            // receives a new SystemModel.
            if (eCCType.AMY == pCCType) retval = new TCCData_AMY(string.Empty, false);
            else if (eCCType.INTELLIGENT_CONTROLLER == pCCType) retval = new TCCData_IC(string.Empty, false);
            else if (eCCType.EMERGENCY_SHUTDOWN == pCCType) retval = new TCCData_ES(string.Empty, false);
            else if (eCCType.COMMS_ADAPTOR_PM == pCCType) retval = new TCCData_CA_PM(string.Empty, false);
            else if (eCCType.COMMS_ADAPTOR_AUTO == pCCType) retval = new TCCData_CA_Auto(string.Empty, false);
            else if (eCCType.SYSTEM_CONTROLLER == pCCType) retval = new TCCData_SC(string.Empty, false);
            else if (eCCType.LONWORKS == pCCType) retval = new TCCData_LON(string.Empty, false);
            else if (eCCType.IU_SP == pCCType) retval = new TCCData_IUSP(string.Empty, false);
            else if (eCCType.OU_SP == pCCType) retval = new TCCData_OUSP(string.Empty, false);
            else if (eCCType.SCHEDULE_TIMER == pCCType) retval = new TCCData_ST(string.Empty, false);
            else if (eCCType.ON_OFF == pCCType) retval = new TCCData_ONOFF(string.Empty, false);
            else if (eCCType.LINK == pCCType) retval = new TCCData_Link(string.Empty, false);
            else if (eCCType.WEB_CONTROLLER == pCCType) retval = new TCCData_WebController(string.Empty, false);
            else if (eCCType.COOL_HEAT_SELECTOR == pCCType) retval = new TCCData_CHS(string.Empty, false);
            else if (eCCType.SYSTEM == pCCType) retval = new TCCData_System(string.Empty, new Vrf.Core.SystemModel());
            else if (eCCType.PAIMSModuleController == pCCType) retval = new TCCData();
            else if (eCCType.FSM_GROUP == pCCType || eCCType.SC_GROUP == pCCType) retval = new TCCData(GetDescription(pCCType), pCCType, false) { isFSM = eCCType.FSM_GROUP == pCCType };
            // For FSM_GROUP the object initializer sets isFSM to true after the constructor runs.
            // SC_GROUP is left with isFSM false.
            return retval;
        }
    }


}
