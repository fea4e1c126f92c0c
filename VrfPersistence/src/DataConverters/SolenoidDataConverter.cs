/*
 * Converts solenoid items between their persisted SolenoidData form and the principle and mounting
 * view models, and post-processes a SystemData for V21/V22 mounting. The conversions delegate to
 * ItemDataConverter and carry the solenoid Id across from the legacy data object.
 * DefineIncreasingPipesForV21V22Mounting flags pipes as increasing from the slot counts of
 * solenoids looked up through TSApplication.Instance.TALVATOData. MultiHRBoxV21V22SlotNoEvaluator
 * reads those flags while numbering the slots of pipes on multi HR boxes from the X positions of
 * their box-side end points, so its result depends on whether the flagging has already run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Linq;
using Vrf.Persistence.Data;
using Vrf.Presentation.ViewModels.Principle;
using LanriDor;

namespace Vrf.Persistence.DataConverters {
  public static class SolenoidDataConverter {
    #region Get Data
    /// <summary>
    /// Builds the common item fields through ItemDataConverter, then replaces Id with the one on
    /// the legacy model's data object; the view model getters below pass this stored Id back.
    /// </summary>
    public static SolenoidData GetSolenoidData( SolenoidViewModel solenoidViewModel ) {
      SolenoidData solenoidData = ItemDataConverter.GetItemData<SolenoidData>( solenoidViewModel );
      solenoidData.Id = solenoidViewModel.Model.LegacyModel.DataObject.Id;
      return solenoidData;
    }

    /// <summary>
    /// Same steps as the principle overload, for the mounting view model.
    /// </summary>
    public static SolenoidData GetSolenoidData( Vrf.Presentation.ViewModels.Mounting.SolenoidViewModel solenoidViewModel ) {
      SolenoidData solenoidData = ItemDataConverter.GetItemData<SolenoidData>( solenoidViewModel );
      solenoidData.Id = solenoidViewModel.Model.LegacyModel.DataObject.Id;
      return solenoidData;
    }
    #endregion

    #region Get View Model
    public static SolenoidViewModel GetPrincipleSolenoidViewModel( SolenoidData solenoidData ) {
      return ItemDataConverter.GetPrincipleItem<SolenoidViewModel>( solenoidData, solenoidData.Id );
    }


    public static Vrf.Presentation.ViewModels.Mounting.SolenoidViewModel GetMountingSolenoidViewModel( SolenoidData solenoidData ) {
      return ItemDataConverter.GetMountingItem<Vrf.Presentation.ViewModels.Mounting.SolenoidViewModel>( solenoidData, solenoidData.Id );
    }
    #endregion

    /// <summary>
    /// Only ever sets IsIncreasingPipe to true and never clears it, so flags already on the data
    /// stay. A pipe is marked when it runs between two 4-slot solenoids, or when it ends on a
    /// qualifying header and either of its ends is a 4-slot solenoid.
    /// </summary>
    public static void DefineIncreasingPipesForV21V22Mounting( SystemData systemData ) {
      IEnumerable<PipeData> connectedPipes = systemData.Items.OfType<PipeData>().Where( ( pipe ) => {
                                                                                          return pipe.FirstConnectedItem is SolenoidData
                                                                                                 && pipe.SecondConnectedItem is SolenoidData;
                                                                                        } );
      foreach( PipeData pipe in connectedPipes ) {
        SolenoidData s1 = pipe.FirstConnectedItem as SolenoidData;
        SolenoidData s2 = pipe.SecondConnectedItem as SolenoidData;

        // Both ends must have SlotsQty of 4; a pipe between a 4-slot and an 8-slot solenoid, for
        // example, is left unchanged by this pass.
        if( TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId( s1.Id ).SlotsQty == 4 &&
            TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId( s2.Id ).SlotsQty == 4 ) {
          pipe.IsIncreasingPipe = true;
        }
      }

      // A header qualifies when IsHeaderFromStart is set or when at least four pipes end on it;
      // the count rescans all items for each branch.
      foreach( PipeBranchData header in systemData.Items.OfType<PipeBranchData>().Where( ( h ) => {
                                                                                           return h.IsHeaderFromStart ||
                                                                                                  systemData.Items
                                                                                                            .OfType
                                                                                                            <PipeData
                                                                                                              >()
                                                                                                            .Where(
                                                                                                                   (
                                                                                                                     p ) =>
                                                                                                                   p
                                                                                                                       .
                                                                                                                       FirstConnectedItem ==
                                                                                                                   h
                                                                                                                   || p.SecondConnectedItem ==
                                                                                                                   h )
                                                                                                            .Count()
                                                                                                  > 3;
                                                                                         } ) ) {
        // Either end of a pipe may be the header, and each end is then tested on its own, so one
        // 4-slot solenoid end is enough to flag the pipe.
        foreach( PipeData pipe in systemData.Items.OfType<PipeData>().Where( ( p ) => p.FirstConnectedItem == header
                                                                                      ||
                                                                                      p.SecondConnectedItem ==
                                                                                      header ) ) {
          if( pipe.FirstConnectedItem is SolenoidData
              && TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId( ( pipe.FirstConnectedItem as SolenoidData ).Id )
                              .SlotsQty == 4 ) {
            pipe.IsIncreasingPipe = true;
          }
          if( pipe.SecondConnectedItem is SolenoidData
              && TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId( ( pipe.SecondConnectedItem as SolenoidData ).Id )
                              .SlotsQty == 4 ) {
            pipe.IsIncreasingPipe = true;
          }
        }
      }
    }


    /// <summary>
    /// For each solenoid whose SVK object is a multi HR box, numbers the slots of its pipes from
    /// left to right by the X coordinate of each pipe's end point at the box. Slots are written
    /// onto whichever pipe end touches the box, through SetItemSlotByConnectionPoint.
    /// </summary>
    public static void MultiHRBoxV21V22SlotNoEvaluator( SystemData systemData ) {
      foreach( SolenoidData hrBox in systemData.Items.OfType<SolenoidData>()
                                               .Where( ( svk ) => TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId(
                                                                                                                        svk
                                                                                                                          .
                                                                                                                          Id
                                                                                                                        )
                                                                               .IsMultiHRBox ) ) {

        var connectedPipes = systemData.Items.OfType<PipeData>().Where( ( p ) => p.FirstConnectedItem == hrBox
                                                                                 || p.SecondConnectedItem == hrBox)
                                       .ToList();

        // Keyed by end point; Add throws if the same point object is met twice.
        var connectionPointDistances = new Dictionary<CommunicationPointData, double>();

        foreach (PipeData pipe in connectedPipes)
        {
          // The end at the box is the first point when the box is FirstConnectedItem, otherwise
          // the last point.
          CommunicationPointData lastConnectionPoint = pipe.FirstConnectedItem == hrBox ? pipe.Points.First() : pipe.Points.Last();

          double distance = lastConnectionPoint.Location.X;

          connectionPointDistances.Add(lastConnectionPoint, distance);
        }

        var distancesSorted = connectionPointDistances.OrderBy( ( pair ) => pair.Value ).ToList();

        // Two X values closer than this tolerance count as the same position.
        double preciseness = 0.001;

        var count = distancesSorted.Count();
        // Nothing is renumbered with fewer than two pipes, or with exactly two at the same X: for
        // example 5.0000 and 5.0005 differ by 0.0005, which is below 0.001, so both keep their
        // slots.
        if (!(count < 2 || (count == 2 && distancesSorted.ElementAt(1).Value - distancesSorted.ElementAt(0).Value < preciseness))) {
          var svk = TSApplication.Instance.TALVATOData.GetSVKDataObjectbyId( hrBox.Id );

          // When the two leftmost pipes share an X position, the leftmost pipe is taken out before
          // numbering, so it keeps whatever slot it already had and the remaining pipes are numbered from 0.
          if( distancesSorted.ElementAt( 1 ).Value - distancesSorted.ElementAt( 0 ).Value < preciseness ) {
            var firstPair = distancesSorted.First();
            CommunicationPointData oneOfTheFirstSlotPipesConnectionPoint = firstPair.Key;
            // Single throws unless exactly one pipe holds this point.
            PipeData firstSlotPipe = connectedPipes.Single( ( p ) => p.Points.Contains( oneOfTheFirstSlotPipesConnectionPoint ) );

            connectedPipes.Remove( firstSlotPipe );
            distancesSorted.Remove( distancesSorted.Single( ( pair ) => pair.Key == oneOfTheFirstSlotPipesConnectionPoint));
          }

          // Only the first flagged pipe is considered. It gets the last slot, SlotsQty - 1 (3 on a
          // 4-slot box), only when some remaining end lies more than the tolerance to its left; a
          // flagged pipe that is leftmost stays in the regular numbering. Once it has the last
          // slot, it is removed from both lists so the numbering below skips it.
          var increasingSlotPipe = connectedPipes.FirstOrDefault( ( p) => p.IsIncreasingPipe);
          if (increasingSlotPipe != null)
          {
            CommunicationPointData connectedToHrBoxPoint = increasingSlotPipe.FirstConnectedItem == hrBox
                                                      ? increasingSlotPipe.Points.First()
                                                      : increasingSlotPipe.Points.Last();

            if (distancesSorted.Any( ( pair ) => pair.Value < connectedToHrBoxPoint.Location.X - preciseness))
            {
              SetItemSlotByConnectionPoint(connectedPipes, connectedToHrBoxPoint, svk.SlotsQty - 1);
              connectedPipes.Remove(increasingSlotPipe);
              distancesSorted.Remove(distancesSorted.Single((pair) => pair.Key == connectedToHrBoxPoint));
            }
          }
          
          // After the removals a single pipe may remain; then no numbering runs and that pipe
          // keeps its existing slot.
          count = distancesSorted.Count();
          if( count >= 2) {
            List<double> distances = new List<double>();
            distances.AddRange(distancesSorted.Select((pair) => pair.Value));

            // Finds the smallest gap between neighbouring X values, which is the spacing treated
            // as adjacent slots.
            double smallestDifference = distances[1] - distances[0];
            for (int i = 1; i < count - 1; i++)
            {
              double diff = distances[i + 1] - distances[i];
              if (diff < smallestDifference)
              {
                smallestDifference = diff;
              }
            }
            bool areDifferencesEqual = true;
            for (int i = 0; i < count - 2; i++)
            {
              double diff = distances[i + 1] - distances[i];
              areDifferencesEqual &= diff <= smallestDifference + preciseness;
            }

            // Slots start at 0. Each step is 2 when the pipes fill at most half the box's slots or
            // the gap to the next pipe exceeds the smallest gap by more than the tolerance,
            // otherwise 1. Example: 4 slots, X = 0, 10, 30: the smallest gap is 10 and 3 > 2, so
            // gaps of 10 then 20 give slots 0, 1, 3. Two pipes on a 4-slot box get slots 0 and 2.
            int slotIndex = 0;
            foreach (var pair in distancesSorted)
            {
              SetItemSlotByConnectionPoint(connectedPipes, pair.Key, slotIndex);

              CommunicationPointData currentPoint = pair.Key;
              // The last pipe has no next gap, so the loop ends right after its slot is set.
              if (currentPoint == distancesSorted.Last().Key)
              {
                break;
              }

              // IndexOf finds this pair by value; the keys are distinct end points, so the
              // position is unique.
              var nextPair = distancesSorted.ElementAt(distancesSorted.IndexOf(pair) + 1);
              bool havePipesBiggerDistance = (nextPair.Value - pair.Value > (smallestDifference + preciseness));
              slotIndex += (count <= ((svk.SlotsQty / 2.0)) || havePipesBiggerDistance) ? 2 : 1;
            }
          }
        }
      }
    }

    /// <summary>
    /// Takes the first pipe in the list that contains the point, and First throws if none does. A
    /// match on the pipe's first point sets FirstConnectedItemSlot, and a match anywhere else sets
    /// SecondConnectedItemSlot.
    /// </summary>
    private static void SetItemSlotByConnectionPoint(List<PipeData> connectedPipes, CommunicationPointData point ,  int slotNo ) {
      PipeData pipe = connectedPipes.First((p) => p.Points.Contains(point));
      if (pipe.Points.First() == point)
      {
        pipe.FirstConnectedItemSlot = slotNo;
      }
      else
      {
        pipe.SecondConnectedItemSlot = slotNo;
      }
    }
  }
}
