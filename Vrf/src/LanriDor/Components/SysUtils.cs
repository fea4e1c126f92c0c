/*
 * Sizes the pipes, branches and SVKs of one system by walking the tree of parentObject links:
 * pipes hang from branches, SVKs and outdoor units, while branches, SVKs and indoor units hang
 * from pipes. From the main pipe it totals the indoor cooling below and the outdoor capacity
 * above, then writes pipe size, branch model and SVK model IDs chosen from the TALVATOData tables.
 * RecalculatePipeDiameters is the entry point, and its order matters: it resets flags, sizes, caps
 * sizes to the main pipe, applies GHP overrides, double-SVK, riser and upsize rules, then repeats
 * on any before-extension system. All results are stored on the TSystem objects themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Vrf.Core;

namespace LanriDor.Components
{
  /// <summary>
  /// Each instance works on the one system given to its constructor; a before-extension system gets
  /// its own new instance.
  /// </summary>
  public class SysUtils
  {
    /// <summary>
    /// Tree being sized; every method reads and writes its Pipes, Branches, DrawingObjects and
    /// OutdoorUnits collections in place.
    /// </summary>
    private TSystem system
    {
      get;

      set;
    }

    /// <summary>
    /// Application whose TALVATOData supplies the size, branch and kit lookups; UpdatePipeSizes and
    /// the GHP override read TSApplication.Instance instead.
    /// </summary>
    private TSApplication sa
    {
      get;

      set;
    }

    /// <summary>
    /// Stores both references as given; a null system makes RecalculatePipeDiameters return at
    /// once.
    /// </summary>
    public SysUtils(TSApplication incomeApplication, TSystem incomeSystem)
    {
      this.sa = incomeApplication;
      this.system = incomeSystem;
    }
 
    /// <summary>
    /// Full sizing pass. isForExtensionCalculations is true only for the nested pass on a
    /// before-extension system; that pass skips clearing SVK and branch flags and skips
    /// setDoubleSVKFlags, so values already on those objects carry through into sizing.
    /// </summary>
    public void RecalculatePipeDiameters(bool isForExtensionCalculations)
    {
        if (this.system == null) // no system
        {
            return;
        }
        // Runs first so each pipe's Is3Way is current before limitPipeDiametersToMain compares
        // Is3Way values.
        UpdatePipeSizes();
        // Only the first outdoor unit is checked, and a cooling-only model sets
        // system.coolingOnly, which this pass never clears.
        if (this.system.OutdoorUnits.Count > 0)
        {
            TOutdoor outdoor = (TOutdoor)this.system.OutdoorUnits[0];
            CheckIfOutdoorCoolingOnly(system, outdoor);
        }

        if (!isForExtensionCalculations)
        {
            // Clears double-SVK data, branch model IDs, outdoor marks and upsize flags, so the
            // rules below start clean and set only what applies now.
            for (int i = 0; i < this.system.DrawingObjects.Count; i++)
            {
                if (this.system.DrawingObjects[i] is TSolenoid)
                {
                    TSolenoid o = (TSolenoid)this.system.DrawingObjects[i];
                    ResetFlagsForSVK(o);
                }
            }
            ResetFlagsForBranches(system);
        }

        TPipe mainPipe = null;
        // Branch table for the outdoor division; sizeBranches and setDoubleSVKFlags map it to a
        // downstream table (4 to 3, 8 to 7, 11 to 10).
        int branchTableNum = sa.TALVATOData.getOutdoorDivisionBranchTypeID(this.system);

        // When no main pipe is found the whole sizing block is skipped and only the final
        // UpdatePipeSizes runs.
        mainPipe = this.system.FindMainPipe();

        if (mainPipe != null)  // main pipe is not null
        {
            // Header reselection comes before sizing; in 2-pipe systems sizeBranches chooses no
            // model for header branches.
            THeaderOps.calcDownstreamIDUCounts(this.system, mainPipe, true, false);
            THeaderOps.ReSelectHeaders(this.system, this.sa.TALVATOData); // reselect headers after ID counts have been imported
            this.PerformSizeBranchesAndPipes(mainPipe, branchTableNum);
            // Caps every downstream pipe to the main pipe's dimensions; the GHP override that
            // follows sets branch-to-branch sizes without this cap.
            this.limitPipeDiametersToMain(mainPipe, mainPipe);

            this.OverridePipeSizesForGhp();

            this.system.getLongestLengthInOUPiping();
            if (!isForExtensionCalculations)
            {
              this.setDoubleSVKFlags(branchTableNum);
            }

            this.refreshPipeAboveBranchFlags();
            this.SetPipeFlags();
            this.buildOUStructure(this.system, mainPipe);
            // Needs the final sizes from the steps above, since the riser walk follows pipes whose
            // size ID matches the main pipe's; its mainRiser marks are in place before
            // PerformPipeUpsizing reads the main riser length.
            this.CalculateMainRiser();

            PerformPipeUpsizing();
            PerformRefreshBranchesFinallyBlock();
            // Repeats the whole pass on the before-extension copy when the system has one.
            PerformRecalculatePipeDiametersForBeforeExtensionSystem(isNeedToPrepareSystem: true);
        }
        // Refreshes each pipe's PipeSize object from the IDs set above.
        UpdatePipeSizes();
    }

    /// <summary>
    /// Copies the 3-way flag and resolves pipeSizeID into a PipeSize object for every pipe,
    /// including pipes still at -1.
    /// </summary>
    private void UpdatePipeSizes()
    {
        foreach (TPipe pipe in system.Pipes)
        {
            pipe.Is3Way = system.isPipe3Way(pipe);
            pipe.PipeSize = TSApplication.Instance.TALVATOData.getPipeSizeFromID(pipe.pipeSizeID, pipe.Is3Way);
        }
    }

    /// <summary>
    /// Overrides the pipes size for GHP.
    /// </summary>
    private void OverridePipeSizesForGhp()
    {
        // Applies only to three-pipe GHP systems whose first outdoor unit is one specific model,
        // compared ignoring case; all other systems return unchanged.
        var canOverridePipeSizes = 
            system.getSystemType(TSApplication.Instance.TALVATOData) == "GHP" && 
            system.threePipe && 
            system.OutdoorUnits.Count > 0 && 
            system.OutdoorUnits.Cast<TOutdoor>().First().Model.Equals("U-16GF2E5", StringComparison.InvariantCultureIgnoreCase); 

        if (!canOverridePipeSizes)
        {
            return;
        }

        foreach (var pipe in system.Pipes.Cast<TPipe>())
        {
            // Branch-to-branch pipes carrying more than 35.5 are resized. With no SVK further
            // down, the size comes from capacity in table 22 as a 2-pipe size; with one, it is
            // fixed size ID 73 for EU sizes or 9 otherwise, looked up as 3-way. A null lookup
            // keeps the old ID. Example: a pipe carrying 40 between two branches with no SVK below
            // gets getBranchPipeSize(40, 22, ...).
            if (IsPipeBranchToBranch(pipe) && pipe.downstreamCapacity > 35.5f)
            {
                TSPipeSize branchPipeSize = null;
                if (system.getDownstreamSVK(pipe) == null)
                {
                    branchPipeSize = TSApplication.Instance.TALVATOData.getBranchPipeSize(pipe.downstreamCapacity, 22, TIndicationSettings.EU_Pipe_Sizes, false);
                }
                else
                {
                    branchPipeSize = TSApplication.Instance.TALVATOData.getPipeSizeFromID(TIndicationSettings.EU_Pipe_Sizes ? 73 : 9, true);
                }

                if (branchPipeSize != null)
                {
                    pipe.pipeSizeID = branchPipeSize.ID;
                }
            }
        }
    }

    /// <summary>
    /// True when the pipe's parent is a non-header branch and some branch hangs from the pipe, i.e.
    /// the pipe joins two branches. A pipe under a header branch, or one ending at an indoor unit
    /// or SVK, gives false.
    /// </summary>
    private bool IsPipeBranchToBranch(TPipe pipe)
    {
      bool isBranchToBranch = false;
      if (IsPipeHasBrachParent(pipe))
      {
        if (system.Branches.Cast<TBranchImageLocation>().Any(branch => object.ReferenceEquals(branch.parentObject, pipe)))
        {
          isBranchToBranch = true;
        }
      }
      return isBranchToBranch;
    }

    /// <summary>
    /// Sizes everything hanging from mainPipe, then the main pipe itself. The outer loop only
    /// locates mainPipe in system.Pipes; if it is absent, nothing happens. Downstream, the branch
    /// under the main pipe (or, failing that, an SVK) is sized by sizeBranches, its child pipes by
    /// sizePipes, and their indoor counts are summed onto the main pipe. Upstream, the main pipe is
    /// sized by total outdoor capacity when its parent is a branch, or by the outdoor model when
    /// its parent is an outdoor unit.
    /// </summary>
    public void PerformSizeBranchesAndPipes(TPipe mainPipe, int branchTableNum)
    {
      for (int i = 0; i < this.system.Pipes.Count; i++)
      {
        if (this.system.Pipes[i] == mainPipe)
        {
          TPipe pipe = (TPipe)this.system.Pipes[i];
          pipe.IndoorsDowstream = 0;

          // Downstream pipes use the outdoor division's pipe table; a main pipe under an
          // outdoor-side branch uses the separate main table.
          int outdoorBranchPipeTableId = sa.TALVATOData.getOutdoorDivisionPipeTableNum(this.system);
          var mainRiserPipeTableId = sa.TALVATOData.getOutdoorDivisionPipeTableNumMain(this.system);

          bool GHP_M3Way_upsize = false;

          // GHP_M3Way_upsize is set only for three-pipe GHP systems whose first outdoor model
          // contains M2. It is set when the capacity ratio exceeds 1.3 or, failing that, when the
          // L1 equivalent length exceeds 90. Example: a ratio of 150/112 ≈ 1.34 sets it without
          // looking at length; a ratio of 1.2 with L1 of 95 also sets it.
          if ((this.system.OutdoorUnits.Count > 0) && this.system.threePipe)
          {
            bool isGhpM2Class = ((system.getSystemType(sa.TALVATOData) == "GHP") && (((TOutdoor)this.system.OutdoorUnits[0]).Model.Contains("M2")));
            if (isGhpM2Class)
            {
              float capacityRatio = this.getCapacityRatio();
              if (capacityRatio > 1.3f)
              {
                GHP_M3Way_upsize = true;
              }
              else
              {
                float L1EquivalentLength = this.system.getL1EquivalentLength(true);
                if (L1EquivalentLength > 90.0f)
                {
                  GHP_M3Way_upsize = true;
                }
              }
            }
          }

          bool found = false;
          for (int y = 0; y < this.system.Branches.Count; y++)
          {
            TBranchImageLocation branch = (TBranchImageLocation)this.system.Branches[y];
            // Only the first branch hanging from the main pipe is used; the break after it ignores
            // any other.
            if (branch.parentObject == pipe)
            {
              // sizeBranches and sizePipes each walk the same subtree and total the cooling on
              // their own; the first chooses branch models, the second pipe sizes.
              this.sizeBranches(branch, null, this.system.threePipe, branchTableNum, false, GHP_M3Way_upsize);

              for (int z = 0; z < this.system.Pipes.Count; z++)
              {
                TPipe childPipe = (TPipe)this.system.Pipes[z];
                if (childPipe.parentObject == branch)
                {
                  found = true;
                  this.sizePipes(childPipe, outdoorBranchPipeTableId, false, this.system.threePipe, this.system.isGasVRF(sa.TALVATOData));
                  // Summing the child counts gives the main pipe the number of indoor units below
                  // it.
                  pipe.IndoorsDowstream += childPipe.IndoorsDowstream;
                }
              }
              break;
            }
          }
          // An SVK is looked for only when no child pipe was found under a branch; its child pipes
          // are sized as downstream of an SVK.
          if (!found)
          {
            for (int z = 0; z < this.system.DrawingObjects.Count; z++)
            {
              if (this.system.DrawingObjects[z] is TSolenoid)
              {
                var tSvk = (TSolenoid)this.system.DrawingObjects[z];
                if (tSvk.parentObject == pipe)
                {
                  this.sizeBranches(null, tSvk, this.system.threePipe, branchTableNum, false, GHP_M3Way_upsize);
                  for (int a = 0; a < this.system.Pipes.Count; a++)
                  {
                    TPipe childPipe = (TPipe)this.system.Pipes[a];
                    if (childPipe.parentObject == tSvk)
                    {
                      found = true;
                      this.sizePipes(childPipe, outdoorBranchPipeTableId, true, this.system.threePipe, this.system.isGasVRF(sa.TALVATOData));
                      pipe.IndoorsDowstream += childPipe.IndoorsDowstream;
                    }
                  }
                  break;
                }
              }
            }
          }

          // Gas VRF systems keep the sizes from sizePipes on SVK outlet pipes; other systems get
          // the fixed SVK outlet sizes.
          if (!this.system.isGasVRF(sa.TALVATOData))
          {
            this.fixSVKdownstreamPipes(TIndicationSettings.EU_Pipe_Sizes);
          }
          bool parentBranchFound = false;
          // Main pipe below an outdoor-side branch: sizeOUPipes sizes all outdoor-side pipes and
          // branches and returns the summed outdoor nominal capacity. Example: units of 45 and 56
          // give 101, which is stored on the pipe and used for the lookup in the main table. A
          // null lookup leaves the size unchanged and still ends the method.
          for (int a = 0; a < this.system.Branches.Count; a++)
          {
            TBranchImageLocation parentBranch = (TBranchImageLocation)this.system.Branches[a];
            if (pipe.parentObject == parentBranch)
            {
              parentBranchFound = true;
              float OutdoorCapacityUpstream = this.sizeOUPipes(parentBranch, pipe, this.system, outdoorBranchPipeTableId, this.system.threePipe, branchTableNum);
              pipe.OutdoorCapacityUpstream = OutdoorCapacityUpstream;
              TSPipeSize sPipeSize = this.sa.TALVATOData.getBranchPipeSize(OutdoorCapacityUpstream, mainRiserPipeTableId, TIndicationSettings.EU_Pipe_Sizes, this.system.threePipe);
              if (sPipeSize == null)
              {
                break;
              }
              pipe.pipeSizeID = sPipeSize.ID;
              break;
            }
          }
          if (parentBranchFound)
          {
            break;
          }
          // Otherwise the main pipe hangs from a single outdoor unit and takes that model's pipe
          // size; if neither kind of parent matches, the main pipe's size stays as it was.
          for (int b = 0; b < this.system.OutdoorUnits.Count; b++)
          {
            TOutdoor outdoor = (TOutdoor)this.system.OutdoorUnits[b];
            if (pipe.parentObject == outdoor)
            {
              TSPipeSize outdoorPipeSize = this.sa.TALVATOData.getOutdoorPipeSize(outdoor.Model, outdoorBranchPipeTableId, this.system.threePipe, TIndicationSettings.EU_Pipe_Sizes);
              if (outdoorPipeSize == null)
              {
                return;
              }
              pipe.pipeSizeID = outdoorPipeSize.ID;
              return;
            }
          }
          return;
        }
      }
    }

    /// <summary>
    ///     Get capacity ratio for system
    /// </summary>
    public float getCapacityRatio()
    {
      // Divides the summed high-fan-speed cooling of every indoor unit by the summed nominal
      // cooling of every outdoor unit; for example, 140 over 112 gives 1.25. With no outdoor
      // capacity it returns 0 instead of dividing, so callers' > 1.3 tests fail.
      float capacity = 0f;
      float ouCapacity = 0f;

      for (int j = 0; j < this.system.DrawingObjects.Count; j++)
      {
        if (this.system.DrawingObjects[j] is TIndoor)
        {
          TIndoor indoor = (TIndoor)this.system.DrawingObjects[j];
          var tCoolingInWatts = sa.TALVATOData.GetCoolingWithFanSpeed(indoor, TFanSpeed.High, system);
          capacity = capacity + tCoolingInWatts;
        }
      }
      for (int j = 0; j < this.system.OutdoorUnits.Count; j++)
      {
        TOutdoor ou = (TOutdoor)this.system.OutdoorUnits[j];
        ouCapacity += sa.TALVATOData.getOutdoorNominalCoolingCapacity(ou.Model);
      }
      if (ouCapacity == 0f)
      {
        return 0f;
      }
      return capacity / ouCapacity;
    }

    /// <summary>
    /// Recursively chooses the model for one branch or one SVK and returns the high-fan-speed
    /// cooling of all indoor units below it; if both arguments are null, no child pipes match and 0
    /// is returned. For each child pipe it adds the result of the branch and of the SVK hanging
    /// from that pipe (the first of each found), plus any indoor units on it. Example: a branch
    /// whose two child pipes end in units of 5.6 and 7.1 returns 12.7 and gets the model for 12.7.
    /// </summary>
    private float sizeBranches(TBranchImageLocation currentBranch,TSolenoid currentSVK,bool _3way,int branchTypeID,bool downStreamOfSVK,bool GHP_M3Way_upsize)
    {
      float downstreamCooling = 0f;
      // 3-way child pipes are counted only for a branch; an SVK's children are just collected.
      int threeWayChildPipes = 0;
      ArrayList childPipes = new ArrayList();
      for (int i = 0; i < this.system.Pipes.Count; i++)
      {
        TPipe pipe = (TPipe)this.system.Pipes[i];
        if (currentBranch != null)
        {
          if (pipe.parentObject == currentBranch)
          {
            if (this.system.isPipe3Way(pipe))
            {
              threeWayChildPipes++;
            }
            childPipes.Add(pipe);
          }
        }
        else if (currentSVK != null && pipe.parentObject == currentSVK)
        {
          childPipes.Add(pipe);
        }
      }
      for (int i = 0; i < childPipes.Count; i++)
      {
        TPipe childPipe = (TPipe)childPipes[i];
        for (int j = 0; j < this.system.Branches.Count; j++)
        {
            TBranchImageLocation TbranchImageDownstreamSecondLevel = (TBranchImageLocation)this.system.Branches[j];
            // Skipping currentBranch and currentSVK keeps the recursion from re-entering the node
            // being sized.
            if (TbranchImageDownstreamSecondLevel != currentBranch && TbranchImageDownstreamSecondLevel.parentObject == childPipe)
          {
            downstreamCooling += this.sizeBranches(TbranchImageDownstreamSecondLevel, null, _3way, branchTypeID, downStreamOfSVK, GHP_M3Way_upsize);
            break;
          }
        }
        for (int k = 0; k < this.system.DrawingObjects.Count; k++)
        {
          if (this.system.DrawingObjects[k] is TSolenoid)
          {
            TSolenoid svk = (TSolenoid)this.system.DrawingObjects[k];
            if (svk != currentSVK && svk.parentObject == childPipe)
            {
              // Everything below an SVK is passed downStreamOfSVK = true, and it stays true
              // further down.
              downstreamCooling += this.sizeBranches(null, svk, _3way, branchTypeID, true, GHP_M3Way_upsize);
              break;
            }
          }
        }
        for (int k = 0; k < this.system.DrawingObjects.Count; k++)
        {
          if (this.system.DrawingObjects[k] is TIndoor)
          {
            TIndoor indoor = (TIndoor)this.system.DrawingObjects[k];
            if (indoor.parentObject == childPipe)
            {
              downstreamCooling += sa.TALVATOData.GetCoolingWithFanSpeed(indoor, TFanSpeed.High, system);
            }
          }
        }
      }
      if (currentBranch != null)
      {
        // Starts at -1, so a branch whose table has no mapping keeps -1.
        currentBranch.branchModelID = -1;
        if (_3way)
        {
          // 3-way: if any child pipe is 3-way, the branch uses branchTypeID as given. Otherwise
          // table 4, 8 or 11 is mapped to 3, 7 or 10, and any other table leaves -1. Example:
          // branchTypeID 8 with only 2-pipe children looks up table 7.
          if (threeWayChildPipes > 0)
          {
            currentBranch.branchModelID = this.sa.TALVATOData.getBranch(downstreamCooling, branchTypeID, false, currentBranch.triple, GHP_M3Way_upsize);
            return downstreamCooling;
          }
          switch (branchTypeID)
          {
            case 4:
              currentBranch.branchModelID = this.sa.TALVATOData.getBranch(downstreamCooling, 3, false, currentBranch.triple, GHP_M3Way_upsize);
              return downstreamCooling;
            case 8:
              currentBranch.branchModelID = this.sa.TALVATOData.getBranch(downstreamCooling, 7, false, currentBranch.triple, GHP_M3Way_upsize);
              return downstreamCooling;
            case 11:
              currentBranch.branchModelID = this.sa.TALVATOData.getBranch(downstreamCooling, 10, false, currentBranch.triple, GHP_M3Way_upsize);
              return downstreamCooling;
            default:
              return downstreamCooling;
          }
        }
        // In 2-pipe systems, header branches get no model and keep -1.
        if (!currentBranch.isHeader)
        {
          currentBranch.branchModelID = this.sa.TALVATOData.getBranch(downstreamCooling, branchTypeID, false, currentBranch.triple, GHP_M3Way_upsize);
        }
      }
      else if (currentSVK != null)
      {
        // Chooses a kit by downstream cooling and the SVK's current version, then writes both the
        // kit ID and its version back onto the SVK.
        var svkData = this.sa.TALVATOData.getSolenoidValveKit(downstreamCooling, currentSVK.Version);
        currentSVK.SVKModelID = svkData.ID;
        currentSVK.Version = svkData.Version;
      }
      return downstreamCooling;
    }

    /// <summary>
    /// Recursively sizes currentPipe and every pipe below it, returns the indoor cooling below, and
    /// sets IndoorsDowstream, downstreamCapacity and downStreamOfSVK. It looks under the pipe first
    /// for a branch, then an SVK, then an indoor unit, and uses only the first match of the first
    /// kind found. The size ID is reset to -1 first, so a pipe with nothing below, or a null table
    /// lookup, ends at -1.
    /// </summary>
    private float sizePipes(TPipe currentPipe, int pipeSizeTableNum, bool downStreamOfSVK, bool _3way, bool GHP)
    {
      currentPipe.IndoorsDowstream = 0;
      currentPipe.downStreamOfSVK = downStreamOfSVK;

      float downstreamCooling = 0f;
      currentPipe.pipeSizeID = -1;
      bool branchOrSvkBelow = false;
      for (int i = 0; i < this.system.Branches.Count; i++)
      {
        TBranchImageLocation branch = (TBranchImageLocation)this.system.Branches[i];
        if (branch.parentObject == currentPipe)
        {
          branchOrSvkBelow = true;
          int childPipeCount = 0;
          for (int j = 0; j < this.system.Pipes.Count; j++)
          {
            TPipe childPipe = (TPipe)this.system.Pipes[j];
            if (childPipe.parentObject == branch)
            {
              childPipeCount++;
              downstreamCooling += this.sizePipes(childPipe, pipeSizeTableNum, downStreamOfSVK, _3way, GHP);
              currentPipe.IndoorsDowstream += childPipe.IndoorsDowstream;
            }
          }
          currentPipe.downstreamCapacity = downstreamCooling;
          TSPipeSize sPipeSize;

          // A 3-way pipe downstream of an SVK with table 14, 17 or 23 is sized from table 12, 16
          // or 22 as a 2-pipe size; other tables fall through to the general 3-way rule.
          if (_3way && downStreamOfSVK && pipeSizeTableNum == 14) // equal pipe diameters in 3-way pipe
          {
            sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, 12, TIndicationSettings.EU_Pipe_Sizes, false);
          }
          else if (_3way && downStreamOfSVK && pipeSizeTableNum == 17) // equal pipe diameters in 3-way pipe
          {
            sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, 16, TIndicationSettings.EU_Pipe_Sizes, false);
          }
          else if (_3way && downStreamOfSVK && pipeSizeTableNum == 23) // equal pipe diameters in 3-way pipe
          {
            sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, 22, TIndicationSettings.EU_Pipe_Sizes, false);
          }
          else if (_3way)
          {
              // With no SVK further down, a 3-way pipe maps table 21 and any unlisted table to 12,
              // 17 to 16, and 23 to 22, all looked up as 2-pipe. Example: table 17 with 30 cooling
              // below calls getBranchPipeSize(30, 16, ..., false).
              var downstreamSVK = system.getDownstreamSVK(currentPipe); 
            if (downstreamSVK == null)
            {
              if (pipeSizeTableNum == 21) // new rule - use equal pipe diameters in 3-way pipe actually for branch to split unit
              {
                sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, 12, TIndicationSettings.EU_Pipe_Sizes, false);
              }
              else if (pipeSizeTableNum == 17)
              {
                sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, 16, TIndicationSettings.EU_Pipe_Sizes, false);
              }
              else if (pipeSizeTableNum == 23)
              {
                sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, 22, TIndicationSettings.EU_Pipe_Sizes, false);
              }
              else
              {
                sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, 12, TIndicationSettings.EU_Pipe_Sizes, false);
              }
            }
            else // this pipe goes into the 3-way SVK
            {
              sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, pipeSizeTableNum, TIndicationSettings.EU_Pipe_Sizes, true);
            }
          }
          else // 2-pipe
          {
            sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, pipeSizeTableNum, TIndicationSettings.EU_Pipe_Sizes, false);
          }

          if (sPipeSize == null)
          {
            break;
          }
          currentPipe.pipeSizeID = sPipeSize.ID;
          break;
        }
      }

      if (!branchOrSvkBelow)
      {
        for (int i = 0; i < this.system.DrawingObjects.Count; i++)
        {
          if (this.system.DrawingObjects[i] is TSolenoid)
          {
            TSolenoid svk = (TSolenoid)this.system.DrawingObjects[i];
            if (svk.parentObject == currentPipe)
            {
              branchOrSvkBelow = true;
              // bigDRUnitDownstream keeps the result for the last child pipe examined, while
              // anyChildOver16 turns true if any child's downstream nominal capacity exceeds 16.
              bool bigDRUnitDownstream = false;
              bool anyChildOver16 = false;
              for (int k = 0; k < this.system.Pipes.Count; k++)
              {
                TPipe childPipe = (TPipe)this.system.Pipes[k];
                if (childPipe.parentObject == svk)
                {
                  downstreamCooling += this.sizePipes(childPipe, pipeSizeTableNum, true, _3way, GHP);
                  currentPipe.IndoorsDowstream += childPipe.IndoorsDowstream;
                  bigDRUnitDownstream = this.isBigDRUnitDirectlyDownstream(childPipe);
                  anyChildOver16 = anyChildOver16 || this.system.getDownStreamNominalCapacity(childPipe) > 16f;

                }
              }
              currentPipe.downstreamCapacity = downstreamCooling;
              TSPipeSize sPipeSize;

              // A pipe into an SVK uses the capacity table when it feeds more than one indoor unit
              // or a big-DR unit. Otherwise it uses the fixed SVK pipe size, which is the double
              // one for a double SVK or, as setDoubleSVKFlags only marks those after sizing, for
              // an SVK feeding more than 16.
              if (currentPipe.IndoorsDowstream > 1 || bigDRUnitDownstream)
              {
                sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, pipeSizeTableNum, TIndicationSettings.EU_Pipe_Sizes, _3way);
              }
              else
              {
                sPipeSize = this.sa.TALVATOData.getSVKPipeSize(TIndicationSettings.EU_Pipe_Sizes, svk.doubleSVK || anyChildOver16);
              }
              if (sPipeSize == null)
              {
                break;
              }
              currentPipe.pipeSizeID = sPipeSize.ID;
              break;
            }
          }
        }
      }

      if (!branchOrSvkBelow)
      {
        for (int l = 0; l < this.system.DrawingObjects.Count; l++)
        {
          if (this.system.DrawingObjects[l] is TIndoor)
          {
            TIndoor indoor = (TIndoor)this.system.DrawingObjects[l];
            if (indoor.parentObject == currentPipe)
            {
              // An indoor pipe counts one unit and carries that unit's high-fan-speed cooling.
              currentPipe.IndoorsDowstream++;
              var tCoolingInWatts = sa.TALVATOData.GetCoolingWithFanSpeed(indoor, TFanSpeed.High, system);
              downstreamCooling += tCoolingInWatts;
              currentPipe.downstreamCapacity = downstreamCooling;
              currentPipe.indoorPipe = true;

              TSPipeSize sPipeSize;
              // Air handling units are sized by capacity from the table. Other units, and an AHU
              // whose capacity is NaN, take the indoor model's own pipe size, which also depends
              // on downStreamOfSVK and the GHP flag.
              if (indoor.IsAhu && !double.IsNaN(currentPipe.downstreamCapacity))
              {
                sPipeSize = this.sa.TALVATOData.getBranchPipeSize(downstreamCooling, pipeSizeTableNum, TIndicationSettings.EU_Pipe_Sizes, false);
              }
              else
              {
                sPipeSize = this.sa.TALVATOData.getIndoorPipeSize(indoor.IndoorDataObject, pipeSizeTableNum, downStreamOfSVK, TIndicationSettings.EU_Pipe_Sizes, GHP);
              }
              if (sPipeSize == null)
              {
                break;
              }
              currentPipe.pipeSizeID = sPipeSize.ID;
              break;
            }
          }
        }
      }
      return downstreamCooling;
    }

    /// <summary>
    /// Overwrites the size of every SVK outlet pipe that ends directly at an indoor unit with a
    /// fixed ID chosen by the kit's lessThanKW: 16 gives 52 with EU sizes or 5 otherwise, any other
    /// value gives 50 or 2. SVK outlet pipes leading to branches keep their computed size, and a
    /// null kit lookup leaves the pipe alone.
    /// </summary>
    private void fixSVKdownstreamPipes(bool EU)
    {
      foreach (TPipe tpipe in this.system.Pipes)
      {
        if (tpipe.parentObject is TSolenoid)
        {
          foreach (object drawingObject in this.system.DrawingObjects)
          {
            if (drawingObject is TIndoor && ((TIndoor)drawingObject).parentObject == tpipe)
            {
              var solenoidValveKit = (TSolenoid)tpipe.parentObject;
              TSSVK svk = this.sa.TALVATOData.getSVK(solenoidValveKit);
              if (svk != null)
              {
                tpipe.pipeSizeID = (svk.lessThanKW == 16f) ? (EU ? 52 : 5) : (EU ? 50 : 2);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Walks the outdoor side from currentBranch, treating parent links in both directions as
    /// connections and skipping inPipe so it never walks back. A connected pipe leading to another
    /// branch is sized by the capacity returned from recursing into that branch; a pipe leading to
    /// an outdoor unit is sized from that model and adds its nominal capacity. The sum is returned
    /// and also selects currentBranch's model with the outdoor flag set. Example: a branch fed by
    /// units of 45 and 56 returns 101.
    /// </summary>
    private float sizeOUPipes(TBranchImageLocation currentBranch, TPipe inPipe, TSystem _System, int pipeSizeTableNum, bool _3way, int branchTypeID)
    {
      TPipe _Pipe;
      float size;
      TSPipeSize _sPipeSize;
      var _OUcapacity = 0f;

      for (int k = 0; k < _System.Pipes.Count; k++)
      {
        _Pipe = (TPipe)_System.Pipes[k];
        if (_Pipe != inPipe)
        {
          if ((_Pipe.parentObject == currentBranch) || (currentBranch.parentObject == _Pipe))
          {
            // Only the first other branch on a pipe is followed; outdoor units on the same pipe
            // are then checked too, so one pipe can add to the total both ways.
            for (int l = 0; l < _System.Branches.Count; l++)
            {
                var branchPipeParent = (TBranchImageLocation)_System.Branches[l];
               
              if (branchPipeParent != currentBranch)
              {
                if ((branchPipeParent.parentObject == _Pipe) || (_Pipe.parentObject == branchPipeParent))
                {
                  size = this.sizeOUPipes(branchPipeParent, _Pipe, _System, pipeSizeTableNum, _3way, branchTypeID);
                  _sPipeSize = this.sa.TALVATOData.getBranchPipeSize(size, pipeSizeTableNum, TIndicationSettings.EU_Pipe_Sizes, _3way);
                  if (_sPipeSize != null)
                  {
                    _Pipe.pipeSizeID = _sPipeSize.ID;
                  }
                  _OUcapacity = _OUcapacity + size;
                  break;
                }
              }
            }
            for (int l = 0; l < _System.OutdoorUnits.Count; l++)
            {
              var tOutdoorUnit = (TOutdoor)_System.OutdoorUnits[l];
              if ((_Pipe.parentObject == tOutdoorUnit) || (tOutdoorUnit.parentObject == _Pipe))
              {
                size = this.sa.TALVATOData.getOutdoorNominalCoolingCapacity(tOutdoorUnit.Model);
                _sPipeSize = this.sa.TALVATOData.getOutdoorPipeSize(tOutdoorUnit.Model, pipeSizeTableNum, _3way, TIndicationSettings.EU_Pipe_Sizes);
                if (_sPipeSize != null)
                {
                  _Pipe.pipeSizeID = _sPipeSize.ID;
                }
                _OUcapacity = _OUcapacity + size;
                break;
              }
            }
          }
        }
      }
      currentBranch.branchModelID = this.sa.TALVATOData.getBranch(_OUcapacity, branchTypeID, true, false, false);
      return _OUcapacity;
    }

    /// <summary>
    /// Recursively caps sizes below currentPipe. When a pipe of the same 3-way kind as the main
    /// pipe is larger in liquid, suction, or (3-way only) discharge, its whole size ID is replaced
    /// by the main pipe's. Pipes of the other kind, or with an ID that resolves to null, stay as
    /// they are. Example: a child with suction 28 against a main of 25 takes the main's ID even if
    /// its liquid was smaller. The first call passes the main pipe as both arguments, which leaves
    /// it unchanged.
    /// </summary>
    public void limitPipeDiametersToMain(TPipe mainPipe, TPipe currentPipe)
    {
      TSPipeSize _sPipeSizeMainPipe = this.sa.TALVATOData.getPipeSizeFromID(mainPipe.pipeSizeID, mainPipe.Is3Way);
      TSPipeSize _sPipeSizeCurrentPipe = this.sa.TALVATOData.getPipeSizeFromID(currentPipe.pipeSizeID, currentPipe.Is3Way);
      if (_sPipeSizeMainPipe != null && _sPipeSizeCurrentPipe != null)
      {
        if (mainPipe.Is3Way && currentPipe.Is3Way)
        {
          if (_sPipeSizeCurrentPipe.discharge > _sPipeSizeMainPipe.discharge || _sPipeSizeCurrentPipe.suction > _sPipeSizeMainPipe.suction || _sPipeSizeCurrentPipe.liquid > _sPipeSizeMainPipe.liquid)
          {
            currentPipe.pipeSizeID = mainPipe.pipeSizeID;
          }
        }
        else if (!mainPipe.Is3Way && !currentPipe.Is3Way && (_sPipeSizeCurrentPipe.suction > _sPipeSizeMainPipe.suction || _sPipeSizeCurrentPipe.liquid > _sPipeSizeMainPipe.liquid))
        {
          currentPipe.pipeSizeID = mainPipe.pipeSizeID;
        }

      }
      // Descent follows the first branch under each pipe, or, if there is none, the first SVK.
      bool found = false;
      for (int a = 0; a < this.system.Branches.Count; a++)
      {
        TBranchImageLocation currentBranch = (TBranchImageLocation)this.system.Branches[a];
        if (currentBranch.parentObject == currentPipe)
        {
          found = true;
          for (int b = 0; b < this.system.Pipes.Count; b++)
          {
            TPipe pipeChild = (TPipe)this.system.Pipes[b];
            if (pipeChild.parentObject == currentBranch)
            {
              this.limitPipeDiametersToMain(mainPipe, pipeChild);
            }
          }
          break;
        }
      }
      if (!found)
      {
        for (int c = 0; c < this.system.DrawingObjects.Count; c++)
        {
          if (this.system.DrawingObjects[c] is TSolenoid)
          {
            TSolenoid svk = (TSolenoid)this.system.DrawingObjects[c];
            if (svk.parentObject == currentPipe)
            {
              for (int d = 0; d < this.system.Pipes.Count; d++)
              {
                TPipe pipeChild2 = (TPipe)this.system.Pipes[d];
                if (pipeChild2.parentObject == svk)
                {
                  this.limitPipeDiametersToMain(mainPipe, pipeChild2);
                }
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// For each SVK, only the first pipe hanging from it is examined. The SVK becomes double when
    /// that pipe leads directly to an indoor unit with a nonzero BigDR, or carries more than 16
    /// nominal capacity below it (e.g. 18). It then gets upstream and downstream double-branch
    /// models for that capacity and SVKModelID 160; otherwise its flags stay as a full pass has
    /// just reset them.
    /// </summary>
    public void setDoubleSVKFlags(int branchTableNum)
    {
      for (int i = 0; i < this.system.DrawingObjects.Count; i++)
      {
        if (this.system.DrawingObjects[i] is TSolenoid)
        {
          TSolenoid svk = (TSolenoid)this.system.DrawingObjects[i];
          for (int j = 0; j < this.system.Pipes.Count; j++)
          {
            TPipe pipe = (TPipe)this.system.Pipes[j];
            if (pipe.parentObject != null)
            {
              if (pipe.parentObject == svk)
              {
                float downStreamNominalCapacity = this.system.getDownStreamNominalCapacity(pipe);
                if (this.isBigDRUnitDirectlyDownstream(pipe))
                {
                  svk.doubleSVK = true;
                }
                else if (downStreamNominalCapacity > 16f)
                {
                  svk.doubleSVK = true;
                }
                else
                {
                  break;
                }

                // A table with no mapping gives downstream table 0, which is passed to getBranch
                // as it is.
                int downstreamBranchTableNum = 0;
                if (branchTableNum == 4)
                {
                  downstreamBranchTableNum = 3;
                }
                else if (branchTableNum == 8)
                {
                  downstreamBranchTableNum = 7;
                }
                else if (branchTableNum == 11)
                {
                  downstreamBranchTableNum = 10;
                }

                svk.upstreamDoubleBranchModelID = this.sa.TALVATOData.getBranch(downStreamNominalCapacity, branchTableNum, false, false, false);
                svk.downstreamDoubleBranchModelID = this.sa.TALVATOData.getBranch(downStreamNominalCapacity, downstreamBranchTableNum, false, false, false);
                svk.SVKModelID = 160;
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Looks only at the first indoor unit attached to the pipe; a pipe ending in a branch or SVK
    /// gives false.
    /// </summary>
    private bool isBigDRUnitDirectlyDownstream(TPipe pipe)
    {
      for (int i = 0; i < this.system.DrawingObjects.Count; i++)
      {
        if (this.system.DrawingObjects[i] is TIndoor)
        {
          TIndoor indoor = (TIndoor)this.system.DrawingObjects[i];
          if (indoor.parentObject == pipe)
          {
            return indoor.BigDR != 0;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Sets branch.pipeAbove when some pipe line starts or ends at the branch position and runs
    /// vertically from there toward a smaller Y. Positions are matched after formatting to one
    /// decimal, so 3.04 and 2.96 both read 3.0 and match, while the vertical test compares exact X
    /// values. This method only ever sets the flag, never clears it.
    /// </summary>
    public void refreshPipeAboveBranchFlags()
    {
      for (int i = 0; i < this.system.Branches.Count; i++)
      {
        TBranchImageLocation branch = (TBranchImageLocation)this.system.Branches[i];
        for (int j = 0; j < this.system.Pipes.Count; j++)
        {
          TPipe pipe = (TPipe)this.system.Pipes[j];
          for (int k = 0; k < pipe.PipeLines.Count; k++)
          {
            float coordinate;
            var tpipeLine = (TPipeLine)pipe.PipeLines[k];
            var pointF = tpipeLine.PipeStart;
            coordinate = pointF.X;
            if (coordinate.ToString("0.0") == branch.XPos.ToString("0.0"))
            {
              pointF = tpipeLine.PipeStart;
              coordinate = pointF.Y;
              if (coordinate.ToString("0.0") == branch.YPos.ToString("0.0"))
              {
                pointF = tpipeLine.PipeStart;
                coordinate = pointF.X;
                var otherPoint = tpipeLine.PipeEnd;
                float otherCoordinate = otherPoint.X;
                if (coordinate == otherCoordinate)
                {
                  pointF = tpipeLine.PipeEnd;
                  coordinate = pointF.Y;
                  otherPoint = tpipeLine.PipeStart;
                  otherCoordinate = otherPoint.Y;
                  if (coordinate < otherCoordinate)
                  {
                    branch.pipeAbove = true;
                    break;
                  }
                }
                // A line whose start matched the branch but did not qualify is not checked at its
                // end.
                continue;
              }
            }
            pointF = tpipeLine.PipeEnd;
            coordinate = pointF.X;
            if (coordinate.ToString("0.0") == branch.XPos.ToString("0.0"))
            {
              pointF = tpipeLine.PipeEnd;
              coordinate = pointF.Y;
              if (coordinate.ToString("0.0") == branch.YPos.ToString("0.0"))
              {
                pointF = tpipeLine.PipeStart;
                coordinate = pointF.X;
                var otherPoint = tpipeLine.PipeEnd;
                float otherCoordinate = otherPoint.X;
                if (coordinate == otherCoordinate)
                {
                  pointF = tpipeLine.PipeStart;
                  coordinate = pointF.Y;
                  otherPoint = tpipeLine.PipeEnd;
                  otherCoordinate = otherPoint.Y;
                  if (coordinate < otherCoordinate)
                  {
                    branch.pipeAbove = true;
                    break;
                  }
                }
              }
            }
          }
          // Stops at the first pipe that yields the flag and moves on to the next branch.
          if (branch.pipeAbove)
          {
            break;
          }
        }
      }
    }

    /// <summary>
    /// Copies valve flags and lengths from each attached object onto the pipe above it. Valve flags
    /// go to the last line in that pipe's PipeLines, and the object's pipe length becomes the
    /// pipe's pipeLength. Indoor units carry RAP and ball valves; SVKs, branches and outdoor units
    /// carry ball valves only. Flags are only ever set to true here.
    /// </summary>
    public void SetPipeFlags()
    {
      for (int g = 0; g < this.system.DrawingObjects.Count; g++)
      {
        TImageObject drawingObject = (TImageObject)this.system.DrawingObjects[g];
        if (drawingObject is TIndoor)
        {
          TPipe parentPipe = drawingObject.parentObject;
          if (parentPipe != null)
          {
            if (((TIndoor)drawingObject).RAP_Valve)
            {
              ((TPipeLine)parentPipe.PipeLines[parentPipe.PipeLines.Count - 1]).rap_valve = true;
            }
            if (drawingObject.ball_valve)
            {
              ((TPipeLine)parentPipe.PipeLines[parentPipe.PipeLines.Count - 1]).ball_valve = true;
            }
          }
          parentPipe = drawingObject.parentObject;
          if (parentPipe != null)
          {
            parentPipe.pipeLength = drawingObject.PipeLength;
          }
        }
        else if (drawingObject is TSolenoid)
        {
          TSolenoid svk = (TSolenoid)drawingObject;
          if (drawingObject.parentObject != null)
          {
            TPipe parentPipe = drawingObject.parentObject;
            if (svk.ball_valve)
            {
              ((TPipeLine)parentPipe.PipeLines[parentPipe.PipeLines.Count - 1]).ball_valve = true;
            }
            parentPipe.pipeLength = svk.PipeLength;
          }
        }
      }
      for (int h = 0; h < this.system.Branches.Count; h++)
      {
        TBranchImageLocation branch = (TBranchImageLocation)this.system.Branches[h];
        TPipe parentPipe = (TPipe)branch.parentObject;
        if (branch.ball_Valve)
        {
          ((TPipeLine)parentPipe.PipeLines[parentPipe.PipeLines.Count - 1]).ball_valve = true;
        }
        parentPipe = (TPipe)branch.parentObject;
        parentPipe.pipeLength = branch.pipeLength;
      }
      for (int i = 0; i < this.system.OutdoorUnits.Count; i++)
      {
        TOutdoor outdoor = (TOutdoor)this.system.OutdoorUnits[i];
        if (outdoor.parentObject != null)
        {
          TPipe parentPipe = outdoor.parentObject;
          if (outdoor.ball_valve)
          {
            ((TPipeLine)parentPipe.PipeLines[parentPipe.PipeLines.Count - 1]).ball_valve = true;
          }
          parentPipe = outdoor.parentObject;
          parentPipe.pipeLength = outdoor.PipeLength;
        }
      }
    }

    /// <summary>
    /// When the given pipe hangs from a branch, marks that branch, and every branch reachable from
    /// it away from the given pipe, as outdoor, collecting the visited branches and pipes in a
    /// list.
    /// </summary>
    public void buildOUStructure(TSystem system, TPipe currentPipe)
    {
      for (int i = 0; i < system.Branches.Count; i++)
      {
        TBranchImageLocation branch = (TBranchImageLocation)system.Branches[i];
        if (currentPipe.parentObject == branch)
        {
          ArrayList ouStructure = new ArrayList();
          this.buildOUStructureAbove(system, branch, ouStructure, currentPipe);
        }
      }
    }

    /// <summary>
    /// Follows links in both directions: first the pipes hanging from the branch, then the pipe the
    /// branch hangs from. Each time it skips the pipe it arrived through and recurses into branches
    /// at that pipe's other end. Example: starting above the main pipe, it reaches the outdoor-side
    /// branches that join units and never descends the main pipe into the indoor side.
    /// </summary>
    private void buildOUStructureAbove(TSystem system, TBranchImageLocation currentBranch, ArrayList ouStructure, TPipe ignorePipe)
    {
      currentBranch.outdoor = true;
      ouStructure.Add(currentBranch);

      for (int i = 0; i < system.Pipes.Count; i++)
      {
        TPipe pipe = (TPipe)system.Pipes[i];
        if (pipe != ignorePipe)
        {
          if (pipe.parentObject == currentBranch)
          {
            ouStructure.Add(pipe);
            for (int j = 0; j < system.Branches.Count; j++)
            {
              TBranchImageLocation branch = (TBranchImageLocation)system.Branches[j];
              if (branch.parentObject == pipe)
              {
                buildOUStructureAbove(system, branch, ouStructure, pipe);
              }
            }
          }
        }
      }

      for (int i = 0; i < system.Pipes.Count; i++)
      {
        TPipe pipe = (TPipe)system.Pipes[i];
        if (pipe != ignorePipe)
        {
          if (currentBranch.parentObject == pipe)
          {
            ouStructure.Add(pipe);
            for (int j = 0; j < system.Branches.Count; j++)
            {
              TBranchImageLocation branch = (TBranchImageLocation)system.Branches[j];
              if (pipe.parentObject == branch)
              {
                buildOUStructureAbove(system, branch, ouStructure, pipe);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Uses the first pipe flagged mainPipe; FSM multi systems use the structural rule, all others
    /// the size-matching walk.
    /// </summary>
    public void CalculateMainRiser()
    {
      for (int i = 0; i < this.system.Pipes.Count; i++)
      {
        TPipe pipe = (TPipe)this.system.Pipes[i];
        if (pipe.mainPipe)
        {
          if (this.system.fsMulti)
          {
            this.setDownStreamMainRiserForFSM(pipe);
            return;
          }
          this.setDownStreamMainRiser(pipe, pipe);
          return;
        }
      }
    }

    /// <summary>
    /// Marks the main pipe, plus every pipe that both has a branch hanging from it and hangs from a
    /// non-header branch, whatever its size.
    /// </summary>
    private void setDownStreamMainRiserForFSM(TPipe mainPipe)
    {
      mainPipe.mainRiser = true;

      for (int i = 0; i < this.system.Branches.Count; i++)
      {
        TBranchImageLocation branch = (TBranchImageLocation)this.system.Branches[i];
        if (branch.parentObject is TPipe)
        {
          TPipe pipeToMark = branch.parentObject as TPipe;
          bool branchAsParent = IsPipeHasBrachParent(pipeToMark);
          if (branchAsParent)
          {
            pipeToMark.mainRiser = true;
          }
        }
      }
    }

    /// <summary>
    /// True when the pipe's parent is a non-header branch; header branches never count.
    /// </summary>
    private bool IsPipeHasBrachParent(TPipe currentPipe)
    {
      bool found = false;
      for (int i = 0; i < this.system.Branches.Count; i++)
      {
        TBranchImageLocation branch = (TBranchImageLocation)this.system.Branches[i];
        if (!branch.isHeader)
        {
          if (currentPipe.parentObject == branch)
          {
            found = true;
            break;
          }
        }
      }
      return found;
    }

    /// <summary>
    /// Marks currentPipe as riser and descends while pipes keep the main pipe's size ID and 3-way
    /// kind; the first pipe that differs ends that path unmarked. Descent uses the first non-header
    /// branch under a pipe, or else the first SVK, so a header branch stops the walk. Example: main
    /// ID 12, child 12, grandchild 9 marks the main pipe and the child only.
    /// </summary>
    private void setDownStreamMainRiser(TPipe mainPipe, TPipe currentPipe)
    {
      if ((mainPipe.pipeSizeID == currentPipe.pipeSizeID) && (this.system.isPipe3Way(mainPipe) == this.system.isPipe3Way(currentPipe)))
      {
        currentPipe.mainRiser = true;
        bool found = false;
        for (int i = 0; i < this.system.Branches.Count; i++)
        {
          TBranchImageLocation branch = (TBranchImageLocation)this.system.Branches[i];
          if (!branch.isHeader)
          {
            if (branch.parentObject == currentPipe)
            {
              found = true;
              for (int j = 0; j < this.system.Pipes.Count; j++)
              {
                TPipe childPipe = (TPipe)this.system.Pipes[j];
                if (childPipe.parentObject == branch)
                {
                  this.setDownStreamMainRiser(mainPipe, childPipe);
                }
              }
              break;
            }
          }
        }
        if (!found)
        {
          for (int k = 0; k < this.system.DrawingObjects.Count; k++)
          {
            if (this.system.DrawingObjects[k] is TSolenoid)
            {
              TSolenoid svk = (TSolenoid)this.system.DrawingObjects[k];
              if (svk.parentObject == currentPipe)
              {
                for (int l = 0; l < this.system.Pipes.Count; l++)
                {
                  TPipe childPipe = (TPipe)this.system.Pipes[l];
                  if (childPipe.parentObject == svk)
                  {
                    this.setDownStreamMainRiser(mainPipe, childPipe);
                  }
                }
                break;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Sets upsize flags on branches hanging from the main pipe by system type and lengths, and
    /// copies each branch's flags onto the pipe it hangs from. Outside GHP, it propagates the flags
    /// upward; then it passes every flagged pipe to getNextSizeUp. PAC systems skip the rules but
    /// still run the copying and resizing, so only flags already present take effect.
    /// </summary>
    public void PerformPipeUpsizing()
    {
      bool GHP_specific_upsizing = ("GHP" == system.getSystemType(sa.TALVATOData));
      if (!system.isPAC())
      {
        var L1EquivalentLength = system.getL1EquivalentLength(true);
        var isFsm8_10System = (system.getSystemType(sa.TALVATOData) == "FSM_8_10");

        // FSM_8_10 uses the main riser's equivalent length, all other types its plain length.
        var mainTubingLength = isFsm8_10System ? system.getMainRiserEquivalentLength() : system.getMainRiserLength();


        // The general length rules apply to every type except GHP, FSM_4_5_6, FSM_8_10, Mini and
        // Mini_H.
        bool applyUpsizeSuctionDischarge = !"GHP".Equals(system.getSystemType(sa.TALVATOData)) &&
            !"FSM_4_5_6".Equals(system.getSystemType(sa.TALVATOData)) &&
            !isFsm8_10System &&
            !"Mini".Equals(system.getSystemType(sa.TALVATOData)) &&
            !"Mini_H".Equals(system.getSystemType(sa.TALVATOData));
        var applyFSMUpsizeRules = "FSM_4_5_6".Equals(system.getSystemType(sa.TALVATOData)) ||
            isFsm8_10System;
        bool isGhpM2Class = "GHP".Equals(system.getSystemType(sa.TALVATOData)) &&
            ((TOutdoor)system.OutdoorUnits[0]).Model.Contains("M2");
        bool isMiniSystem = "Mini".Equals(system.getSystemType(sa.TALVATOData)) ||
            "Mini_H".Equals(system.getSystemType(sa.TALVATOData));

        // In three-pipe systems the GHP M2 option is always passed as false.
        ArrayList branchesWithMainPipeParent = system.findBranchesWithMainPipeParent(
            ghp_M_2way: system.threePipe ? false : isGhpM2Class);

        foreach (TBranchImageLocation TBranchImageParent in branchesWithMainPipeParent)
        {
          // Example: a main riser of 55 sets suction/discharge and an L1 of 95 sets both flags;
          // for Mf2 systems, exactly 50 already sets suction/discharge because that test is >=.
          if (applyUpsizeSuctionDischarge && (mainTubingLength > 50.0))
          {
            TBranchImageParent.systemUpsizeSuctionDischarge = true;

          }
          if (applyUpsizeSuctionDischarge && L1EquivalentLength > 90.0)
          {
            TBranchImageParent.systemUpsizeSuctionDischarge = true;
            TBranchImageParent.systemUpsizeLiquid = true;
          }

          // One specific outdoor model upsizes suction/discharge alone when L1 is past 90,
          // whatever the system type.
          if (system.OutdoorUnits.Count > 0 && !object.ReferenceEquals(system.OutdoorUnits[0], null) && 
            string.Equals(((TOutdoor)system.OutdoorUnits[0]).Model, "SGP-E240K1GU2W", 
                StringComparison.InvariantCultureIgnoreCase))
          {
            if (L1EquivalentLength > 90f)
            {
              TBranchImageParent.systemUpsizeSuctionDischarge = true;
            }
          }

          // GHP M2 flags both when L1 exceeds 90 or the capacity ratio exceeds 1.3; the ratio is
          // recomputed for each branch.
          if (isGhpM2Class && ((L1EquivalentLength > 90.0) || getCapacityRatio() > 1.3f))
          {
            TBranchImageParent.systemUpsizeSuctionDischarge = true;
            TBranchImageParent.systemUpsizeLiquid = true;
          }
          if (applyFSMUpsizeRules)
          {
            ApplyFSMUpsizeRules(TBranchImageParent, mainTubingLength, 
                L1EquivalentLength, system.getSystemType(sa.TALVATOData));
          }

          if (isMiniSystem && system.IsMiniSystemRuleForManualUpsizeSatisfied())
          {
            TBranchImageParent.systemUpsizeSuctionDischarge = true;
          }

          if (system.IsMf2() || system.IsMf2HighCop())
          {
            if (mainTubingLength >= 50.0)
            {
              TBranchImageParent.systemUpsizeSuctionDischarge = true;
            }
          }
        }

        if (GHP_specific_upsizing)
        {
          ApplyGHPUpsizing();
        }
      } // normal systems check end

      // Each pipe takes the flags of the first branch hanging from it, overwriting its own. Pipes
      // with no branch below, such as indoor pipes flagged by UpsizeIndoorPipes, keep their flags.
      for (int i = 0; i < this.system.Pipes.Count; i++)
      {
        TPipe pipe = (TPipe)this.system.Pipes[i];
        for (int j = 0; j < this.system.Branches.Count; j++)
        {
          TBranchImageLocation branch = (TBranchImageLocation)this.system.Branches[j];
          if (branch.parentObject == pipe)
          {
            pipe.liquidUpsized = branch.systemUpsizeLiquid;
            pipe.suctionDischargeUpsized = branch.systemUpsizeSuctionDischarge;
            break;
          }
        }
      }
      // Outside GHP, each flagged pipe flags every pipe on its path up to the main pipe, so that
      // whole path is upsized as well.
      if (!GHP_specific_upsizing)
      {
        for (int i = 0; i < this.system.Pipes.Count; i++)
        {
          TPipe pipe = (TPipe)this.system.Pipes[i];
          if (pipe.liquidUpsized)
          {
            this.forceUpstreamLiquidUpsize(pipe);
          }
          if (pipe.suctionDischargeUpsized)
          {
            this.forceUpstreamSuctionDischargeUpsize(pipe);
          }
        }
      }
      // Each flagged pipe is passed to getNextSizeUp once, whichever flags set it. isMainPipe is
      // true for every pipe in a GHP system whose first outdoor model contains M2.
      for (int i = 0; i < this.system.Pipes.Count; i++)
      {
        TPipe pipe = (TPipe)this.system.Pipes[i];
        if (pipe.liquidUpsized || pipe.suctionDischargeUpsized)
        {
          var is3way = this.system.isPipe3Way(pipe);
          var isMainPipe = false;
          if (this.system.OutdoorUnits.Count > 0)
          {
            if (this.system.getSystemType(sa.TALVATOData) == "GHP" &&
                ((TOutdoor)this.system.OutdoorUnits[0]).Model.Contains("M2"))
            {
              isMainPipe = true;
            }
          }
          pipe.pipeSizeID = TPipeUpsizing.getNextSizeUp(this.sa.TALVATOData, pipe.pipeSizeID, is3way, pipe,
              TIndicationSettings.EU_Pipe_Sizes, isMainPipe, GHP_specific_upsizing, OUCount: this.system.OutdoorUnits.Count, capacity: this.system.GetTotalIndoorsNominalCooling());
        }
      }
    }

    /// <summary>
    /// Applies upsize rules for GHP systems.
    /// </summary>
    private void ApplyGHPUpsizing()
    {
      // Acts only when a main pipe exists and the capacity ratio as a percentage exceeds 130, or
      // L1 (taken here from getL1RealLength) exceeds 90; for example, a ratio of 1.34 gives 134
      // and triggers. Three-pipe systems flag every pipe carrying more than 35.5. Two-pipe systems
      // flag branch-to-branch pipes, first applying fixed EU sizes when EU sizes are on, and flag
      // indoor pipes by unit size. The main pipe is always added before flags are set.
      var l1EquivalentLength = this.system.getL1RealLength(true);
      var capacityRatio = getCapacityRatio() * 100.0f;
      TPipe mainPipe = this.system.FindMainPipe();

      if (!object.ReferenceEquals(mainPipe, null))
      {
        if (capacityRatio > 130.0f || l1EquivalentLength > 90.0f)
        {
          List<TPipe> pipes = null;
          if (this.system.threePipe)
          {
            pipes = this.system.Pipes.Cast<TPipe>().Where((TPipe pipe) => pipe.downstreamCapacity > 35.5f).ToList();
          }
          else
          {
            pipes = this.system.Pipes.Cast<TPipe>().Where(IsPipeBranchToBranch).ToList();
            if (TIndicationSettings.EU_Pipe_Sizes)
            {
              PrepeareEUGhpPipeSizes(pipes);
              PrepeareEUMainPipe(mainPipe);
            }
            UpsizeIndoorPipes();
          }

          pipes.Add(mainPipe);

          SetGhpPipesUpsizeFlags(pipes);
        }
      }
    }

    /// <summary>
    /// Flags both upsizes on the pipe above an indoor unit, when that pipe hangs from a branch, if
    /// the unit is one of: a water heat exchanger above 22.4 up to 28, an air handling unit above
    /// 28, or any unit above 28 up to 71. Example: a water heat exchanger of 25 is flagged but
    /// another unit of 25 is not; a unit of 80 is flagged only if it is an air handling unit.
    /// </summary>
    private void UpsizeIndoorPipes()
    {
      foreach (TIndoor indoor in  system.DrawingObjects.OfType<TIndoor>())
                {
        if (indoor.parentObject != null)
        {
          if (((22.4f < indoor.NominalCooling && indoor.NominalCooling <= 28.0f) 
              && indoor.IndoorDataObject.division.@group.GroupType == IndoorGroupType.WaterHeatExchangers) ||
            (28.0f < indoor.NominalCooling && indoor.IndoorDataObject.division.@group.GroupType == IndoorGroupType.AirHandlingUnits) ||
            ((28.0f < indoor.NominalCooling && indoor.NominalCooling <= 56.0f)
              || (56.0f < indoor.NominalCooling && indoor.NominalCooling <= 71.0f)))
          {
            if (indoor.parentObject.parentObject is TBranchImageLocation)
            {
              indoor.parentObject.liquidUpsized = true;
              indoor.parentObject.suctionDischargeUpsized = true;
            }
          }
        }
      }
    }

    /// <summary>
    /// The main pipe gets fixed ID 30 when any outdoor unit is one specific model.
    /// </summary>
    private void PrepeareEUMainPipe(TPipe mainPipe)
    {
      if (system.OutdoorUnits.Cast<TOutdoor>().Any(outdoor => outdoor.Model.Equals("U-30GE2E5",
          StringComparison.InvariantCultureIgnoreCase)))
      {
        mainPipe.pipeSizeID = 30;
      }
    }

    /// <summary>
    /// Sets fixed IDs by downstream capacity: above 28 up to 35.5 gives 11, above 71 up to 101
    /// gives 30, and anything else keeps its size. Example: 30 gives 11, 80 gives 30, 50 is
    /// unchanged.
    /// </summary>
    private void PrepeareEUGhpPipeSizes(IEnumerable<TPipe> pipesToProcess)
    {
      foreach (TPipe tPipe in pipesToProcess)
      {
        if ((28.0f < tPipe.downstreamCapacity) && (tPipe.downstreamCapacity <= 35.5f))
        {
          tPipe.pipeSizeID = 11;
        }
        else if ((71.0f < tPipe.downstreamCapacity) && (tPipe.downstreamCapacity <= 101.0f))
        {
          tPipe.pipeSizeID = 30;
        }
      }
    }

    /// <summary>
    /// Flags the branch hanging from each listed pipe; pipes with no branch below are skipped.
    /// </summary>
    private void SetGhpPipesUpsizeFlags(IEnumerable<TPipe> pipesToUpsize)
    {
      TPipe mainPipe = this.system.FindMainPipe();
      foreach (TPipe tPipe in pipesToUpsize)
      {
        TBranchImageLocation branch = this.system.Branches.Cast<TBranchImageLocation>().SingleOrDefault(
          branchLocation => object.ReferenceEquals(branchLocation.parentObject, tPipe));
        
        if (branch != null)
        {
          // Three-pipe: suction/discharge only. Two-pipe: liquid always; suction/discharge for the
          // main pipe only when its upstream outdoor capacity is at most 101 (above that it is set
          // false), and for other pipes when the main pipe's upstream capacity or the pipe's own
          // downstream capacity is at most 101. Example: with the main pipe at 120, a branch pipe
          // carrying 80 gets both flags.
          if (this.system.threePipe)
          {
            branch.systemUpsizeSuctionDischarge = true;
          }
          else
          {
            if (tPipe.mainPipe)
            {
              branch.systemUpsizeSuctionDischarge = tPipe.OutdoorCapacityUpstream <= 101.0f;
            }
            else if (mainPipe.OutdoorCapacityUpstream <= 101.0f || tPipe.downstreamCapacity <= 101.0f)
            {
              branch.systemUpsizeSuctionDischarge = true;
            }

            branch.systemUpsizeLiquid = true;
          }
        }
      }
    }

    /// <summary>
    /// Only FSM_8_10, and only for branches hanging from the main pipe: both upsizes when the main
    /// riser length, rounded to two decimals, exceeds 60, or when L1 exceeds 90. Example: 60.004
    /// rounds to 60.0 and does not trigger; 60.006 rounds to 60.01 and does.
    /// </summary>
    private void ApplyFSMUpsizeRules(TBranchImageLocation branch, float mainTubingLength, float L1Equiv, string systemType)
    {
      if (systemType == "FSM_8_10")
      {
        var pipe = branch.parentObject as TPipe;
        if (pipe != null && pipe.mainPipe)
        {
          if (Math.Round(mainTubingLength, 2) > 60.0 || L1Equiv > 90.0)
          {
            branch.systemUpsizeSuctionDischarge = true;
            branch.systemUpsizeLiquid = true;
          }
        }
      }
    }

    /// <summary>
    /// Flags liquid upsize on p, then walks up through its parent branch or SVK to each pipe above.
    /// It stops at the main pipe, or at a pipe whose parent is neither a branch nor an SVK, such as
    /// one under an outdoor unit. Example: an indoor pipe under branch B2, below pipe P1 under
    /// branch B1 on the main pipe, flags itself, P1 and the main pipe.
    /// </summary>
    private void forceUpstreamLiquidUpsize(TPipe p)
    {
      p.liquidUpsized = true;
      if (!p.mainPipe)
      {
        if (p.parentObject != null)
        {
          if (p.parentObject is TBranchImageLocation)
          {
            TBranchImageLocation branch = (TBranchImageLocation)p.parentObject;
            if (branch.parentObject is TPipe)
            {
              this.forceUpstreamLiquidUpsize((TPipe)branch.parentObject);
              return;
            }
          }
          else if (p.parentObject is TSolenoid)
          {
            TSolenoid svk = (TSolenoid)p.parentObject;
            if (svk.parentObject != null)
            {
              this.forceUpstreamLiquidUpsize(svk.parentObject);
            }
          }
        }
      }
    }

    /// <summary>
    /// Same upward walk as forceUpstreamLiquidUpsize, for the suction/discharge flag.
    /// </summary>
    private void forceUpstreamSuctionDischargeUpsize(TPipe p)
    {
      p.suctionDischargeUpsized = true;
      if (!p.mainPipe)
      {
        if (p.parentObject != null)
        {
          if (p.parentObject is TBranchImageLocation)
          {
            TBranchImageLocation branch = (TBranchImageLocation)p.parentObject;
            if (branch.parentObject is TPipe)
            {
              this.forceUpstreamSuctionDischargeUpsize((TPipe)branch.parentObject);
              return;
            }
          }
          else if (p.parentObject is TSolenoid)
          {
            TSolenoid svk = (TSolenoid)p.parentObject;
            if (svk.parentObject != null)
            {
              this.forceUpstreamSuctionDischargeUpsize(svk.parentObject);
            }
          }
        }
      }
    }

    /// <summary>
    /// Records for each indoor unit whether a pipe is drawn above it, then numbers branch levels
    /// from the first main pipe, for double-twin split systems only.
    /// </summary>
    private void PerformRefreshBranchesFinallyBlock()
    {
      for (int i = 0; i < this.system.DrawingObjects.Count; i++)
      {
        if (this.system.DrawingObjects[i] is TIndoor)
        {
          TIndoor indoor = (TIndoor)this.system.DrawingObjects[i];
          indoor.pipeAboveIndoor = this.IsPipeAboveIndoor(indoor);
        }
      }
      if (this.system.SplitSystemType == (int)SplitSystemType.DoubleTwin)
      {
        for (int j = 0; j < this.system.Pipes.Count; j++)
        {
          TPipe pipe = (TPipe)this.system.Pipes[j];
          if (pipe.mainPipe)
          {
            this.setDoubleTwinLevelNumbers(pipe, 0);
            return;
          }
        }
      }
    }

    /// <summary>
    /// Probes two short vertical segments from the unit's cell centre: toward the smaller-Y edge
    /// (to Y + 0.1) and, only if that finds nothing, toward the larger-Y edge (to Y + 0.9). Returns
    /// false only when the first probe finds no pipe line and the second does; a hit on the first
    /// probe, or no hit at all, gives true. Example: a unit at (4, 6) first probes from (4.5, 6.5)
    /// to (4.5, 6.1).
    /// </summary>
    private bool IsPipeAboveIndoor(TIndoor indoor)
    {
      var frontPointPipeToCheck = new TPipeLine();
      frontPointPipeToCheck.PipeStart = new PointF(indoor.XPos + 0.5f, indoor.YPos + 0.5f);
      frontPointPipeToCheck.PipeEnd = new PointF(indoor.XPos + 0.5f, indoor.YPos + 0.1f);
      var pipeInFrontFound = false;
      var pipeInBackFound = false;

      for (int i = 0; i < this.system.PipeLines.Count; i++)
      {
        // Overlapping, crossing and identical lines all count as a hit.
        if (this.system.linesOverLapOrCross(frontPointPipeToCheck, this.system.PipeLines[i] as TPipeLine))
        {
          pipeInFrontFound = true;
          break;
        }
        else if (this.system.linesAreSame(frontPointPipeToCheck, this.system.PipeLines[i] as TPipeLine))
        {
          pipeInFrontFound = true;
          break;
        }
      }

      if (!pipeInFrontFound)
      {
        var backPointPipeToCheck = frontPointPipeToCheck;
        backPointPipeToCheck.PipeEnd = new PointF(indoor.XPos + 0.5f, indoor.YPos + 0.9f);

        for (int j = 0; j < this.system.PipeLines.Count; j++)
        {
          if (this.system.linesOverLapOrCross(backPointPipeToCheck, this.system.PipeLines[j] as TPipeLine))
          {
            pipeInBackFound = true;
            break;
          }
          else if (this.system.linesAreSame(backPointPipeToCheck, this.system.PipeLines[j] as TPipeLine))
          {
            pipeInBackFound = true;
            break;
          }
        }
      }

      if (pipeInFrontFound && !pipeInBackFound)
      {
        return true;
      }
      else if (!pipeInFrontFound)
      {
        if (pipeInBackFound)
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Gives the first indoor unit on currentPipe and the first branch under it the current level,
    /// then descends with the level plus one. Example: from the main pipe at level 0, the branch
    /// under it gets 0, units or branches on its child pipes get 1, and those one branch further
    /// down get 2.
    /// </summary>
    private void setDoubleTwinLevelNumbers(TPipe currentPipe, int currentLevel)
    {
      for (int i = 0; i < this.system.DrawingObjects.Count; i++)
      {
        if (this.system.DrawingObjects[i] is TIndoor)
        {
          TIndoor indoor = (TIndoor)this.system.DrawingObjects[i];
          if (indoor.parentObject == currentPipe)
          {
            indoor.doubleTwinLevel = currentLevel;
            break;
          }
        }
      }
      for (int j = 0; j < this.system.Branches.Count; j++)
      {
        TBranchImageLocation branch = (TBranchImageLocation)this.system.Branches[j];
        if (branch.parentObject == currentPipe)
        {
          branch.doubleTwinLevel = currentLevel;
          currentLevel++;
          for (int k = 0; k < this.system.Pipes.Count; k++)
          {
            TPipe childPipe = (TPipe)this.system.Pipes[k];
            if (childPipe.parentObject == branch)
            {
              this.setDoubleTwinLevelNumbers(childPipe, currentLevel);
            }
          }
          break;
        }
      }
    }

    /// <summary>
    /// Acts only when the system has an extension: it optionally prepares the before-extension
    /// system, then runs a full pass on it through a new instance with isForExtensionCalculations
    /// true, so that system's flags are not reset.
    /// </summary>
    public void PerformRecalculatePipeDiametersForBeforeExtensionSystem(bool isNeedToPrepareSystem)
    {
      if (system.IsHasExtension())
      {
        if (isNeedToPrepareSystem)
        {
          this.system.PrepareBeforeExtensionSystem(sa);
        }
        var extensionUtils = new SysUtils(sa, this.system.SystemBeforeExtension);
        extensionUtils.RecalculatePipeDiameters(true);
      }
    }

    /// <summary>
    /// Only ever sets coolingOnly to true; a model that is not cooling-only leaves the current
    /// value.
    /// </summary>
    public void CheckIfOutdoorCoolingOnly(TSystem incomeSystem, TOutdoor incomeOutdoor)
    {
      if (this.sa.TALVATOData.isOutdoorCoolingOnly(incomeOutdoor.Model))
      {
        incomeSystem.coolingOnly = true;
      }
    }

    /// <summary>
    /// -1 marks that no model has been chosen; sizing and setDoubleSVKFlags fill these in again.
    /// </summary>
    public void ResetFlagsForSVK(TSolenoid incomeSolenoid)
    {
      incomeSolenoid.doubleSVK = false;
      incomeSolenoid.downstreamDoubleBranchModelID = -1;
      incomeSolenoid.upstreamDoubleBranchModelID = -1;
      incomeSolenoid.SVKModelID = -1;
    }

    /// <summary>
    /// Clears the model, outdoor mark and upsize flags and makes each branch visible; pipeAbove is
    /// left as it is.
    /// </summary>
    public void ResetFlagsForBranches(TSystem incomeSystem)
    {
      for (int i = 0; i < incomeSystem.Branches.Count; i++)
      {
        var tbranchImageLocation = (TBranchImageLocation)this.system.Branches[i];
        tbranchImageLocation.branchModelID = -1;
        tbranchImageLocation.outdoor = false;
        tbranchImageLocation.visible = true;
        tbranchImageLocation.systemUpsizeLiquid = false;
        tbranchImageLocation.systemUpsizeSuctionDischarge = false;
      }
    }
  }
}
