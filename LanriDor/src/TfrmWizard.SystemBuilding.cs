/*
 * Turns the wizard's grid data in dataSet1 into a TSystem drawing, placing indoor units and pipe
 * segments on a grid whose rows and columns depend on the checked radio buttons. buildFromIDUList
 * reads one row per indoor unit and groups the rows by room name, while buildFromRoomList reads
 * one row per room together with its unit count, loads and dimensions. When the VRF and
 * multiple-floor options are checked, both builders walk the sorted floor list from its last item
 * to its first, add a branch marker for each floor that has data and hand each room to
 * processRoom. Both then finish with the outdoor-unit pipe run and report a row position through
 * OUYPos. btnFinish_Click picks the builder for the chosen mode and pushes the result to the main
 * form.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using Vrf.Core;

namespace LanriDor {
  public partial class TfrmWizard : Form {

    /// <summary>
    /// Returns true only when the per-floor table exists and holds at least one row. The table name
    /// is the given prefix followed by the floor's ID, so prefix "X" with ID 7 looks up table "X7".
    /// A missing table yields false rather than an exception.
    /// </summary>
    private Boolean HasFloorAnyIndoorUnits(DataTableReader floorDataReader, string floorDataTableName) {
      var result = false;

      // The ID column must hold an int for this unboxing cast to succeed.
      var floorID = (int)floorDataReader["ID"];
      var floorIDUTable = dataSet1.Tables[string.Format("{0}{1}", floorDataTableName, floorID.ToString())];
      if (!ReferenceEquals(floorIDUTable, null))
        result = floorIDUTable.Rows.Cast<DataRow>().Any();

      return result;
    }

    /// <summary>
    /// Builds a system from rows that each describe one indoor unit. It returns null only on the
    /// VRF, multiple-floor path when the floors table has no rows. Otherwise it returns a new
    /// system, even one with no units in it. OUYPos is 0 unless the ground option is checked and
    /// the outdoor pipes are added.
    /// </summary>
    private TSystem buildFromIDUList(out int OUYPos, Boolean isPreferedSystemSelected) {
      OUYPos = 0;
      TSystem dummy = null;
      
      // Only VRF systems with multiple floors take the per-floor path. Every other case falls
      // through to the single-table layout further down.
      if ((rdElectricVRF.Checked) || (rdGasVRF.Checked)) {
        if (rdoMultipleFloors.Checked) {
          // With an empty floors table, nothing is built and dummy is still null when it is
          // returned.
          if (dataSet1.Tables[DefaultFloorsTableName].Rows.Count > 0) {
            ArrayList floors = new ArrayList();

            DataTableReader floorsReader = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
            while (floorsReader.Read()) {
              TSortItem floorItem = new TSortItem();
              floorItem.objectRef = (int)floorsReader["ID"];
              // A floor with no elevation sorts as if its elevation were 0.
              if (floorsReader["Elevation"] == System.DBNull.Value)
                floorItem.value = 0;
              else
                floorItem.value = (float)floorsReader["Elevation"];
              floors.Add(floorItem);
            }
            // The loop below reads this sorted list from its last item back to its first, so the
            // item sorted last is drawn first, on the lowest grid row.
            TSorter.sort(floors);

            float floor;
            TSystem system = new TSystem();
            dummy = system;
            system.splitSystem = rdSplit.Checked;

            // For non-split systems, the flag is set as soon as any single floor has an elevation
            // value; one is enough.
            if ((!rdSplit.Checked) && (rdoMultipleFloors.Checked)) {
              DataTableReader floorsReaderAgain = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
              while (floorsReaderAgain.Read()) {
                if ((!(floorsReaderAgain["Elevation"] == System.DBNull.Value))) {
                  system.lengthOrHeightChanged = true;
                  break;
                }
              }
            }

            // This picks the starting grid row. Roof gives row 2 whatever the piping choice, 3-way
            // without roof gives row 1, and all other cases give row 0. Each floor that gets drawn
            // then moves one row further.
            if (rd3Way.Checked) {
              system.threePipe = true;
              if (rdRoof.Checked) {
                floor = 2;
              } else {
                floor = 1;
              }
            } else {
              system.threePipe = false;
              if (rdRoof.Checked) {
                floor = 2;
              } else {
                floor = 0;
              }
            }
            // Each drawn floor overwrites this value with its own row. After the loop it holds the
            // row of the last floor drawn, which the roof variant of the outdoor pipe ends on.
            float horizPipeStartX = 1;

            // For each sorted entry, a fresh reader scans the floors table to find the row whose
            // ID matches, because the sort list keeps only the ID and the elevation.
            for (int currentFloor = (floors.Count - 1); currentFloor >= 0; currentFloor += -1) {
              TSortItem floorInfo = (TSortItem)floors[currentFloor];
              DataTableReader floorsReaderAgainAgain = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
              while (floorsReaderAgainAgain.Read()) {
                if (((int)floorInfo.objectRef == (int)floorsReaderAgainAgain["ID"])) {
                  // This break leaves the scan without advancing floor. A floor with no unit rows
                  // therefore takes no grid row and gets no branch marker.
                  if (!HasFloorAnyIndoorUnits(floorsReaderAgainAgain, DefaultIDUTableName))
                    break;
                  
                  TBranchImageLocation branch = new TBranchImageLocation();
                  branch.isFloorBranch = true;
                  branch.floorName = (string)floorsReaderAgainAgain["FloorName"];
                  branch.x = 1.5F;
                  // The same offset rule applies to every horizontal run: 3-way systems sit 0.1
                  // below the row and all others 0.1 above it. The branch marker follows that rule
                  // so it lines up with its pipe.
                  if (rd3Way.Checked) {
                    branch.y = (floor - 0.1F);
                  }
                  else {
                    branch.y = (floor + 0.1F);
                  }
                  system.Branches.Add(branch);
                  int floorID = (int)floorsReaderAgainAgain["ID"];
                  // This collects the distinct room names in the order of their first appearance.
                  // Rows whose Room is null add no entry.
                  ArrayList roomsArr = new ArrayList();
                  DataTable tblRoomsInFloor = dataSet1.Tables[DefaultIDUTableName + floorID.ToString()];
                  if ((!(tblRoomsInFloor == null))) {
                    DataTableReader roomsReader = tblRoomsInFloor.CreateDataReader();
                    while (roomsReader.Read()) {
                      string strRoom = "";
                      if ((!(roomsReader["Room"] == System.DBNull.Value))) {
                        strRoom = (string)roomsReader["Room"];
                        Boolean roomRepeated = false;
                        for (int roomIndex = 0; roomIndex < roomsArr.Count; roomIndex++) {
                          if ((string)roomsArr[roomIndex] == strRoom) {
                            roomRepeated = true;
                            break;
                          }
                        }
                        if (!roomRepeated) {
                          roomsArr.Add(strRoom);
                        }
                      }
                    }
                  }
                  horizPipeStartX = floor;
                  // Rooms are placed side by side, starting at column 2. Each room advances the
                  // column by its unit count, so a first room of 3 units starts at 2 and the next
                  // room starts at 5.
                  int pipeStartX = 2;
                  for (int currentRoom = 0; currentRoom < roomsArr.Count; currentRoom++) {
                    int numIndoors = 0;
                    ArrayList modelTypeArr = new ArrayList();
                    ArrayList modelArr = new ArrayList();
                    // This loop rescans the whole floor table once per distinct room and gathers
                    // the model type and model of every row in that room. A null value becomes an
                    // empty string, which keeps the two lists aligned by position.
                    for (int indoorRow = 0; indoorRow < dataSet1.Tables[(DefaultIDUTableName + floorID.ToString())].Rows.Count; indoorRow++) {
                      DataRow currentDataRow = dataSet1.Tables[(DefaultIDUTableName + floorID.ToString())].Rows[indoorRow];
                      string roomName = "";
                      if ((!(currentDataRow["room"] == System.DBNull.Value))) {
                        roomName = (string)currentDataRow["room"];
                      }
                      if ((roomName == (string)roomsArr[currentRoom])) {
                        string modelType = "";
                        string model = "";
                        if ((!(currentDataRow["modelType"] == System.DBNull.Value))) {
                          modelType = (string)currentDataRow["modelType"];
                        }
                        if ((!(currentDataRow["model"] == System.DBNull.Value))) {
                          model = (string)currentDataRow["model"];
                        }
                        modelTypeArr.Add(modelType);
                        modelArr.Add(model);
                        numIndoors++;
                      }
                    }
                    // The first room of a floor passes 0.5 in the argument before floorID, and
                    // each later room passes 1.5. The six zeros fill the positions where
                    // buildFromRoomList passes room dimensions and loads, which per-unit rows do
                    // not carry.
                    if (currentRoom > 0)
                      processRoom(((string)roomsArr[currentRoom]), numIndoors, modelTypeArr, modelArr, 0, 0, 0, 0, 0, 0, pipeStartX, floor, system, 1.5F, floorID);
                    else
                      processRoom(((string)roomsArr[currentRoom]), numIndoors, modelTypeArr, modelArr, 0, 0, 0, 0, 0, 0, pipeStartX, floor, system, 0.5F, floorID);
                    pipeStartX = (pipeStartX + numIndoors);
                  }
                  // The row moves on only after a floor has actually been drawn.
                  floor++;

                  // Once the matching floor row is handled, the scan stops so the same ID is not
                  // processed twice.
                  break;
                }
              }
            }
            // The outdoor pipe run is drawn when the caller's flag is set, or when at least one
            // TIndoor reached the drawing objects.
            if (isPreferedSystemSelected || system.DrawingObjects.OfType<TIndoor>().Any()) {
              // This is the vertical outdoor pipe at column 0.5. It starts at 0.9 for roof or
              // 3-way systems and at 0.1 otherwise. With roof, it ends 0.1 below (3-way) or above
              // the last drawn floor row; otherwise it ends at floor + 0.9. For example, without
              // roof or 3-way and with two drawn floors, floor goes from 0 to 2, so the pipe runs
              // from 0.1 to 2.9.
              TPipeLine ouPipe = new TPipeLine();
              ouPipe.PipeStart.X = 0.5F;
              if (rdRoof.Checked) {
                ouPipe.PipeStart.Y = 0.9F;
              } else if (rd3Way.Checked) {
                ouPipe.PipeStart.Y = 0.9F;
              } else {
                ouPipe.PipeStart.Y = 0.1F;
              }
              ouPipe.PipeEnd.X = 0.5F;
              if (rdRoof.Checked) {
                if (rd3Way.Checked) {
                  ouPipe.PipeEnd.Y = (horizPipeStartX - 0.1F);
                }
                else {
                  ouPipe.PipeEnd.Y = (horizPipeStartX + 0.1F);
                }
              }
              else {
                ouPipe.PipeEnd.Y = (floor + 0.9F);
              }
              system.PipeLines.Add(ouPipe);

              // The two extra segments are placed relative to where the vertical pipe ended.
              float lastYPipePosition = ouPipe.PipeEnd.Y;
              // With ground placement, a horizontal stub runs from 0.5 to 1.5 at the pipe's end
              // height, and a 0.3 drop follows at column 1.5. Other placements use a fixed stub at
              // height 0.9 that drops to 0.6.
              if (rdGround.Checked) {
                ouPipe = new TPipeLine();
                ouPipe.PipeStart.X = 0.5F;
                ouPipe.PipeStart.Y = lastYPipePosition;
                ouPipe.PipeEnd.X = 1.5F;
                ouPipe.PipeEnd.Y = lastYPipePosition;
                system.PipeLines.Add(ouPipe);

                ouPipe = new TPipeLine();
                ouPipe.PipeStart.X = 1.5F;
                ouPipe.PipeStart.Y = lastYPipePosition;
                ouPipe.PipeEnd.X = 1.5F;
                ouPipe.PipeEnd.Y = (lastYPipePosition - 0.3F);
                system.PipeLines.Add(ouPipe);
              }
              else {
                ouPipe = new TPipeLine();
                ouPipe.PipeStart.X = 0.5F;
                ouPipe.PipeStart.Y = 0.9F;
                ouPipe.PipeEnd.X = 1.5F;
                ouPipe.PipeEnd.Y = 0.9F;
                system.PipeLines.Add(ouPipe);

                ouPipe = new TPipeLine();
                ouPipe.PipeStart.X = 1.5F;
                ouPipe.PipeStart.Y = 0.9F;
                ouPipe.PipeEnd.X = 1.5F;
                ouPipe.PipeEnd.Y = 0.6F;
                system.PipeLines.Add(ouPipe);
              }
              // The truncation keeps only the whole row. An end height of 2.9 gives OUYPos 2.
              if (rdGround.Checked)
                OUYPos = Convert.ToInt32(Math.Truncate(lastYPipePosition));
              else
                OUYPos = 0;
            }
          }
          return dummy;
        }
      }

      // This single-table layout reads the unsuffixed indoor table and passes -1 as the floor ID.
      // Its starting rows follow the same rule as the per-floor path.
      TSystem system2 = new TSystem();
      dummy = system2;
      system2.splitSystem = rdSplit.Checked;
      float floorPos;
      if (rd3Way.Checked) {
        system2.threePipe = true;
        if (rdRoof.Checked) {
          floorPos = 2;
        } else {
          floorPos = 1;
        }
      } else {
        system2.threePipe = false;
        if (rdRoof.Checked) {
          floorPos = 2;
        } else {
          floorPos = 0;
        }
      }
      // This value is set once to the starting row and never changes after that. The roof variant
      // of the outdoor pipe therefore ends next to the single row.
      float horizontalDrawStartX = 1;

      ArrayList roomsArr2 = new ArrayList();
      {
      // Rooms are deduplicated in first-seen order, as on the per-floor path, and null Room values
      // are skipped.
      string strRoom = "";
      Boolean roomRepeated;

      DataTableReader indoorsReader = dataSet1.Tables[DefaultIDUTableName].CreateDataReader();
      while (indoorsReader.Read())
      {
          strRoom = "";
          if ((!(indoorsReader["Room"] == System.DBNull.Value))) {
            strRoom = (string)indoorsReader["Room"];
            roomRepeated = false;
            for (int roomIndex = 0; roomIndex < roomsArr2.Count; roomIndex++) {
              if ((string)roomsArr2[roomIndex] == strRoom) {
                roomRepeated = true;
                break;
              }
            }
            if (!roomRepeated) {
              roomsArr2.Add(strRoom);
            }
          }
        }
      }
      horizontalDrawStartX = floorPos;
      // Columns start at 2 and advance by each room's unit count, exactly as on the per-floor
      // path.
      int pipeStartX2 = 2;
      for (int currentRoom2 = 0; currentRoom2 < roomsArr2.Count; currentRoom2++) {
        int numIndoors = 0;
        ArrayList modelTypeArr = new ArrayList();
        ArrayList modelArr = new ArrayList();
        for (int indoorRow = 0; indoorRow < dataSet1.Tables[DefaultIDUTableName].Rows.Count; indoorRow++) {
          DataRow currentDataRow = dataSet1.Tables[DefaultIDUTableName].Rows[indoorRow];
          string roomName = "";
          if ((!(currentDataRow["room"] == System.DBNull.Value))) {
            roomName = (string)currentDataRow["room"];
          }
          if ((roomName == (string)roomsArr2[currentRoom2])) {
            string modelType = "";
            string model = "";
            if ((!(currentDataRow["modelType"] == System.DBNull.Value))) {
              modelType = (string)currentDataRow["modelType"];
            }
            if ((!(currentDataRow["model"] == System.DBNull.Value))) {
              model = (string)currentDataRow["model"];
            }
            modelTypeArr.Add(modelType);
            modelArr.Add(model);
            numIndoors++;
          }
        }
        // The first room passes 0.5 and later rooms pass 1.5 in the argument before the floor ID;
        // the zeros stand where the room-based builder passes dimensions and loads.
        if (currentRoom2 > 0)
          processRoom((string)roomsArr2[currentRoom2], numIndoors, modelTypeArr, modelArr, 0, 0, 0, 0, 0, 0, pipeStartX2, floorPos, system2, 1.5F, -1);
        else
          processRoom((string)roomsArr2[currentRoom2], numIndoors, modelTypeArr, modelArr, 0, 0, 0, 0, 0, 0, pipeStartX2, floorPos, system2, 0.5F, -1);
        pipeStartX2 = (pipeStartX2 + numIndoors);
      }
      // Only the ground option moves the outdoor pipe's end one row further. Without roof or
      // 3-way, the end moves from 0.9 to 1.9, which gives OUYPos 1.
      if (rdGround.Checked) {
        floorPos++;
      }
      // The pipe geometry below matches the per-floor path, using floorPos in place of the count
      // of drawn floors.
      if (isPreferedSystemSelected || system2.DrawingObjects.OfType<TIndoor>().Any()) {
        TPipeLine ouPipe = new TPipeLine();
        ouPipe.PipeStart.X = 0.5F;
        if (rdRoof.Checked) {
          ouPipe.PipeStart.Y = 0.9F;
        } else if (rd3Way.Checked) {
          ouPipe.PipeStart.Y = 0.9F;
        } else {
          ouPipe.PipeStart.Y = 0.1F;
        }
        ouPipe.PipeEnd.X = 0.5F;
        if (rdRoof.Checked) {
          if (rd3Way.Checked) {
            ouPipe.PipeEnd.Y = (horizontalDrawStartX - 0.1F);
          }
          else {
            ouPipe.PipeEnd.Y = (horizontalDrawStartX + 0.1F);
          }
        }
        else {
          ouPipe.PipeEnd.Y = (floorPos + 0.9F);
        }
        system2.PipeLines.Add(ouPipe);

        float lastYPipePosition = ouPipe.PipeEnd.Y;
        if (rdGround.Checked) {
          ouPipe = new TPipeLine();
          ouPipe.PipeStart.X = 0.5F;
          ouPipe.PipeStart.Y = lastYPipePosition;
          ouPipe.PipeEnd.X = 1.5F;
          ouPipe.PipeEnd.Y = lastYPipePosition;
          system2.PipeLines.Add(ouPipe);

          ouPipe = new TPipeLine();
          ouPipe.PipeStart.X = 1.5F;
          ouPipe.PipeStart.Y = lastYPipePosition;
          ouPipe.PipeEnd.X = 1.5F;
          ouPipe.PipeEnd.Y = (lastYPipePosition - 0.3F);
          system2.PipeLines.Add(ouPipe);
        }
        else {
          ouPipe = new TPipeLine();
          ouPipe.PipeStart.X = 0.5F;
          ouPipe.PipeStart.Y = 0.9F;
          ouPipe.PipeEnd.X = 1.5F;
          ouPipe.PipeEnd.Y = 0.9F;
          system2.PipeLines.Add(ouPipe);

          ouPipe = new TPipeLine();
          ouPipe.PipeStart.X = 1.5F;
          ouPipe.PipeStart.Y = 0.9F;
          ouPipe.PipeEnd.X = 1.5F;
          ouPipe.PipeEnd.Y = 0.6F;
          system2.PipeLines.Add(ouPipe);
        }
        if (rdGround.Checked)
          OUYPos = Convert.ToInt32(Math.Truncate(lastYPipePosition));
        else
          OUYPos = 0;
      }
      return dummy;
    }

    /// <summary>
    /// Adds one indoor unit at (x, y), together with its vertical drop, an optional solenoid and
    /// the horizontal feed pipe from horizPipeStartX. The unit's data object comes from a catalog
    /// search by model name.
    /// </summary>
    private void processIndoorUnit(DataRow currentRow, float x, float y, TSystem system, float horizPipeStartX, int floorID) {
      TIndoor indoor = new TIndoor();

      // The search covers only divisions of series 3 whose split flag matches the split option.
      // The break leaves only the innermost loop, so a match in a later division overwrites an
      // earlier one. If nothing matches, this method leaves IndoorDataObject unassigned.
      for (int i = 0; i < talvatoApp.TALVATOData.indoorGroups.Count; i++)
      {
          TSIndoorGroup group = (TSIndoorGroup)talvatoApp.TALVATOData.indoorGroups[i];
          for (int j = 0; j < group.divisions.Count; j++)
          {
              TSIndoorDivision indoorDivision = (TSIndoorDivision)group.divisions[j];
              if (indoorDivision.series == 3 && indoorDivision.split == rdSplit.Checked)
              {
                  for (int k = 0; k < indoorDivision.indoorUnits.Count; k++)
                  {
                      TSOIndoor dataIndoor = (TSOIndoor)indoorDivision.indoorUnits[k];
                      if (dataIndoor.model == (string)currentRow["Model"])
                      {
                          indoor.IndoorDataObject = dataIndoor;
                          break;
                      }
                  }
              }
          }
      }

      //set indoor unit Elevation to 0 as default
      indoor.elevation = 0;

      // The unit snaps to whole grid cells, while the pipes below keep the unrounded x and y.
      // Math.Round with 0 digits rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
      indoor.XPos = (float)Math.Round((double)x, 0);
      indoor.YPos = (float)Math.Round((double)y, 0);
      system.DrawingObjects.Add(indoor);

      // The drop runs down the middle of the cell, at x + 0.5, from the horizontal-run height (y -
      // 0.1 for 3-way, y + 0.1 otherwise) to y + 0.5.
      TPipeLine houPipe = new TPipeLine();
      houPipe.PipeStart.X = x + 0.5F;
      if (rd3Way.Checked) {
        houPipe.PipeStart.Y = (y - 0.1F);
      }
      else {
        houPipe.PipeStart.Y = (y + 0.1F);
      }
      houPipe.PipeEnd.X = x + 0.5F;
      houPipe.PipeEnd.Y = y + 0.5F;
      system.PipeLines.Add(houPipe);

      // The solenoid is drawn only for 3-way systems, at y + 0.1 on the same x as the drop.
      if (rd3Way.Checked) {
        TSolenoid solenoid = new TSolenoid();
        solenoid.XPos = x + 0.5F;
        solenoid.YPos = y + 0.1F;
        system.DrawingObjects.Add(solenoid);
      }
      // x is moved on by one so that the feed pipe below ends at the original x + 0.5. For
      // example, with x 2 and horizPipeStartX 1.5, the feed runs from 1.5 to 2.5.
      x++;

      // The feed pipe is horizontal, since both ends use the same y offset rule as the drop's
      // start.
      TPipeLine horizontalDrawing = new TPipeLine();
      horizontalDrawing.PipeStart.X = horizPipeStartX;
      if (rd3Way.Checked) {
        horizontalDrawing.PipeStart.Y = (y - 0.1F);
      }
      else {
        horizontalDrawing.PipeStart.Y = (y + 0.1F);
      }
      horizontalDrawing.PipeEnd.X = x - 0.5F;
      if (rd3Way.Checked) {
        horizontalDrawing.PipeEnd.Y = (y - 0.1F);
      }
      else {
        horizontalDrawing.PipeEnd.Y = (y + 0.1F);
      }
      system.PipeLines.Add(horizontalDrawing);
    }

    /// <summary>
    /// Builds a system from rows that each describe a room with its unit count, loads and
    /// dimensions. Each room becomes as many units as its IndoorUnitQty, all of the room's single
    /// ModelType and all with an empty model. It returns null when the relevant rooms table is
    /// empty, or on the multiple-floor path when the floors table is empty.
    /// </summary>
    private TSystem buildFromRoomList(out int OUYPos, Boolean isSuggestedSystemSelected) {
      OUYPos = 0;
      TSystem dummy = null;

      if ((rdElectricVRF.Checked) || (rdGasVRF.Checked))
      {
          if (rdoMultipleFloors.Checked)
          {
              if (dataSet1.Tables[DefaultFloorsTableName].Rows.Count > 0)
              {
                  ArrayList floors = new ArrayList();

                  DataTableReader floorsReader = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
                  while (floorsReader.Read())
                  {
                      TSortItem floorItem = new TSortItem();
                      floorItem.objectRef = (int)floorsReader["ID"];
                      // As in buildFromIDUList, a floor with no elevation sorts as elevation 0.
                      if (floorsReader["Elevation"] == System.DBNull.Value)
                          floorItem.value = 0;
                      else
                          floorItem.value = (float)floorsReader["Elevation"];
                      floors.Add(floorItem);
                  }
                  TSorter.sort(floors);

                  float floor;
                  TSystem system = new TSystem();
                  dummy = system;
                  system.splitSystem = rdSplit.Checked;

                  // For non-split systems, any floor with an elevation value sets
                  // lengthOrHeightChanged.
                  if ((!rdSplit.Checked) && (rdoMultipleFloors.Checked))
                  {
                      DataTableReader floorsReaderAgain = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
                      while (floorsReaderAgain.Read())
                      {
                          if ((!(floorsReaderAgain["Elevation"] == System.DBNull.Value)))
                          {
                              system.lengthOrHeightChanged = true;
                              break;
                          }
                      }
                  }

                  // The starting rows are the same as in buildFromIDUList: 2 for roof, 1 for 3-way
                  // without roof, and 0 otherwise.
                  if (rd3Way.Checked)
                  {
                      system.threePipe = true;
                      if (rdRoof.Checked)
                      {
                          floor = 2;
                      }
                      else
                      {
                          floor = 1;
                      }
                  }
                  else
                  {
                      system.threePipe = false;
                      if (rdRoof.Checked)
                      {
                          floor = 2;
                      }
                      else
                      {
                          floor = 0;
                      }
                  }
                  float horizPipeStartX = 1;

                  for (var currentFloor = (floors.Count - 1); currentFloor >= 0; currentFloor += -1)
                  {
                      TSortItem floorInfo = (TSortItem)floors[currentFloor];
                      DataTableReader floorsReaderAgainAgain = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
                      while (floorsReaderAgainAgain.Read())
                      {
                          if (((int)floorInfo.objectRef == (int)floorsReaderAgainAgain["ID"]))
                          {
                              // Floors are skipped when the rooms table for that floor is missing
                              // or empty. A floor counts as having data here when it has room
                              // rows, even if their unit counts are zero.
                              if (!HasFloorAnyIndoorUnits(floorsReaderAgainAgain, DefaultRoomsTableName))
                                  break;
                              
                              TBranchImageLocation branch = new TBranchImageLocation();
                              branch.isFloorBranch = true;
                              branch.floorName = (string)floorsReaderAgainAgain["FloorName"];
                              branch.x = 1.5F;
                              if (rd3Way.Checked)
                              {
                                  branch.y = (floor - 0.1F);
                              }
                              else
                              {
                                  branch.y = (floor + 0.1F);
                              }
                              system.Branches.Add(branch);
                              int floorID = (int)floorsReaderAgainAgain["ID"];
                              // HasFloorAnyIndoorUnits has already found this table with rows, so
                              // the null check below passes for every floor that reaches it.
                              DataTable tblRoomsInFloor = dataSet1.Tables[DefaultRoomsTableName + floorID.ToString()];
                              // This is recorded before the rooms are drawn, so after the loop it
                              // holds the row of the last floor drawn.
                              horizPipeStartX = floor;
                              if ((!(tblRoomsInFloor == null)))
                              {
                                  int pipeStartX = 2;
                                  for (int currentRoom = 0; currentRoom < tblRoomsInFloor.Rows.Count; currentRoom++)
                                  {
                                      DataRow dr = tblRoomsInFloor.Rows[currentRoom];
                                      string roomName = "";
                                      if ((!(dr["RoomName"] == System.DBNull.Value)))
                                      {
                                          roomName = (string)dr["RoomName"];
                                      }
                                      // IndoorUnitQty must hold an int; it is unboxed without a
                                      // null check.
                                      int indoorQty = (int)dr["IndoorUnitQty"];
                                      float coolingReq = 0;
                                      float sensibleReq = 0;
                                      float heatingReq = 0;
                                      float tempReq;
                                      // Each load is read as text and parsed with float.TryParse
                                      // under the current culture. A null or unparsable value
                                      // becomes 0, so "12.5" gives 12.5 and "abc" gives 0.
                                      if ((!(dr["CoolingRequirement"] == System.DBNull.Value)))
                                      {
                                          if (float.TryParse(dr["CoolingRequirement"].ToString(), out tempReq))
                                          {
                                              coolingReq = tempReq;
                                          }
                                          else
                                          {
                                              coolingReq = 0;
                                          }
                                      }
                                      if ((!(dr["SensibleRequirement"] == System.DBNull.Value)))
                                      {
                                          if (float.TryParse(dr["SensibleRequirement"].ToString(), out tempReq))
                                          {
                                              sensibleReq = tempReq;
                                          }
                                          else
                                          {
                                              sensibleReq = 0;
                                          }
                                      }
                                      if ((!(dr["HeatingRequirement"] == System.DBNull.Value)))
                                      {
                                          if (float.TryParse(dr["HeatingRequirement"].ToString(), out tempReq))
                                          {
                                              heatingReq = tempReq;
                                          }
                                          else
                                          {
                                              heatingReq = 0;
                                          }
                                      }

                                      // The dimension columns must hold float values. A null value
                                      // becomes 0, but any other type makes the cast throw.
                                      float roomHeight = 0;
                                      float roomLength = 0;
                                      float roomWidth = 0;
                                      if ((!(dr["RoomHeight"] == System.DBNull.Value)))
                                      {
                                          roomHeight = (float)dr["RoomHeight"];
                                      }
                                      if ((!(dr["RoomLength"] == System.DBNull.Value)))
                                      {
                                          roomLength = (float)dr["RoomLength"];
                                      }
                                      if ((!(dr["RoomWidth"] == System.DBNull.Value)))
                                      {
                                          roomWidth = (float)dr["RoomWidth"];
                                      }

                                      ArrayList arrModels = new ArrayList();
                                      ArrayList arrModelTypes = new ArrayList();
                                      // Each unit in the room gets one entry in each list. A
                                      // quantity of 0 or less leaves both lists empty.
                                      for (int i = 1; i <= indoorQty; i++)
                                      {
                                          string modelType = "";
                                          if ((!(dr["ModelType"] == System.DBNull.Value)))
                                          {
                                              modelType = (string)dr["ModelType"];
                                          }
                                          arrModelTypes.Add(modelType);
                                          arrModels.Add("");
                                      }
                                      // The first room on the floor passes 0.5 and later rooms
                                      // pass 1.5. The trailing true is passed on every call from
                                      // this builder.
                                      if (currentRoom > 0)
                                          processRoom(roomName, indoorQty, arrModelTypes, arrModels, roomHeight, roomLength, roomWidth, coolingReq, sensibleReq, heatingReq, pipeStartX, floor, system, 1.5F, floorID, true);
                                      else
                                          processRoom(roomName, indoorQty, arrModelTypes, arrModels, roomHeight, roomLength, roomWidth, coolingReq, sensibleReq, heatingReq, pipeStartX, floor, system, 0.5F, floorID, true);
                                      // The next room starts right after this room's units, so
                                      // quantities of 2 and then 3 place rooms at columns 2 and 4.
                                      pipeStartX += indoorQty;
                                  }
                              }

                              // The row moves on only for floors that were drawn.
                              floor++;
                              break;
                          }
                      }
                  }
                  // The same outdoor pipe run as in buildFromIDUList is used, ending next to the
                  // last drawn floor row for roof or at floor + 0.9 otherwise.
                  if (isSuggestedSystemSelected || system.DrawingObjects.OfType<TIndoor>().Any()) {
                      TPipeLine ouPipe = new TPipeLine();
                      ouPipe.PipeStart.X = 0.5F;
                      if (rdRoof.Checked)
                      {
                          ouPipe.PipeStart.Y = 0.9F;
                      }
                      else if (rd3Way.Checked)
                      {
                          ouPipe.PipeStart.Y = 0.9F;
                      }
                      else
                      {
                          ouPipe.PipeStart.Y = 0.1F;
                      }
                      ouPipe.PipeEnd.X = 0.5F;
                      if (rdRoof.Checked)
                      {
                          if (rd3Way.Checked)
                          {
                              ouPipe.PipeEnd.Y = (horizPipeStartX - 0.1F);
                          }
                          else
                          {
                              ouPipe.PipeEnd.Y = (horizPipeStartX + 0.1F);
                          }
                      }
                      else
                      {
                          ouPipe.PipeEnd.Y = (floor + 0.9F);
                      }
                      system.PipeLines.Add(ouPipe);

                      float lastYPipePosition = ouPipe.PipeEnd.Y;
                      if (rdGround.Checked)
                      {
                          ouPipe = new TPipeLine();
                          ouPipe.PipeStart.X = 0.5F;
                          ouPipe.PipeStart.Y = lastYPipePosition;
                          ouPipe.PipeEnd.X = 1.5F;
                          ouPipe.PipeEnd.Y = lastYPipePosition;
                          system.PipeLines.Add(ouPipe);

                          ouPipe = new TPipeLine();
                          ouPipe.PipeStart.X = 1.5F;
                          ouPipe.PipeStart.Y = lastYPipePosition;
                          ouPipe.PipeEnd.X = 1.5F;
                          ouPipe.PipeEnd.Y = (lastYPipePosition - 0.3F);
                          system.PipeLines.Add(ouPipe);
                      }
                      else
                      {
                          ouPipe = new TPipeLine();
                          ouPipe.PipeStart.X = 0.5F;
                          ouPipe.PipeStart.Y = 0.9F;
                          ouPipe.PipeEnd.X = 1.5F;
                          ouPipe.PipeEnd.Y = 0.9F;
                          system.PipeLines.Add(ouPipe);

                          ouPipe = new TPipeLine();
                          ouPipe.PipeStart.X = 1.5F;
                          ouPipe.PipeStart.Y = 0.9F;
                          ouPipe.PipeEnd.X = 1.5F;
                          ouPipe.PipeEnd.Y = 0.6F;
                          system.PipeLines.Add(ouPipe);
                      }
                      // OUYPos keeps only the whole part of the end height, and only with ground
                      // placement.
                      if (rdGround.Checked)
                          OUYPos = Convert.ToInt32(Math.Truncate(lastYPipePosition));
                      else
                          OUYPos = 0;
                  }
              }
              return dummy;
          }
      }
      
      // On this path the row is chosen from the roof and 2-way options: 2 for roof, 0 for 2-way,
      // and 1 otherwise. This differs from the per-floor path, which tests 3-way instead.
      float floorPos;
      if (rdRoof.Checked)
      {
          floorPos = 2;
      }
      else if (rd2way.Checked)
      {
          floorPos = 0;
      }
      else
      {
          floorPos = 1;
      }

      // An empty rooms table returns null and leaves OUYPos at 0.
      if ((dataSet1.Tables[DefaultRoomsTableName].Rows.Count > 0))
      {

          TSystem system = new TSystem();
          dummy = system;
          system.splitSystem = rdSplit.Checked;
          // threePipe follows the 3-way option directly. The starting row was already fixed above.
          if (rd3Way.Checked)
          {
              system.threePipe = true;
          }
          else
          {
              system.threePipe = false;
          }
          int pipeStartX = 2;
          // Rooms are taken in table order, each starting at column 2 plus the units of all rooms
          // before it, and -1 is passed as the floor ID.
          for (int currentRoom = 0; currentRoom < dataSet1.Tables[DefaultRoomsTableName].Rows.Count; currentRoom++)
          {
              DataRow dr = dataSet1.Tables[DefaultRoomsTableName].Rows[currentRoom];
              string roomName = "";
              if ((!(dr["RoomName"] == System.DBNull.Value)))
              {
                  roomName = (string)dr["RoomName"];
              }
              int indoorQty = (int)dr["IndoorUnitQty"];
              float coolingReq = 0;
              float sensibleReq = 0;
              float heatingReq = 0;
              float tmpReq;
              if ((!(dr["CoolingRequirement"] == System.DBNull.Value)))
              {
                  if (float.TryParse(dr["CoolingRequirement"].ToString(), out tmpReq))
                  {
                      coolingReq = tmpReq;
                  }
                  else
                  {
                      coolingReq = 0;
                  }
              }
              if ((!(dr["SensibleRequirement"] == System.DBNull.Value)))
              {
                  if (float.TryParse(dr["SensibleRequirement"].ToString(), out tmpReq))
                  {
                      sensibleReq = tmpReq;
                  }
                  else
                  {
                      sensibleReq = 0;
                  }
              }
              if ((!(dr["HeatingRequirement"] == System.DBNull.Value)))
              {
                  if (float.TryParse(dr["HeatingRequirement"].ToString(), out tmpReq))
                  {
                      heatingReq = tmpReq;
                  }
                  else
                  {
                      heatingReq = 0;
                  }
              }

              float roomHeight = 0;
              float roomLength = 0;
              float roomWidth = 0;
              if ((!(dr["RoomHeight"] == System.DBNull.Value)))
              {
                  roomHeight = (float)dr["RoomHeight"];
              }
              if ((!(dr["RoomLength"] == System.DBNull.Value)))
              {
                  roomLength = (float)dr["RoomLength"];
              }
              if ((!(dr["RoomWidth"] == System.DBNull.Value)))
              {
                  roomWidth = (float)dr["RoomWidth"];
              }

              ArrayList arrModels = new ArrayList();
              ArrayList arrModelTypes = new ArrayList();
              for (var i = 1; i <= indoorQty; i++)
              {
                  string modelType = "";
                  if ((!(dr["ModelType"] == System.DBNull.Value)))
                  {
                      modelType = (string)dr["ModelType"];
                  }
                  arrModelTypes.Add(modelType);
                  arrModels.Add("");
              }
              if (currentRoom > 0)
                  processRoom(roomName, indoorQty, arrModelTypes, arrModels, roomHeight, roomLength, roomWidth, coolingReq, sensibleReq, heatingReq, pipeStartX, floorPos, system, 1.5F, -1, true);
              else
                  processRoom(roomName, indoorQty, arrModelTypes, arrModels, roomHeight, roomLength, roomWidth, coolingReq, sensibleReq, heatingReq, pipeStartX, floorPos, system, 0.5F, -1, true);
              pipeStartX += indoorQty;
          }
          // Ground placement moves the outdoor pipe's end one row further. For example, 2-way with
          // ground goes from row 0 to row 1, giving an end height of 1.9 and OUYPos 1.
          if (rdGround.Checked) {
            floorPos++;
          }
          // The pipe geometry matches the other builders. In the roof case it ends next to
          // floorPos, which does not change here.
          if (isSuggestedSystemSelected || system.DrawingObjects.OfType<TIndoor>().Any()) {
            TPipeLine ouPipe = new TPipeLine();
            ouPipe.PipeStart.X = 0.5F;
            if (rdRoof.Checked)
            {
                ouPipe.PipeStart.Y = 0.9F;
            }
            else if (rd3Way.Checked)
            {
                ouPipe.PipeStart.Y = 0.9F;
            }
            else
            {
                ouPipe.PipeStart.Y = 0.1F;
            }
            ouPipe.PipeEnd.X = 0.5F;
            if (rdRoof.Checked)
            {
                if (rd3Way.Checked)
                {
                    ouPipe.PipeEnd.Y = (floorPos - 0.1F);
                }
                else
                {
                    ouPipe.PipeEnd.Y = (floorPos + 0.1F);
                }
            }
            else
            {
                ouPipe.PipeEnd.Y = (floorPos + 0.9F);
            }
            system.PipeLines.Add(ouPipe);

            float lastYPipePosition = ouPipe.PipeEnd.Y;
            if (rdGround.Checked)
            {
                ouPipe = new TPipeLine();
                ouPipe.PipeStart.X = 0.5F;
                ouPipe.PipeStart.Y = lastYPipePosition;
                ouPipe.PipeEnd.X = 1.5F;
                ouPipe.PipeEnd.Y = lastYPipePosition;
                system.PipeLines.Add(ouPipe);

                ouPipe = new TPipeLine();
                ouPipe.PipeStart.X = 1.5F;
                ouPipe.PipeStart.Y = lastYPipePosition;
                ouPipe.PipeEnd.X = 1.5F;
                ouPipe.PipeEnd.Y = (lastYPipePosition - 0.3F);
                system.PipeLines.Add(ouPipe);
            }
            else
            {
                ouPipe = new TPipeLine();
                ouPipe.PipeStart.X = 0.5F;
                ouPipe.PipeStart.Y = 0.9F;
                ouPipe.PipeEnd.X = 1.5F;
                ouPipe.PipeEnd.Y = 0.9F;
                system.PipeLines.Add(ouPipe);

                ouPipe = new TPipeLine();
                ouPipe.PipeStart.X = 1.5F;
                ouPipe.PipeStart.Y = 0.9F;
                ouPipe.PipeEnd.X = 1.5F;
                ouPipe.PipeEnd.Y = 0.6F;
                system.PipeLines.Add(ouPipe);
            }
            if (rdGround.Checked)
                OUYPos = Convert.ToInt32(Math.Truncate(lastYPipePosition));
            else
                OUYPos = 0;
        }
    }
    return dummy;
  }

    /// <summary>
    /// Creates the final system in the chosen mode. Non-split systems need a product range, and
    /// split systems need a built result. It then resets the active canvas and updates the main
    /// form before closing with OK.
    /// </summary>
    private void btnFinish_Click(object sender, EventArgs e) {
      TSystem selectedSystem;
      // The mounting option selects a mounting plan, and every other choice selects a preselected
      // layout.
      var systemType = (rdbMounting.Checked) ? SystemType.MountingPlan : SystemType.PreselectedLayout;

      if (!rdSplit.Checked) {
        // With no product range chosen, the translated error dialog is shown and the wizard stays
        // open.
        if ((comboProductRange.Text == "")) {
          talvatoApp.translator.translateDialog(305, 306, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return;
        }

        selectedSystem = BuildResultedSystem(systemType);
      }
      else {
        selectedSystem = BuildSplitSystem(systemType);
        // Without a chosen outdoor unit no system is built, and the wizard stays open.
        if (selectedSystem == null) {
          return;
        }
        // The background is set only on the split path.
        SetBackground(selectedSystem);
      }

      // The active system's canvas, if any, returns to 100% zoom and its action manager is cleared
      // before the new system is handed over.
      if (!ReferenceEquals(TfrmMain.ActiveSystem, null)) {
        TfrmMain.ActiveSystem.pnlCanvas.ZoomTo100();
        TfrmMain.ActiveSystem.pnlCanvas.Drawing.ActionManager.Clear();
      }

      // The opacity range is updated only for mounting plans.
      if (systemType == SystemType.MountingPlan)
        TfrmMain.Current.UpdateOpacityRange();

      TfrmMain.Current.UpdateOtherList(selectedSystem);
      mainForm.UpdateControls(selectedSystem);
      // Setting DialogResult on a dialog shown with ShowDialog closes it with OK.
      DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Scans every outdoor division whose name equals the given string and returns its IsFSMulti
    /// flag. The loop never breaks, so the last match wins. With no match, the result is false.
    /// </summary>
    public Boolean GetIsFSDivisionOutdoor(TSApplication talvatoApp, string outdoorDivisions) {
      Boolean isFSDivision = false;
        for (int i = 0; i < talvatoApp.TALVATOData.outdoorDivisions.Count; i++)
        {
            TSOutdoorDivision outdoorDivision = (TSOutdoorDivision)talvatoApp.TALVATOData.outdoorDivisions[i];
            if (outdoorDivision.divisionName == outdoorDivisions)
            {
                isFSDivision = outdoorDivision.IsFSMulti;
            }
        }
      return isFSDivision;
    }
  }
}
