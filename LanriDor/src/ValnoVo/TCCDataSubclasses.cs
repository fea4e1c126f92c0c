/*
 * Provides one TCCData subclass per controller kind. Each constructor seeds summaryStats with the
 * counts that kind adds: one of its own type, big- or small-CC membership, and its indoor unit
 * capacity. It also sets the class, the root flag and isFSM = false. Overrides supply the display
 * text, part model, image index and the limits that the base getErrors checks. The AMY, IC and ES
 * controllers rebuild their part of the tree in doTidy: they clone the links under their owner
 * node into comms adaptor nodes, renumber them and delete the originals. The link subclass carries
 * a link number that drives its label and checks its own per-link limits. The system controller
 * resolves its part data from a central controller record chosen by Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LanriDor;
using LanriDor.Classes.ProjectOverviewNodes;

namespace ValnoVo
{
    /// <summary>
    /// A big CC that covers 1024 indoor units and allows 16 links and 8 comms adaptors.
    /// </summary>
    class TCCData_AMY : TCCData
    {
        public override string DESCRIPTION { get { return TCCNode.txt.Ctrls_AmySoftware; } }
        public override string partModel { get { return CompanyRelatedConstants.contAMY_Software; } }
        public override string partDesc { get { return TCCNode.txt.Ctrls_AmySoftware; } }
        public override int IMAGE_INDEX { get { return 2; } }
        public override int MAX_IUS { get { return 1024; } }
        public override int MAX_LINKS { get { return 16; } }
        public override int MAX_CA { get { return 8; } }

        public TCCData_AMY(string pName, bool pIsTemplate)
            : base(pName, eCCType.AMY, pIsTemplate)
        {
            summaryStats.numAMYs = 1;
            summaryStats.numBigCCs = 1;
            summaryStats.bigCCCapacity = 1024;
            CCClass = eCCClass.BIG_CC;
            canBeRoot = true;
            isFSM = false;
        }

        public override bool doTidy()
        {
            bool ret = false;

            // Only links whose parent is not an auto comms adaptor are moved. Links already under
            // an adaptor stay there and are renumbered through that adaptor's clone below. Each
            // matched link must have a TCCNode parent.
            List<TCCNode> links = owner.findAllByType(eCCType.LINK).Where(m => ((TCCNode)m.Parent).ccData.CCType != eCCType.COMMS_ADAPTOR_AUTO).ToList();
            // Empty adaptors are deleted first, so they are neither used as targets nor cloned
            // below.
            TCCNode.deleteAll(owner.findAllByType(eCCType.COMMS_ADAPTOR_AUTO).Where(c => c.Nodes.Count == 0).ToList());
            List<TCCNode> ttCAs = owner.findAllByType(eCCType.COMMS_ADAPTOR_AUTO);

            List<TCCNode> createdCAs = new List<TCCNode>();

            // link starts at 2 because each link gets link - 1, so the first link in a new adaptor
            // is numbered 1.
            int link = 2;
            int ca = 1;
            TCCNode targetCANode = null;
            int idx = 0;
            foreach (TCCNode o in links)
            {
                // Once every existing adapter is full, further links fill the adapter created in
                // this loop, and a new adapter is started only when that one is full too.
                if (ttCAs.All(c => c.Nodes.Count == 2) && (targetCANode == null || targetCANode.Nodes.Count == 2))
                {
                    // Start a new CA.
                    link = 2;
                    // Traced with no existing adaptors and 3 loose links: link 1 creates "CA 1"
                    // and is numbered 1, link 2 joins it as number 2, and link 3 finds it full, so
                    // "CA 2" is created with link 3 as number 1.
                    targetCANode = new CommunicationAdapterNode(new TCCData_CA_Auto("CA " + ca, false));
                    ca++;
                }
                else if (ttCAs.Any(c => c.Nodes.Count != 2))
                {
                    // Add links into the first CA that has less than 2 links.
                    targetCANode = ttCAs.First(c => c.Nodes.Count != 2);
                }

                // Clone the link and add it to the target CA node.
                TCCNode newLink = (TCCNode)o.Clone();
                ((TCCData_Link)newLink.ccData).linkNo = link - 1 ;
                targetCANode.addChild(newLink);

                // The target adaptor is expanded when the original link was visible, so the moved
                // link stays shown.
                if (o.IsVisible) targetCANode.Expand();

                link++;
                idx++;

                // Only adaptors created in this loop are collected, each once. Existing adaptors
                // directly under the owner are handled by the clone loop below.
                if (!owner.Nodes.Contains(targetCANode) && !createdCAs.Contains(targetCANode))
                {
                    createdCAs.Add(targetCANode);
                }
            }

            // Re-add each CA with its connected links renumbered.
            foreach (TCCNode oldCA in ttCAs)
            {
                // Links added above to an existing adaptor become children of this clone. The
                // clone's links are then renumbered 1, 2 in child order, which replaces the
                // numbers given in the first loop.
                TCCNode newCA = (TCCNode)oldCA.Clone();

                link = 1;
                foreach (TCCNode ttCA in newCA.Nodes)
                {
                    ((TCCData_Link)(ttCA).ccData).linkNo = link;
                    link++;
                }


                if (owner != null) owner.addChild(newCA);

                ca++;
            }

            // New adaptors are attached only after the loop, so each one is added to the owner
            // once, with all its links.
            foreach (TCCNode ca_node in createdCAs)
            {
                if (owner != null) owner.addChild(ca_node);
            }

            // The originals are deleted only after the clones are attached. Deleting them earlier
            // would lose the links and adaptors being copied.
            TCCNode.deleteAll(links);
            TCCNode.deleteAll(ttCAs);

            // ret is never set, so this always returns false.
            return ret;
        }


    }

    /// <summary>
    /// A big CC that covers 256 indoor units and allows 4 links and 7 comms adaptors.
    /// </summary>
    class TCCData_IC : TCCData
    {
        public override string DESCRIPTION { get { return TCCNode.txt.Ctrls_IntelligentController; } }
        public override string partModel { get { return CompanyRelatedConstants.contSHA_KT256BG; } }
        public override string partDesc { get { return TCCNode.txt.Ctrls_IntelligentController; } }
        public override int IMAGE_INDEX { get { return 3; } }
        public override int MAX_IUS { get { return 256; } }
        public override int MAX_LINKS { get { return 4; } }
        public override int MAX_CA { get { return 7; } }

        public TCCData_IC(string pName, bool pIsTemplate)
            : base(pName, eCCType.INTELLIGENT_CONTROLLER, pIsTemplate)
        {
            summaryStats.numICs = 1;
            summaryStats.numBigCCs = 1;
            summaryStats.bigCCCapacity = 256;
            CCClass = eCCClass.BIG_CC;
            canBeRoot = true;
            isFSM = false;
        }

        public override bool doTidy()
        {
            bool ret = false;

            // All links, auto adaptors and pulse metering adaptors under the owner are collected
            // before anything is rebuilt.
            List<TCCNode> links = owner.findAllByType(eCCType.LINK);
            List<TCCNode> ttCAs = owner.findAllByType(eCCType.COMMS_ADAPTOR_AUTO);
            List<TCCNode> ttCAUsers = owner.findAllByType(eCCType.COMMS_ADAPTOR_PM);

            // link is the 0-based position of each link and becomes its number. Traced with 5
            // links: links 0 and 1 go directly under the owner, link 2 creates "CA 1" (2 / 2),
            // links 2 and 3 go into it, and link 4 goes back directly under the owner.
            int link = 0;
            TCCNode targetCANode = null;

            foreach (TCCNode o in links)
            {
                bool isSecondLink = link == 2;
                bool isThirdLink = link == 3;

                // Links after the first two go into a comms adapter.
                if (isSecondLink)
                {
                    // The new adaptor is attached to the owner before the links are added to it.
                    targetCANode = new CommunicationAdapterNode(new TCCData_CA_Auto("CA " + (link / 2), false));
                    owner.addChild(targetCANode);
                }

                // Clone the link and add it to it's new CA location.
                TCCNode newLink = (TCCNode)o.Clone();
                ((TCCData_Link)newLink.ccData).linkNo = link;
                // When there is no current adaptor, the link is placed directly under the owner.
                var newParent = targetCANode == null ? owner : targetCANode;
                newParent.addChild(newLink);

                if (o.IsVisible)
                    newParent.Expand();


                link++;
                // The adaptor target is cleared after the link at position 3, so later links are
                // not added to "CA 1".
                if (isThirdLink)
                {
                    targetCANode = null;
                }
            }

            // Re-add each pulse metering CA under the IC.
            foreach (TCCNode oldCAUser in ttCAUsers)
            {
                // Pulse metering adaptors are cloned and re-added unchanged. Existing auto
                // adaptors are not cloned; they are only deleted below.
                TCCNode newCA = (TCCNode)oldCAUser.Clone();

                if (owner != null) owner.addChild(newCA);
            }

            TCCNode.deleteAll(links);
            TCCNode.deleteAll(ttCAs);
            TCCNode.deleteAll(ttCAUsers);

            return ret;
        }
    }

    /// <summary>
    /// A big CC that sets no indoor unit capacity and has MAX_IUS 0, so getErrors never checks
    /// indoor units for it. It allows 32 links and 16 comms adaptors.
    /// </summary>
    class TCCData_ES : TCCData
    {
        public override string partModel { get { return string.Empty; } }
        public override string partDesc { get { return TCCNode.txt.Ctrls_EmergencyShutdown; } }
        public override string DESCRIPTION { get { return TCCNode.txt.Ctrls_EmergencyShutdown; } }
        public override int IMAGE_INDEX { get { return 4; } }
        public override int MAX_LINKS { get { return 32; } }
        public override int MAX_CA { get { return 16; } }

        public TCCData_ES(string pName, bool pIsTemplate)
            : base(pName, eCCType.EMERGENCY_SHUTDOWN, pIsTemplate)
        {
            summaryStats.numESs = 1;
            summaryStats.numBigCCs = 1;
            CCClass = eCCClass.BIG_CC;
            canBeRoot = true;
            isFSM = false;
        }

        public override bool doTidy()
        {
            bool ret = false;

            List<TCCNode> links = owner.findAllByType(eCCType.LINK);
            List<TCCNode> ttCAs = owner.findAllByType(eCCType.COMMS_ADAPTOR_AUTO);

            int link = 0;
            TCCNode targetCANode = null;

            foreach (TCCNode o in links)
            {
                // This flag and the parity test below use the 0-based position, so they decide
                // when the current adaptor is complete.
                bool isLastLink = link >= links.Count - 1;
                bool isSecondLink = link % 2 == 1;

                // Generate comms adapters for every two links.
                if (link % 2 == 0)
                {
                    // Traced with 3 links: links 0 and 1 go into "CA 0" with numbers 0 and 1, and
                    // link 2 goes into "CA 1" as number 2. Adaptor names and link numbers both
                    // start at 0.
                    targetCANode = new CommunicationAdapterNode(new TCCData_CA_Auto("CA " + (link / 2), false));
                }

                // Clone the link and add it to it's new CA location.
                TCCNode newLink = (TCCNode)o.Clone();
                ((TCCData_Link)newLink.ccData).linkNo = link;
                targetCANode.addChild(newLink);

                if (o.IsVisible)
                    targetCANode.Expand();


                link++;

                // An adaptor is attached once it holds two links, or at the last link, so a single
                // remaining link still gets its adaptor added.
                if ((isSecondLink || isLastLink) && targetCANode != null)
                {
                    owner.addChild(targetCANode);
                }
            }

            TCCNode.deleteAll(links);
            // Every existing auto adaptor is deleted; only the adaptors built in the loop remain.
            TCCNode.deleteAll(ttCAs);

            return ret;
        }
    }

    /// <summary>
    /// Counted in numCAs, not numCAPMs. Its display text is the pulse metering name, while its part
    /// description is the general adaptor text.
    /// </summary>
    class TCCData_CA_PM : TCCData
    {
        public override string DESCRIPTION { get { return TCCNode.txt.Ctrls_CommsAdaptorPM; } }
        public override string partModel { get { return CompanyRelatedConstants.contSHA_KA128AGB; } }
        public override string partDesc { get { return TCCNode.txt.Ctrls_CommunicationsAdaptor; } }
        public override int IMAGE_INDEX { get { return 5; } }
        public TCCData_CA_PM(string pName, bool pIsTemplate)
            : base(pName, eCCType.COMMS_ADAPTOR_PM, pIsTemplate)
        { summaryStats.numCAs = 1; isFSM = false; }
    }

    /// <summary>
    /// The constants are the per-link limits that getErrors checks.
    /// </summary>
    class TCCData_Link : TCCData
    {
        const int SYSTEM_PER_LINK_MAX = 30;
        const int OU_PER_LINK_MAX = 30;
        const int OUSP_PER_LINK_MAX = 8;
        const int IUSP_PER_LINK_MAX = 4;
        const int ST_PER_LINK_MAX = 8;
        const int ONOFF_PER_LINK_MAX = 8;
        const int SC_PER_LINK_MAX = 10;
        const int LON_PER_LINK_MAX = 4;
        const int CC_PER_LINK_MAX = 10;
        /// <summary>
        /// LINK_NONE marks an unnumbered link; ToString leaves the number off any negative value.
        /// </summary>
        public const int LINK_NONE = -1;

        /// <summary>
        /// The description includes the number, for example "Link 3".
        /// </summary>
        public override string DESCRIPTION { get { return ToString(); } }
        public override int IMAGE_INDEX { get { return 6; } }
        public override int MAX_IUS { get { return 64; } }
        public int linkNo
        {
            get { return _linkNo; }
            // Setting the number refreshes the owner node's text, so the tree label follows the
            // new number.
            set
            {
                _linkNo = value;
                if (owner != null)
                    owner.updateText();
            }
        }
        private int _linkNo = LINK_NONE;
        public TCCData_Link(string pName, bool pIsTemplate)
            : base(pName, eCCType.LINK, pIsTemplate)
        {
            summaryStats.numLinks = 1;
            canBeRoot = true;
            isFSM = false;
        }

        public override string ToString()
        {
            string retval = TCCNode.txt.Ctrls_Link;
            if (_linkNo >= 0)
            {
                retval = string.Format("{0} {1}", retval, _linkNo);
            }
            return retval;
        }

        public override bool doTidy()
        {
            // A link at the top of the tree, whose owner has no parent, loses its number.
            if (this.owner != null && this.owner.Parent == null)
            {
                linkNo = LINK_NONE;
            }
            return base.doTidy();
        }

        /// <summary>
        /// Works from numIUsUncontrolled minus the small-CC capacity, then applies the base big-CC
        /// reduction. With 40 units and a capacity of 16 the result is 24, and a big-CC capacity of
        /// 0 leaves it at 24.
        /// </summary>
        public override void adjustNodeStats(statsSummary pStats, TCCNode pNode)
        {
            pStats.uncontrolledIUs = Math.Max(0, pStats.numIUsUncontrolled - pStats.smallCCCapacity);
            base.adjustNodeStats(pStats, pNode);
        }

        /// <summary>
        /// Null stats give an empty list. Messages use ToString, so each one names the numbered
        /// link.
        /// </summary>
        public override List<string> getErrors(statsSummary pNodeStats)
        {
            var retval = new List<string>();
            if (pNodeStats != null)
            {
                var myNodeText = ToString();
                if (pNodeStats.numSystems > SYSTEM_PER_LINK_MAX) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, myNodeText, TCCNode.txt.Ctrls_Systems, pNodeStats.numSystems, SYSTEM_PER_LINK_MAX));
                if (pNodeStats.numOUs > OU_PER_LINK_MAX) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, myNodeText, TCCNode.txt.Ctrls_OUs, pNodeStats.numOUs, OU_PER_LINK_MAX));
                if (pNodeStats.numOUSPs > OUSP_PER_LINK_MAX) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, myNodeText, TCCNode.txt.Ctrls_OUSPs, pNodeStats.numOUSPs, OUSP_PER_LINK_MAX));
                if (pNodeStats.numIUSPs > IUSP_PER_LINK_MAX) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, myNodeText, TCCNode.txt.Ctrls_IUSPs, pNodeStats.numIUSPs, IUSP_PER_LINK_MAX));
                if (pNodeStats.numSTs > ST_PER_LINK_MAX) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, myNodeText, TCCNode.txt.Ctrls_ScheduleTimers, pNodeStats.numSTs, ST_PER_LINK_MAX));
                if (pNodeStats.numOnOffs > ONOFF_PER_LINK_MAX) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, myNodeText, TCCNode.txt.Ctrls_OnOffControllers, pNodeStats.numOnOffs, ONOFF_PER_LINK_MAX));
                if (pNodeStats.numSCs > SC_PER_LINK_MAX) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, myNodeText, TCCNode.txt.Ctrls_SystemControllers, pNodeStats.numSCs, SC_PER_LINK_MAX));
                if (pNodeStats.numLONs > LON_PER_LINK_MAX) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, myNodeText, TCCNode.txt.Ctrls_LONWorksAdaptors, pNodeStats.numLONs, LON_PER_LINK_MAX));
                // Big and small CCs on the link count together against the limit of 10.
                if (pNodeStats.numBigCCs + pNodeStats.numSmallCCs > CC_PER_LINK_MAX) retval.Add(string.Format(TCCNode.txt.Ctrls_0HasTooMany1_2_MaxIs3, myNodeText, TCCNode.txt.Ctrls_ConnectedCCs, pNodeStats.numBigCCs + pNodeStats.numSmallCCs, CC_PER_LINK_MAX));

                // The base checks add only the 64 indoor unit limit here, because MAX_CA and
                // MAX_LINKS are 0 for a link.
                retval.AddRange(base.getErrors(pNodeStats));
            }
            return retval;
        }

    }

    /// <summary>
    /// An outdoor interface, so it does not count as a small CC and is not subject to the per-link
    /// CC limit.
    /// </summary>
    class TCCData_OUSP : TCCData
    {
        public override string DESCRIPTION { get { return TCCNode.txt.Ctrls_OUSP; } }
        public override string partModel { get { return CompanyRelatedConstants.contACC_XSP4U1G; } }
        public override string partDesc { get { return TCCNode.txt.OutdoorSeriPara; } }
        public override int IMAGE_INDEX { get { return 7; } }

        public TCCData_OUSP(string pName, bool pIsTemplate)
            : base(pName, eCCType.OU_SP, pIsTemplate)
        {
            summaryStats.numOUSPs = 1;
            CCClass = eCCClass.OU_INTERFACE;
            isFSM = false;
        }
    }

    /// <summary>
    /// partModel and IMAGE_INDEX read DataObject, so they need Id to be set first, which the
    /// constructor does.
    /// </summary>
    class TCCData_SC : TCCData, ITCCData_DBMapped
    {
        public int Id 
        {
            get
            {
                return _id;
            }
            set
            {
                // Each new Id replaces DataObject with the record returned for that Id.
                _id = value;
                DataObject = TSCentralController.GetInstanceById(_id);
            }
        }
        private int _id;
        public TSCentralController DataObject { get; private set; }

        public override string DESCRIPTION { get { return TCCNode.txt.Ctrls_SystemController; } }
        public override string partModel { get { return DataObject.Model; } }
        public override string partDesc { get { return TCCNode.txt.Ctrls_SystemController; } }
        public override int IMAGE_INDEX { get { return DataObject.CCImageIndex; } }

        public TCCData_SC(string pName, bool pIsTemplate)
            :base(pName, eCCType.SYSTEM_CONTROLLER, pIsTemplate)
        {
            if (pIsTemplate)
            {
                // First throws InvalidOperationException when no central controller with CCTypeId
                // 6 has the matching default flag. Templates use IsDefault; other objects use
                // IsDefaultOnLegacyLoad.
                Id = TSApplication.Instance.TALVATOData.CentralControllers.First(c => c.CCTypeId == 6 && c.IsDefault).Id;
            }
            else
            {
                Id = TSApplication.Instance.TALVATOData.CentralControllers.First(c => c.CCTypeId == 6 && c.IsDefaultOnLegacyLoad).Id;
            }
            summaryStats.numSCs = 1;
            summaryStats.numSmallCCs = 1;
            // This capacity is what the link's adjustNodeStats subtracts from the uncontrolled
            // indoor units.
            summaryStats.smallCCCapacity = 64;
            CCClass = eCCClass.SMALL_CC;
            isFSM = false;
        }
    }

    /// <summary>
    /// Its stats count it as a system controller and a small CC with a capacity of 64, while its
    /// class is BIG_CC. It allows one link.
    /// </summary>
    class TCCData_WebController : TCCData
    {
        public override string DESCRIPTION { get { return TCCNode.txt.Ctrls_WebController; } }
        public override string partModel { get { return CompanyRelatedConstants.contSHA_KW64EG; } }
        public override string partDesc { get { return TCCNode.txt.Ctrls_WebController; } }
        public override int IMAGE_INDEX { get { return 3; } }
        public override int MAX_LINKS { get { return 1; } }

        public TCCData_WebController(string pName, bool pIsTemplate)
            : base(pName, eCCType.WEB_CONTROLLER, pIsTemplate)
        {
            summaryStats.numSCs = 1;
            summaryStats.numSmallCCs = 1;
            summaryStats.smallCCCapacity = 64;
            CCClass = eCCClass.BIG_CC;
            isFSM = false;
            canBeRoot = true;
        }

        /// <summary>
        /// This returns false directly and does not call the base method.
        /// </summary>
        public override bool doTidy()
        {
            return false;
        }
    }

    /// <summary>
    /// A small CC that covers 16 indoor units.
    /// </summary>
    class TCCData_IUSP : TCCData
    {
        public override string DESCRIPTION { get { return TCCNode.txt.Ctrls_IUSP; } }
        public override string partModel { get { return CompanyRelatedConstants.contACC_SP16TAGB; } }
        public override string partDesc { get { return TCCNode.txt.IndoorSeriPara; } }
        public override int IMAGE_INDEX { get { return 9; } }
        public TCCData_IUSP(string pName, bool pIsTemplate)
            : base(pName, eCCType.IU_SP, pIsTemplate)
        {
            summaryStats.numIUSPs = 1;
            summaryStats.numSmallCCs = 1;
            summaryStats.smallCCCapacity = 16;
            CCClass = eCCClass.SMALL_CC;
            isFSM = false;
        }
    }

    /// <summary>
    /// A small CC that covers 16 indoor units.
    /// </summary>
    class TCCData_LON : TCCData
    {
        public override string DESCRIPTION { get { return TCCNode.txt.Ctrls_LONWorksAdaptor; } }
        public override string partModel { get { return CompanyRelatedConstants.contSHA_LN16UGB; } }
        public override string partDesc { get { return TCCNode.txt.Ctrls_LONWorksAdaptor; } }
        public override int IMAGE_INDEX { get { return 10; } }
        public TCCData_LON(string pName, bool pIsTemplate)
            : base(pName, eCCType.LONWORKS, pIsTemplate)
        {
            summaryStats.numLONs = 1;
            summaryStats.numSmallCCs = 1;
            summaryStats.smallCCCapacity = 16;
            CCClass = eCCClass.SMALL_CC;
            isFSM = false;
        }
    }

    /// <summary>
    /// A small CC that sets no capacity, so it adds nothing to the small-CC capacity.
    /// </summary>
    class TCCData_ONOFF : TCCData
    {
        public override string DESCRIPTION { get { return TCCNode.txt.Ctrls_OnOffController; } }
        public override string partModel { get { return CompanyRelatedConstants.contSHA_KC16KAGB; } }
        public override string partDesc { get { return TCCNode.txt.Ctrls_OnOffController; } }
        public override int IMAGE_INDEX { get { return 11; } }
        public TCCData_ONOFF(string pName, bool pIsTemplate)
            : base(pName, eCCType.ON_OFF, pIsTemplate)
        {
            summaryStats.numOnOffs = 1;
            summaryStats.numSmallCCs = 1;
            CCClass = eCCClass.SMALL_CC;
            isFSM = false;
        }
    }

}
