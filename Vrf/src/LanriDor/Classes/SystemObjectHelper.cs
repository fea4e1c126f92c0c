/*
 * Derives quantity and grouping figures from a drawn system's collections of pipes, branches,
 * valves and units, and decides whether another outdoor unit may be added. Parent links run both
 * ways: each pipe names the image object it hangs from, and each image object names the pipe it
 * sits on. FindParentForTImageObject and the two Childs overloads walk these links by scanning the
 * system's collections, and the SVK board counts are built on them. Most grouping helpers merge
 * entries by model into a list, adding to qty on a match and appending a new group otherwise.
 * GetGroupedRAPValves changes the branch groups it is given, so GetGroupedBranches must run before
 * it.
 */
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Vrf.Core;

namespace LanriDor.Classes
{
    /// <summary>
    /// Static extension helpers over TSystem. No state is kept between calls; lookups of pipe
    /// sizes, branch models and outdoor combinations go through TSApplication.Instance.TALVATOData.
    /// </summary>
    public static class SystemObjectHelper
    {
        /// <summary>
        /// Gets the parent TPipe for the input TImageObject within the input TSystem
        /// </summary>
        /// <param name="inputSystem"></param>
        /// <param name="imageObject"></param>
        /// <returns></returns>
        public static TPipe FindParentForTImageObject(TSystem inputSystem, TImageObject imageObject)
        {
            // Stays null when no pipe in the system is the parent, for example for an object that
            // sits directly under an outdoor unit.
            TPipe retVal = null;
            foreach (var pipe in inputSystem.Pipes.Cast<TPipe>())
            {
                // A branch's parentObject is read through the TBranchImageLocation type, so that
                // member is tested before the base member.
                TBranchImageLocation branchImage = imageObject as TBranchImageLocation;
                if (!ReferenceEquals(branchImage, null) && ReferenceEquals(branchImage.parentObject, pipe))
                {
                    retVal = pipe;
                    break;
                }


                // The first pipe that matches ends the scan. If several pipes match, the earliest
                // in Pipes order is returned.
                if (!ReferenceEquals(pipe, null) && ReferenceEquals(imageObject.parentObject, pipe))
                {
                    retVal = pipe;
                    break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets the child TPipes of the input imageObjectSource within the input inputSystem
        /// </summary>
        /// <param name="imageObjectSource"></param>
        /// <param name="inputSystem"></param>
        /// <returns></returns>
        public static IEnumerable<TPipe> Childs(this TImageObject imageObjectSource, TSystem inputSystem)
        {
            // The filter below is deferred and runs each time the result is enumerated. It sees
            // the Pipes contents as they are at that moment.
            if (ReferenceEquals(imageObjectSource, null))
            {
                throw new ArgumentException("Method argument null referenced", "imageObjectSource");
            }

            //find child pipes of give image
            return from pipe in inputSystem.Pipes.Cast<TPipe>()
                   where ReferenceEquals(pipe.parentObject, imageObjectSource)
                   select pipe;
        }

        /// <summary>
        /// Gets the child TImageObjects of the input pipeSource within the input inputSystem
        /// </summary>
        /// <param name="pipeSource"></param>
        /// <param name="inputSystem"></param>
        /// <returns></returns>
        public static IEnumerable<TImageObject> Childs(this TPipe pipeSource, TSystem inputSystem)
        {
            if (ReferenceEquals(pipeSource, null))
                throw ArgumentNull("pipeSource");

            // The candidate children are drawing objects, outdoor units, branches, ball valves and
            // extension ball valves. Pipes are not included, so a pipe's children never contain
            // another pipe.
            IEnumerable<object> imageObjectsList = inputSystem.DrawingObjects.Cast<object>()
                       .Concat(inputSystem.OutdoorUnits.Cast<object>())
                       .Concat(inputSystem.Branches.Cast<object>())
                       .Concat(inputSystem.BallValves.Cast<object>())
                       .Concat(inputSystem.ExtensionBallValves.Cast<object>());

            // Every element of the five collections must be a TImageObject, or enumeration throws
            // InvalidCastException. The filter is deferred, like the one in the other overload.
            IEnumerable<TImageObject> retVal = imageObjectsList.Cast<TImageObject>()
                   .Where(imageObject => ReferenceEquals(GetImageObjectParentField(imageObject), pipeSource));

            return retVal;
        }

        /// <summary>
        /// Gets the parentObject field from the input TImageObject
        /// </summary>
        /// <param name="inputImageObject"></param>
        /// <returns></returns>
        private static TPipe GetImageObjectParentField(TImageObject inputImageObject)
        {
            TPipe retVal = null;

            // A branch's parent is cast to TPipe, so a non-null branch parent of any other type
            // throws InvalidCastException.
            if (inputImageObject is TBranchImageLocation)
            {
                retVal = (TPipe)((TBranchImageLocation)inputImageObject).parentObject;
            }
            else
            {
                retVal = inputImageObject.parentObject;
            }

            return retVal;
        }

        /// <summary>
        /// Returns a total for the appropriate parameter as specified by the input parameter argument selector across all TIndoors within the sourceSystem input
        /// </summary>
        /// <param name="sourceSystem">the input TSystem to check</param>
        /// <param name="selector">a function that returns a float value for a TIndoor object to be accumulated</param>
        /// <returns></returns>
        public static float GetIDUTotalAppropriateParameter(this TSystem sourceSystem, Func<TIndoor, float> selector)
        {
            // The sum is taken over TIndoor items in DrawingObjects only, and a system with none
            // gives 0. For example, selector values 2.5 and 3.6 give 6.1.
            if (ReferenceEquals(selector, null))
            {
                throw new ArgumentException("Method argument null referenced", "selector");
            }

            float retVal = 0f;

            foreach (var indoor in sourceSystem.DrawingObjects.OfType<TIndoor>())
            {
                retVal += selector(indoor);
            }

            return retVal;
        }

        /// <summary>
        /// Totals pipe length per converted diameter string, with the pipe codes that use each
        /// diameter. Every pipe adds its length once for each of its liquid, suction and discharge
        /// diameters.
        /// </summary>
        public static List<PrintPipeSize> GetGroupedPipeSizes(this TSystem system)
        {
            List<PrintPipeSize> retVal = new List<PrintPipeSize>();
            foreach (TPipe pipe in system.Pipes.Cast<TPipe>())
            {
                // Pipes whose size ID (with the three-way flag) has no catalogue entry are left
                // out of the totals.
                TSPipeSize pipeSize = TSApplication.Instance.TALVATOData.getPipeSizeFromID(pipe.pipeSizeID, pipe.Is3Way);
                if (pipeSize == null)
                {
                    continue;
                }

                // When the pipe has segments, the segment lengths override pipeLength. For
                // example, segments of 3.0 and 2.5 give 5.5, whatever pipeLength holds.
                float pipeLength = pipe.PipeSegments.Any() ? pipe.PipeSegments.Sum(segment => segment.SegmentLength) : pipe.pipeLength;

                // If two of the three diameters convert to the same string, that row receives the
                // pipe's length twice.
                AddPipeSize(retVal, pipeSize.liquid, pipeLength, pipeSize.code);
                AddPipeSize(retVal, pipeSize.suction, pipeLength, pipeSize.code);
                AddPipeSize(retVal, pipeSize.discharge, pipeLength, pipeSize.code);
            }
            return retVal;
        }


        /// <summary>
        /// Merges one diameter into the list by its converted string, ignoring case. The list
        /// therefore keeps at most one row per diameter as long as only this method fills it.
        /// </summary>
        public static void AddPipeSize(List<PrintPipeSize> pipeSizesCollection, float pipeSize, float pipeLength, string pipeCode)
        {
            // A diameter that MathUtils.Equals treats as 0 is skipped, for example the discharge
            // size of a two-pipe size.
            if (MathUtils.Equals(pipeSize, 0f))
            {
                return;
            }

            var tmpPs = TPipe.ConvertPipeDiameter(pipeSize, false);

            // SingleOrDefault throws if the list already holds two rows with the same diameter
            // string.
            var existingPipesSize = pipeSizesCollection.SingleOrDefault(ps => ps.PipeDiameter.Equals(tmpPs, StringComparison.InvariantCultureIgnoreCase));

            if (existingPipesSize != null)
            {
                existingPipesSize.PipeDiameterLength += pipeLength;
                // The same code can be added many times; PipeCodes removes the duplicates when it
                // is read.
                existingPipesSize.AddPipeCode(pipeCode);
            }
            else
            {
                var newPipeSize = new PrintPipeSize
                {
                    PipeDiameter = tmpPs,
                    PipeDiameterLength = pipeLength
                };
                newPipeSize.AddPipeCode(pipeCode);
                pipeSizesCollection.Add(newPipeSize);
            }
        }

        /// <summary>
        /// Gets table with pipeSizes(in Talvato format) and totals(Length of the pipes)
        /// </summary>
        /// <param name="currSystem"></param>
        /// <returns></returns>
        public static ArrayList GetListofPipeSizes(this TSystem currSystem)
        {
            // variables
            ArrayList retVal = new ArrayList();

            // Produces one pipeWrapper per distinct catalogue size, in the order each size is
            // first met.
            for (int i = 0; i < currSystem.Pipes.Count; i++)
            {
                TPipe pipe = (TPipe)currSystem.Pipes[i];

                TSPipeSize ps = TSApplication.Instance.TALVATOData.getPipeSizeFromID(pipe.pipeSizeID, pipe.Is3Way);

                if (ps != null)
                {
                    // search if there's any wrapper added already
                    bool alreadyExists = false;
                    // A size that is already wrapped, as judged by ==, is skipped. Its total was
                    // computed when it was first met.
                    for (int j = 0; j < retVal.Count; j++)
                    {
                        if (((pipeWrapper)retVal[j]).ps == ps)
                        {
                            alreadyExists = true;
                            break;
                        }
                    }

                    if (!alreadyExists)
                    {
                        // creates wrapper
                        pipeWrapper wrapper = new pipeWrapper();
                        wrapper.ps = ps;
                        // The length is computed once per size, over the whole system, by
                        // GetTotalPipeLengthForPipeDiameter.
                        wrapper.length = currSystem.GetTotalPipeLengthForPipeDiameter(ps, currSystem, TSApplication.Instance.TALVATOData);

                        retVal.Add(wrapper);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Sums RAP valve quantities by model. As a side effect, it adds the branches that
        /// In2Direct and In2To3 valves bring into groupedBranches. That list is changed in place,
        /// so it should already hold the output of GetGroupedBranches.
        /// </summary>
        public static List<TRAVValveGroup> GetGroupedRAPValves(this TSystem system, List<TBranchGroup> groupedBranches)
        {
            List<TRAVValveGroup> groupedRAPValves = new List<TRAVValveGroup>();
            TRAVValveGroup rapGroup = new TRAVValveGroup();

            for (int i = 0; i < system.RAPValves.Count; i++)
            {
                TRapValve currentRap = (TRapValve)system.RAPValves[i];

                switch (currentRap.Type)
                {
                    // In2Direct counts 2 and In1 counts 1. In2To3 counts RapsCount, or 0 when that
                    // is null. Any other type counts 0.
                    case TRapValve.Types.In2Direct:
                        rapGroup.qty = 2;

                        UpdateBranchCount(groupedBranches, currentRap);

                        break;

                    case TRapValve.Types.In1:
                        rapGroup.qty = 1;
                        break;

                    case TRapValve.Types.In2To3:
                        rapGroup.qty = currentRap.RapsCount ?? 0;

                        UpdateBranchCount(groupedBranches, currentRap);

                        break;

                    default:
                        rapGroup.qty = 0;
                        break;
                }

                // Every entry is given the same model constant, so the grouping below yields a
                // single group, or none when the system has no RAP valves.
                rapGroup.model = CompanyRelatedConstants.rboxATK_RX160AGB;
                rapGroup.rapRef = currentRap;
                groupedRAPValves.Add(rapGroup);
            }

            // The grouped result carries only model and the summed qty; rapRef is not copied into
            // it.
            List<TRAVValveGroup> result = (from unitsGroup in groupedRAPValves
                                           group unitsGroup by unitsGroup.model into modelsGroup
                                           select new TRAVValveGroup
                                           {
                                               model = modelsGroup.Key,
                                               qty = modelsGroup.Sum(rap => rap.qty)
                                           }).ToList();

            return result;
        }

        /// <summary>
        /// Gets the remote controllers for the input controller id
        /// </summary>
        /// <param name="currSystem"></param>
        /// <returns></returns>
        public static List<TSystem.TRemoteGroup> GetControllerById(this TSystem currSystem, TSApplication sa, TIndoor tmpIndoor, int controllerId, bool isIncludingReceivers, bool isMainController)
        {
            List<TSystem.TRemoteGroup> controllersCollection = new List<TSystem.TRemoteGroup>();
            TSystem.TRemoteGroup rmGroup = new TSystem.TRemoteGroup();

            // An id that matches no case returns the empty list created above. The indoor unit is
            // read only in the wireless cases.
            switch (controllerId)
            {
                case TControllerTypes.seriPar:
                    rmGroup.model = CompanyRelatedConstants.contACC_SP1AGB;
                    // The type text comes from sa.translateString using the fixed message ids in
                    // each case.
                    rmGroup.type = sa.translateString(642);
                    rmGroup.qty = 1;
                    rmGroup.Type = TSystem.RemoteControllerTypes.Controller;
                    controllersCollection = new List<TSystem.TRemoteGroup>() { rmGroup };
                    break;

                case TControllerTypes.standard:
                    rmGroup.model = CompanyRelatedConstants.GetStandartController(currSystem);
                    rmGroup.type = sa.translateString(208);
                    rmGroup.qty = 1;
                    rmGroup.Type = TSystem.RemoteControllerTypes.Controller;
                    controllersCollection = new List<TSystem.TRemoteGroup>() { rmGroup };
                    break;

                case TControllerTypes.simplified:
                    rmGroup.model = CompanyRelatedConstants.contRCS_KR1EG;
                    rmGroup.type = sa.translateString(210);
                    rmGroup.qty = 1;
                    rmGroup.Type = TSystem.RemoteControllerTypes.Controller;
                    controllersCollection = new List<TSystem.TRemoteGroup>() { rmGroup };
                    break;

                case TControllerTypes.wirelessFSMHeatingCooling:
                case TControllerTypes.wireless:
                case TControllerTypes.wirelessFSMCoolingOnly:
                    // The main and sub controller positions each have their own
                    // specialised-wireless flag. isMainController picks which flag is passed on.
                    bool specialisedWireless = isMainController ? tmpIndoor.specialisedWirelessMain : tmpIndoor.specialisedWirelessSub;
                    controllersCollection = tmpIndoor.IndoorDataObject.GetWirelessRemoteControllersAndReceivers(sa, specialisedWireless, controllerId, isIncludingReceivers);
                    break;
            }

            return controllersCollection;
        }

        /// <summary>
        /// Counts the visible branches, by the model name that getBranchModelFromID returns for
        /// each branch's model ID. Header branches and branches downstream of a header are left
        /// out.
        /// </summary>
        public static List<TBranchGroup> GetGroupedBranches(this TSystem system)
        {
            List<TBranchGroup> groupedBranches = new List<TBranchGroup>();

            for (int i = 0; i < system.Branches.Count; i++)
            {
                TBranchImageLocation b = system.Branches[i] as TBranchImageLocation;

                if (b != null && !b.isHeader && b.visible && !b.isDownstreamOfHeader)
                {
                    bool add = true;

                    // Models are compared with ==. The catalogue lookup runs again for each group
                    // compared.
                    for (int j = 0; j < groupedBranches.Count; j++)
                    {
                        // compares models
                        if (groupedBranches[j].model == TSApplication.Instance.TALVATOData.getBranchModelFromID(b.branchModelID))
                        {
                            add = false;

                            // updates qty
                            TBranchGroup temp = groupedBranches[j];
                            temp.qty += 1;
                            groupedBranches[j] = temp;
                            break;
                        }
                    }

                    // if not updated adds as a new branch group
                    if (add)
                    {
                        // branchRef keeps the first branch met for that model.
                        TBranchGroup branchGroup = new TBranchGroup();
                        branchGroup.model = TSApplication.Instance.TALVATOData.getBranchModelFromID(b.branchModelID);
                        branchGroup.qty = 1;
                        branchGroup.branchRef = b;

                        groupedBranches.Add(branchGroup);
                    }
                }
            }

            return groupedBranches;
        }

        /// <summary>
        /// Keys are the ExpansionValve object of the first indoor unit in each model group. For
        /// example, three indoor units with model A and one with model B give two entries, with qty
        /// 3 and 1.
        /// </summary>
        public static Dictionary<ExternalExpansionValve, int> GroupExpansionValves(this TSystem inputSystem)
        {
            return inputSystem.DrawingObjects.OfType<TIndoor>()
                                             .Where(indoor => indoor.HasExpansionValve)
                                             .GroupBy(indoor => indoor.ExpansionValve.Model)
                                             .Select(indoorsGroup => new
                                             {
                                                 unit = indoorsGroup.First().ExpansionValve,
                                                 qty = indoorsGroup.Count()
                                             })
                                             .ToDictionary(group => group.unit,
                                                           group => group.qty);
        }

        /// <summary>
        /// Each indoor unit contributes its main controller, then its sub controller. A controller
        /// id of 0 or below means none. Groups are merged by model across all indoor units.
        /// </summary>
        public static List<TSystem.TRemoteGroup> GetRemoteControllers(this TSystem currSystem, TSApplication sa)
        {
            List<TSystem.TRemoteGroup> controllersCollection = new List<TSystem.TRemoteGroup>();
            for (int i = 0; i < currSystem.DrawingObjects.Count; i++)
            {
                if (currSystem.DrawingObjects[i] is TIndoor)
                {
                    TIndoor tmpIndoor = (TIndoor)currSystem.DrawingObjects[i];

                    if (tmpIndoor.mainController > 0)
                    {
                        // Receivers are always requested for a main controller.
                        var mainControllers = GetControllerById(currSystem, sa, tmpIndoor, tmpIndoor.mainController, true, true);
                        AddIncomeControllers(controllersCollection, mainControllers);
                    }

                    if (tmpIndoor.subController > 0)
                    {
                        // Receivers for a sub controller are requested only when the sub
                        // controller is one of the wireless FSM types and the main controller is
                        // not. This keeps one receiver set per unit when both positions are
                        // wireless FSM.
                        bool isIncludingReceivers = tmpIndoor.mainController != TControllerTypes.wirelessFSMHeatingCooling && tmpIndoor.mainController != TControllerTypes.wirelessFSMCoolingOnly && (tmpIndoor.subController == TControllerTypes.wirelessFSMHeatingCooling || tmpIndoor.subController == TControllerTypes.wirelessFSMCoolingOnly);
                        var subController = GetControllerById(currSystem, sa, tmpIndoor, tmpIndoor.subController, isIncludingReceivers, false);
                        AddIncomeControllers(controllersCollection, subController);
                    }
                }
            }

            return controllersCollection;
        }

        /// <summary>
        /// Counts how often each pipe diameter occurs across all ball valves. Each valve
        /// contributes its liquid and suction diameters, and also its discharge diameter when its
        /// pipe is three-way.
        /// </summary>
        public static Dictionary<float, int> GetListOfBallValveSizes(this TSystem system)
        {
            List<float> ballValves = new List<float>();
            // Both collections are cast to TBallValve, so every element of either collection must
            // be a TBallValve, or enumeration throws InvalidCastException.
            foreach (TBallValve ballValve in system.ExtensionBallValves.Cast<TBallValve>().Concat(system.BallValves.Cast<TBallValve>()))
            {
                ballValves.Add(ballValve.Pipe.PipeSize.liquid);
                ballValves.Add(ballValve.Pipe.PipeSize.suction);
                if (ballValve.Pipe.Is3Way)
                {
                    ballValves.Add(ballValve.Pipe.PipeSize.discharge);
                }
            }
            // Diameters are grouped by exact float value. For example, a two-pipe valve with 9.52
            // and 15.88 and a three-way valve with 9.52, 15.88 and 12.7 give 9.52:2, 15.88:2 and
            // 12.7:1.
            return ballValves.GroupBy(ballValve => ballValve).ToDictionary(group => group.Key, group => group.Count());
        }

        /// <summary>
        /// Gets table with grouped indoor units
        /// </summary>
        /// <param name="currSystem"></param>
        /// <returns></returns>
        public static ArrayList GetGroupedIndoorUnits(this TSystem system)
        {
            ArrayList groupedIndoorUnits = new ArrayList();

            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TIndoor)
                {
                    TIndoor indoor = (TIndoor)system.DrawingObjects[i];

                    List<string> indoorModels = new List<string>();

                    // An AHU's Model holds a comma-separated list of models. Each trimmed part is
                    // counted as its own unit.
                    if (indoor.IsAhu)
                    {
                        var models = indoor.Model.Split(',');
                        var separateModels = models.Select(m => m.Trim()).ToList();
                        indoorModels.AddRange(separateModels);
                    }
                    else
                    {
                        indoorModels.Add(indoor.Model);
                    }

                    foreach (var indoorModel in indoorModels)
                    {
                        bool add = true;

                        for (int j = 0; j < groupedIndoorUnits.Count; j++)
                        {
                            Vrf.Core.TIndoorGroup ig = (Vrf.Core.TIndoorGroup)groupedIndoorUnits[j];

                            // Models match ignoring case, and the first spelling met is kept. For
                            // example, an AHU with "A, B" followed by a unit "a" gives A with qty
                            // 2 and B with qty 1.
                            if (ig.model.Equals(indoorModel, StringComparison.InvariantCultureIgnoreCase))
                            {
                                add = false;

                                ig.qty = ig.qty + 1;
                                // Writing ig back keeps the increment whether TIndoorGroup is a
                                // reference type or a value type.
                                groupedIndoorUnits[j] = ig;
                                break;
                            }
                        }


                        if (add)
                        {
                            Vrf.Core.TIndoorGroup ig = new Vrf.Core.TIndoorGroup();
                            ig.model = indoorModel;
                            ig.qty = 1;
                            // unitRef is the first indoor unit met for this model. For an AHU,
                            // every one of its parts points to the same unit.
                            ig.unitRef = indoor;

                            groupedIndoorUnits.Add(ig);
                        }
                    }
                }
            }

            return groupedIndoorUnits;
        }

        /// <summary>
        /// Gets the Quantity of SVK boards
        /// </summary>
        /// <param name="system"></param>
        /// <returns></returns>
        public static int CountBuiltInSVKBoards(this TSystem system)
        {
            // A solenoid is counted only when doubleSVK is set, it has exactly one child pipe, and
            // that pipe has one child that is not a branch. For example, a solenoid leading
            // through one pipe to an indoor unit counts 1, while one leading to a branch counts 0.
            int boardCount = 0;

            // solenoids with double SVK whose single pipe does not lead to a branch
            var solenoids = from solenoid in system.DrawingObjects.OfType<TSolenoid>()
                            where solenoid.doubleSVK
                            select solenoid;
            foreach (var solenoid in solenoids)
            {
                List<TPipe> pipes = solenoid.Childs(system).ToList();
                if (pipes.Count == 1)
                {
                    // SingleOrDefault throws InvalidOperationException if the pipe has more than
                    // one child image object.
                    TImageObject childImageObject = pipes[0].Childs(system).SingleOrDefault();
                    if (childImageObject != null)
                    {
                        TBranchImageLocation branch = childImageObject as TBranchImageLocation;
                        if (branch == null)
                        {
                            boardCount++;
                        }
                    }
                }
            }

            return boardCount;
        }


        /// <summary>
        /// Gets the internal branches of the AHU kits in the system, split by whether the system has an extension
        /// </summary>
        /// <param name="system"></param>
        public static void GetAhuKitsInsideBranches(this TSystem system, out List<TBranchGroup> ahuKitBranches,
            out List<TBranchGroup> extensionAhuBranches)
        {
            // Both lists are always new. Since IsHasExtension is a property of the whole system,
            // every AHU's branches go into the same list and the other list stays empty.
            ahuKitBranches = new List<TBranchGroup>();
            extensionAhuBranches = new List<TBranchGroup>();
            foreach (var indoor in system.DrawingObjects.OfType<TIndoor>().Where(indoor => indoor.IsAhu))
            {
                if (system.IsHasExtension())
                {
                    extensionAhuBranches.MergeBranchGroups(indoor.AhuKitsInternalBranches);
                }
                else
                {
                    ahuKitBranches.MergeBranchGroups(indoor.AhuKitsInternalBranches);
                }
            }
        }

        /// <summary>
        /// Adds each source group's qty to every destination group whose model matches, ignoring
        /// case. A source group with no match is appended as a copy.
        /// </summary>
        public static void MergeBranchGroups(this List<TBranchGroup> destinationBranchGroup,
                                             List<TBranchGroup> sourceBranchGroups)
        {
            foreach (var sourceBranchGroup in sourceBranchGroups)
            {
                bool newModel = true;
                foreach (var destinationBranch in destinationBranchGroup)
                {
                    if (string.Equals(destinationBranch.model, sourceBranchGroup.model, StringComparison.InvariantCultureIgnoreCase))
                    {
                        destinationBranch.qty += sourceBranchGroup.qty;
                        newModel = false;
                    }
            }
                if (newModel)
                {
                    // The group is copied rather than added directly, so later merges into the
                    // destination do not change the source list's objects, such as an indoor
                    // unit's AhuKitsInternalBranches.
                    destinationBranchGroup.Add(new TBranchGroup
                    {
                        model = sourceBranchGroup.model,
                        qty = sourceBranchGroup.qty,
                        branchModelID = sourceBranchGroup.branchModelID,
                        branchRef = sourceBranchGroup.branchRef
                    });
                }
            }
        }

        /// <summary>
        /// Applies only to three-pipe systems. For each indoor unit whose division id is 59 or 87,
        /// it climbs from pipe to parent object and counts the unit if a solenoid is reached before
        /// a branch or the top of the chain.
        /// </summary>
        public static int GetWallMountedUnitsWithOwnSVKCount(this TSystem system)
        {
            int unitCount = 0;
            if (system.threePipe)
            {
                // IndoorDataObject is checked for null here, but its division is then read without
                // a check.
                var indoors = from indoor in system.DrawingObjects.OfType<TIndoor>()
                              where indoor.IndoorDataObject != null
                                    && (indoor.IndoorDataObject.division.id == 59
                                    || indoor.IndoorDataObject.division.id == 87)
                              select indoor;
                foreach (var indoor in indoors)
                {
                    TImageObject parentOfParentObject = indoor;
                    // The climb ends only at a missing parent pipe, a parent that is not a
                    // TImageObject, a solenoid or a branch, so the parent links must form a chain
                    // that ends.
                    while (true)
                    {
                        TPipe parentPipe = FindParentForTImageObject(system, parentOfParentObject);
                        if (ReferenceEquals(parentPipe, null))
                        {
                            break;
                        }

                        // Any other object type, for example another unit, does not stop the
                        // climb; the search continues from that object's own parent pipe.
                        parentOfParentObject = parentPipe.parentObject as TImageObject;
                        if (ReferenceEquals(parentOfParentObject, null))
                        {
                            break;
                        }

                        if (parentOfParentObject is TSolenoid)
                        {
                            //we found wall-mounted unit with own solenoid
                            unitCount++;
                            break;
                        }

                        if (parentOfParentObject is TBranchImageLocation)
                        {
                            //a branch ends the search
                            break;
                        }
                    }
                }
            }

            return unitCount;
        }

        public static int CountOfSimpleBigDrUnitsWithRapValve(this TSystem system)
        {
            // Split systems give 0. Otherwise, every indoor unit's IndoorDataObject is read
            // without a null check.
            return system.IsSplit()
                       ? 0
                       : system.DrawingObjects.OfType<TIndoor>().Count(iu => iu.IndoorDataObject.BigDR != 0 && !iu.IsAhu && iu.HasRapValve);
        }

        /// <summary>
        /// Counts ball valve bodies: 3 for a valve on a three-way pipe and 2 otherwise. For
        /// example, two extension valves on three-way pipes and one ball valve on a two-way pipe
        /// give 3 + 3 + 2 = 8. Elements of other types are skipped by OfType.
        /// </summary>
        public static int GetBallValvesCount(this TSystem system)
        {
            int numLiteBallValve = system.ExtensionBallValves.OfType<TExtensionBallValve>()
                .Sum(ballValve => ballValve.Pipe.Is3Way ? 3 : 2);
            numLiteBallValve += system.BallValves.OfType<TBallValve>()
                .Sum(ballValve => ballValve.Pipe.Is3Way ? 3 : 2);
            return numLiteBallValve;
        }

        /// <summary>
        /// Plain arithmetic on counts the caller computes elsewhere. For example, 4 solenoids + 2
        /// RAP valves − 1 built-in board − 1 wall-mounted board gives 4. The result is not clamped
        /// at 0.
        /// </summary>
        public static int GetACC_3WAY_AGBCount(int solenoidsCount, int RAPValvesCount, int builtInSVKBoards, int wallMountedSpecificSVKBoardsCount)
        {
            return solenoidsCount + RAPValvesCount - builtInSVKBoards - wallMountedSpecificSVKBoardsCount;
        }

        /// <summary>
        /// Counts indoor units in DrawingObjects whose T10 flag is set; other drawing objects are
        /// ignored.
        /// </summary>
        public static int countOfT10(this TSystem system)
        {
            int numT10 = 0;

            // Checks all the indoo units to see if they have T10 control
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                TIndoor indo = system.DrawingObjects[i] as TIndoor;

                if (indo != null && indo.T10)
                {
                    numT10++;
                }
            }

            return numT10;
        }

        /// <summary>
        /// Counts indoor units in DrawingObjects that have an FSM interface adaptor; other drawing
        /// objects are ignored.
        /// </summary>
        public static int countFsmInterfaceAdaptors(this TSystem system)
        {
            int numFSM = 0;

            // Checks all the indoo units to see if they have FSM hookup
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                TIndoor indo = system.DrawingObjects[i] as TIndoor;
                if (indo != null && indo.InterfaceAdaptorForFSM)
                {
                    numFSM++;
                }
            }

            return numFSM;
        }

        /// <summary>
        /// The indoor units' remote sensors, one group per sensor model with its count.
        /// </summary>
        public static List<TSystem.TRemoteGroup> GetRemoteSensors(this TSystem currSystem, TSApplication sa)
        {
            List<TSystem.TRemoteGroup> sensorsCollection = new List<TSystem.TRemoteGroup>();
            foreach (TIndoor tmpIndoor in currSystem.DrawingObjects.OfType<TIndoor>().Where(indoor => indoor.Remote_Sensor))
            {
                TSystem.TRemoteGroup rmGroup = new TSystem.TRemoteGroup();
                rmGroup.model = tmpIndoor.RemoteSensorModelAbbreviation;
                rmGroup.type = sa.txt.RemoteSensor;
                rmGroup.qty = 1;
                rmGroup.Type = TSystem.RemoteControllerTypes.Controller;
                // Each sensor enters as its own group. AddIncomeControllers adds 1 when its model
                // is already listed, so each qty ends up as the number of indoor units using that
                // sensor model.
                AddIncomeControllers(sensorsCollection, new List<TSystem.TRemoteGroup> { rmGroup });
            }

            return sensorsCollection;
        }

        /// <summary>
        /// Returns the same total as the sum of qty in GetRemoteSensors, counted without grouping
        /// by model.
        /// </summary>
        public static int countRemoteSensors(this TSystem system)
        {
            int numRemote = 0;

            // Checks all the indoo units to see if they have a Remote Sensor
            for (int i = 0; i < system.DrawingObjects.Count; i++)
            {
                if (system.DrawingObjects[i] is TIndoor)
                {
                    TIndoor indo = (TIndoor)system.DrawingObjects[i];

                    if (indo.Remote_Sensor)
                    {
                        numRemote++;
                    }
                }
            }

            return numRemote;
        }

        /// <summary>
        /// Shows at most one error dialog. The outdoor-unit limit message, which includes the
        /// maximum allowed, takes priority over the missing-combination message. The result is true
        /// only when both checks pass.
        /// </summary>
        public static bool CanAddOutdoor(this TSystem system)
        {
            int maxOutdoorUnitsAllowed;
            var isAllowed = TSApplication.Instance.TALVATOData.IsAllowedMoreOutdoorUnitsForSystem(system, out maxOutdoorUnitsAllowed);
            // The combination check runs even when the limit already forbids another unit, but its
            // dialog is shown only when the limit allows one.
            var hasCombination = (system.HasOutdoorCombinations());
            if (!isAllowed)
            {
                TSApplication.Instance.translator.translateDialog(59, 5, MessageBoxButtons.OK, MessageBoxIcon.Error, maxOutdoorUnitsAllowed.ToString());
            }
            else if (!hasCombination)
            {
                TSApplication.Instance.translator.translateDialog(1140, 5, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (isAllowed)
            {
                return hasCombination;
            }

            return false;
        }

        private static bool HasOutdoorCombinations(this TSystem system)
        {
            // Stays true when the system has no outdoor unit or the catalogue lists no
            // combinations for the division, so in those cases only the count limit applies.
            var hasCombinations = true;
            var ou = system.OutdoorUnits.OfType<TOutdoor>().FirstOrDefault();
            if (ou != null)
            {
                // The division is taken from the first outdoor unit only.
                var divisionId = ou.OutdoorDataObject.division.id;
                var outdoorCombinations =
                    TSApplication.Instance.TALVATOData.OUCombinations.OfType<TSOUCombination>()
                                 .Where(combination => combination.OUDivisionID == divisionId)
                                 .ToList();
                if (outdoorCombinations.Count > 0)
                {
                    var modelsInSystem = system.OutdoorUnits.OfType<TOutdoor>()
                                               .Select(outdoor => outdoor.Model);
                    hasCombinations =
                        outdoorCombinations
                        .Any(combination => ValidateOutdoorCombination(combination.OUModel.ToList(), modelsInSystem.ToList()));
                }
            }

            return hasCombinations;
        }

        /// <summary>
        /// Treats the combination as a multiset. Each outdoor model in the system consumes one
        /// matching slot, and any unmatched model fails at once. The result is true only if a
        /// non-null slot is left over, meaning there is room for another unit. For example, with
        /// [A, A, B], a system of [A, B] gives true, [A, A, B] gives false, and [C] gives false.
        /// </summary>
        private static bool ValidateOutdoorCombination(IList<string> combination,
                                                       IList<string> outdoorsInSystem)
        {
            foreach (var outdoor in outdoorsInSystem)
            {
                // Contains and Remove use default string equality, which is case-sensitive, and
                // Remove takes out only the first matching slot.
                if (combination.Contains(outdoor))
                {
                    combination.Remove(outdoor);
                    continue;
                }
                return false;
            }
            return combination.Count(str => str != null) > 0;
        }
        #region PrivateMethods

        /// <summary>
        /// Merges incoming groups by model. A match adds 1 to the existing qty, whatever qty the
        /// incoming group carries; an unmatched group is appended with its own qty. The flag below
        /// is set when a match was found.
        /// </summary>
        private static void AddIncomeControllers(List<TSystem.TRemoteGroup> controllersCollection, List<TSystem.TRemoteGroup> newControllersCollection)
        {
            for (int i = 0; i < newControllersCollection.Count; i++)
            {
                bool newModel = false;
                TSystem.TRemoteGroup newController = newControllersCollection[i];
                for (int j = 0; j < controllersCollection.Count; j++)
                {
                    TSystem.TRemoteGroup oldController = controllersCollection[j];
                    if (oldController.model == newController.model)
                    {
                        oldController.qty += 1;
                        // Writing the group back keeps the increment whether TRemoteGroup is a
                        // reference type or a value type.
                        controllersCollection[j] = oldController;
                        newModel = true;
                        break;
                    }
                }
                if (!newModel)
                {
                    controllersCollection.Add(newController);
                }
            }
        }

        /// <summary>
        /// Adds a RAP valve's branches under the model name looked up from its branchModelID, using
        /// 2 when BranchesCount is null. For example, an In2To3 valve with no BranchesCount adds 2
        /// to its model's group, or creates that group with qty 2.
        /// </summary>
        private static void UpdateBranchCount(List<TBranchGroup> groupedBranches, TRapValve rap)
        {
            bool add = true;

            for (int j = 0; j < groupedBranches.Count; j++)
            {
                // compares models
                if (TSApplication.Instance.TALVATOData.getBranchModelFromID(rap.branchModelID) == groupedBranches[j].model)
                {
                    TBranchGroup temp = groupedBranches[j];
                    temp.qty += rap.BranchesCount ?? 2;
                    groupedBranches[j] = temp;
                    add = false;
                    break;
                }
            }

            if (add)
            {
                // Groups created here have no branchRef, unlike those built by GetGroupedBranches.
                groupedBranches.Add(new TBranchGroup
                {
                    qty = rap.BranchesCount ?? 2,
                    branchModelID = rap.branchModelID,
                    model = TSApplication.Instance.TALVATOData.getBranchModelFromID(rap.branchModelID)
                });
            }
        }

        #endregion

        /// <summary>
        /// Builds the exception without throwing it; the caller throws it.
        /// </summary>
        private static Exception ArgumentNull(string argumentName)
        {
            return new ArgumentNullException(argumentName);
        }

        /// <summary>
        /// One printed row per converted pipe diameter, holding its total length and the codes of
        /// the pipes that use it.
        /// </summary>
        public class PrintPipeSize
        {
            readonly List<string> _pipeCodes;
            public string PipeCodes
            {
                get
                {
                    // Duplicate codes are removed and the rest are joined with ", ". For example,
                    // codes P1, P2 and P1 read as "P1, P2".
                    return string.Join(", ", _pipeCodes.Distinct().ToArray());
                }
            }

            public PrintPipeSize()
            {
                // The list is created here and is read-only, so AddPipeCode and PipeCodes never
                // see a null list.
                _pipeCodes = new List<string>();
            }

            public string PipeDiameter { get; set; }

            public float PipeDiameterLength { get; set; }

            public void AddPipeCode(string pipeCode)
            {
                _pipeCodes.Add(pipeCode);
            }
        }
    }
}
