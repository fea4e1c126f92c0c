/*
 * Turns the wizard's choices into a drawn system and keeps the indoor-unit grid's model columns
 * consistent. BuildSplitSystem lays out a split system from the chosen split shape.
 * BuildResultedSystem builds from the IDU or room list and, when a row of gvSelectOutdoor is
 * selected, swaps in the outdoor units of the matching allPossibleSystems entry.
 * buildPossibleSystems walks outdoor-unit counts and HP totals for the chosen product range, asks
 * isHPAttainable for a model mix, filters it against OU combination data, and can upsize indoor
 * units until their duties are met. The grid handlers share
 * _isComboModelType2TriggerCellChangeEvent so that ModelType values written by code do not clear
 * Model.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using Vrf.Core;
using LanriDor.Classes;

namespace LanriDor {
    public partial class TfrmWizard : Form {
        #region Methods

        /// <summary>
        /// Creates a split system and lays out its canvas from the split-shape radio buttons.
        /// SplitSystemType is 1 for single, 2 for double, 3 for triple and 4 for double-twin. When
        /// no radio is checked it falls back to single. The layout and wiring calls go to
        /// TfrmMain.ActiveSystem's canvas, not to the local variable. Returns null when no split
        /// outdoor division is selected, so callers must handle null.
        /// </summary>
        public TSystem BuildSplitSystem(SystemType systemType) {
            var system = mainForm.NewSystem(systemType);
            mainForm.ShowToolbox();

            // Split flags are set before the layout runs, so they are already in place when the
            // canvas builds its units.
            system.threePipe = false;
            system.splitSystem = true;

            {
                String ouDiv = SelectedSplitOU;
                // An empty selection takes the else branch, which reports the problem and aborts.
                if (ouDiv != "") {
                    if (rdoSingle.Checked) {
                        system.SplitSystemType = 1;

                        TfrmMain.ActiveSystem.pnlCanvas.BuildSplitSystemSingle(ouDiv);
                    } else if (rdoDouble.Checked) {
                        system.SplitSystemType = 2;

                        TfrmMain.ActiveSystem.pnlCanvas.BuildSplitSystemDouble(ouDiv);
                    } else if (rdoTriple.Checked) {
                        system.SplitSystemType = 3;

                        TfrmMain.ActiveSystem.pnlCanvas.BuildSplitSystemTriple(ouDiv);
                    } else if (rdoDoubleTwin.Checked) {
                        system.SplitSystemType = 4;

                        TfrmMain.ActiveSystem.pnlCanvas.BuildSplitSystemDoubleTwin(ouDiv);
                    } else {
                        system.SplitSystemType = 1;

                        TfrmMain.ActiveSystem.pnlCanvas.BuildSplitSystemSingle(ouDiv);
                    }
                } else {
                    ((TTranslator) talvatoApp.translator).translateDialog(307, 308, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Disposes the active system that was just created, so no empty system is left
                    // open, then signals failure with null.
                    TfrmMain.ActiveSystem.Dispose();
                    return null;
                }
            }

            // Wiring runs after the layout call so it works on the units that call placed.
            TfrmMain.ActiveSystem.pnlCanvas.DoAutomaticWiring();

            // Marks the system so its bounds are recalculated, the same way BuildResultedSystem
            // does.
            system.lengthOrHeightChanged = true;
            return system;
        }

        /// <summary>
        /// Returns true only when no row in rows matches currentRow under IsRowsEqual. An empty
        /// collection returns true. A row with a different column count counts as a match and stops
        /// the search. The loop breaks on the first match, so isNew holds the result for that row
        /// only.
        /// </summary>
        private bool CheckNewRowIsNotAllreadyPresent(DataRow currentRow, DataRowCollection rows) {
            bool isNew = true;
            foreach (DataRow row in rows) {
                // IsRowsEqual indexes row by currentRow's length, so it is only called when the
                // two lengths agree.
                if (currentRow.ItemArray.Length == row.ItemArray.Length) {
                    isNew = !IsRowsEqual(currentRow, row);
                } else {
                    // A width mismatch is treated as "already present", which keeps the new row
                    // out.
                    isNew = false;
                }
                if (!isNew) {
                    break;
                }
            }
            return isNew;
        }

        /// <summary>
        /// Returns true when every column except index 1 is equal by Equals. Despite its name, the
        /// local isNew means "equal". A position where either value is null is skipped and counts
        /// as equal. Example: [1, "A", 5] and [1, "B", 5] are equal because only column 1 differs.
        /// [1, "A", 5] and [2, "A", 5] are not equal.
        /// </summary>
        private bool IsRowsEqual(DataRow currentRow, DataRow row) {
            bool isNew = true;
            for (int i = 0; i < currentRow.ItemArray.Length; i++) {
                // Column 1 never takes part in the comparison.
                if (i == 1) {
                    continue;
                }
                // Equals is used instead of != because the items are boxed objects, and != would
                // compare references.
                if (currentRow.ItemArray[i] != null && row.ItemArray[i] != null &&
                    !currentRow.ItemArray[i].Equals(row.ItemArray[i])) {
                    isNew = false;
                    break;
                }
            }
            return isNew;
        }

        /// <summary>
        /// Builds the final system from the wizard inputs. The generated indoor layout comes from
        /// the IDU list or the room list. The out value y is the vertical position used for the
        /// outdoor units. When a recommendation row is selected, the outdoor units are replaced
        /// with those of the chosen possible system, and connecting pipes are drawn between them.
        /// The system is then converted with ToAdvanced, and the main form's lists are refreshed
        /// from the converted object.
        /// </summary>
        private TSystem BuildResultedSystem(SystemType systemType) {
            int outID = -1;

            if (gvSelectOutdoor.GetSelectedRows().Length > 0) //if a row is selected
            {
                var dr = gvSelectOutdoor.GetDataRow(gvSelectOutdoor.GetSelectedRows()[0]);
                // The grid's "Index" column is the position in allPossibleSystems that is read
                // further down.
                outID = (int) dr["Index"];
            }

            int y;
            // A recommendation exists only when a row was selected. The build helpers receive the
            // same flag.
            var recommendation = outID != -1;
            var generatedSystem = rdInputIDUList.Checked
                ? buildFromIDUList(out y, recommendation)
                : buildFromRoomList(out y, recommendation);

            var resultSystem = mainForm.NewSystem(generatedSystem, systemType);

            mainForm.ShowToolbox();

            // System-kind flags are copied from the wizard's radio buttons and the FS multi state.
            resultSystem.splitSystem = rdSplit.Checked;
            resultSystem.threePipe = rd3Way.Checked;
            resultSystem.fsMulti = isFSMultiChecked;

            if (recommendation) {
                TSystem recommendedSystem = (TSystem) allPossibleSystems[outID];
                // Clears the generated outdoor units first so that only the recommended set
                // remains.
                resultSystem.OutdoorUnits.Clear();
                for (int i = 0; i < recommendedSystem.OutdoorUnits.Count; i++) {
                    TOutdoor ou = (TOutdoor) recommendedSystem.OutdoorUnits[i];
                    // Units are spaced one unit apart starting at x = 1.5. For three units: 1.5,
                    // 2.5, 3.5.
                    ou.XPos = 1.5f + 1.0f*i;
                    ou.YPos = y;
                    resultSystem.OutdoorUnits.Add(ou);
                    // Each unit after the first gets two pipe segments tying it to its left
                    // neighbour. The first unit gets none.
                    if (i > 0) {
                        TPipeLine line = new TPipeLine();

                        // Horizontal segment at YPos + 0.9 from the previous unit's X to this
                        // one's. For the second unit that is 1.5 to 2.5.
                        line.PipeStart.X = ou.XPos - 1;
                        line.PipeEnd.X = ou.XPos;
                        line.PipeStart.Y = ou.YPos + 0.9f;
                        line.PipeEnd.Y = ou.YPos + 0.9f;

                        resultSystem.PipeLines.Add(line);

                        line = new TPipeLine();
                        // Vertical drop at this unit's X from YPos + 0.6 up to the horizontal run
                        // at YPos + 0.9.
                        line.PipeStart.X = ou.XPos;
                        line.PipeEnd.X = ou.XPos;
                        line.PipeStart.Y = ou.YPos + 0.6f;
                        line.PipeEnd.Y = ou.YPos + 0.9f;

                        resultSystem.PipeLines.Add(line);
                    }
                }
            }
            // Background setup and the bounds flag below act on the object before conversion.
            SetBackground(resultSystem);

            // kind of a hack for proper background drawing. This forces the recalculate 
            // of bounds needed for background drawing for all the systems created with this method.
            resultSystem.lengthOrHeightChanged = true;

            // ToAdvanced returns the object used from here on. The list and toolbox updates below
            // therefore see the converted system.
            resultSystem = resultSystem.ToAdvanced();

            mainForm.UpdateIndoorUnitList(resultSystem);
            mainForm.UpdateToolBox(resultSystem.splitSystem, resultSystem.SystemType);

            return resultSystem;
        }

        /// <summary>
        /// Smallest model HP in the division times the unit count, giving the lower bound of the HP
        /// search. Example: HPs {8, 10, 16} with 3 units gives 24. A division with no units yields
        /// 0.
        /// </summary>
        private int getMinSystemHP(TSOutdoorDivision div, int currentNumberOfOU) {
            int minHP = -1;
            for (int i = 0; i < div.outdoorUnits.Count; i++) {
                TSOutdoor o = (TSOutdoor) div.outdoorUnits[i];
                // minHP of -1 marks "nothing seen yet", so the first unit always sets it.
                if (minHP == -1 || o.HP < minHP) {
                    minHP = o.HP;
                }
            }
            if (minHP == -1) {
                minHP = 0;
            } else {
                minHP *= currentNumberOfOU;
            }
            return minHP;
        }

        /// <summary>
        /// Largest model HP in the division times the unit count, giving the upper bound of the HP
        /// search. Example: HPs {8, 10, 16} with 3 units gives 48. A division with no units yields
        /// 0.
        /// </summary>
        private int getMaxSystemHP(TSOutdoorDivision div, int currentNumberOfOU) {
            int maxHP = -1;
            for (int i = 0; i < div.outdoorUnits.Count; i++) {
                TSOutdoor o = (TSOutdoor) div.outdoorUnits[i];
                if (maxHP == -1 || o.HP > maxHP) {
                    maxHP = o.HP;
                }
            }
            if (maxHP == -1) {
                maxHP = 0;
            } else {
                maxHP *= currentNumberOfOU;
            }
            return maxHP;
        }

        /// <summary>
        /// Returns new TOutdoor objects, with only Model set, whose HPs add up to currentHP using
        /// numberOfOU units. It returns an empty list when no combination is found. A few fixed
        /// mixes for 2 and 3 units are tried first. After that, a general search combines only
        /// neighbouring entries in the division's order. Mixes of non-adjacent models are therefore
        /// found only through the fixed cases.
        /// </summary>
        private ArrayList isHPAttainable(int numberOfOU, int currentHP, TSOutdoorDivision div) {
            ArrayList myReturn = new ArrayList();
            string outdoorWith10HP = "";
            string outdoorWith12HP = "";
            string outdoorWith14HP = "";
            string outdoorWith16HP = "";
            ArrayList tsOutdoorArray = new ArrayList();

            // Remembers one model each for HP 10, 12, 14 and 16. If two models share an HP, the
            // later one in the list wins.
            for (int i = 0; i < div.outdoorUnits.Count; i++) {
                TSOutdoor o = (TSOutdoor) div.outdoorUnits[i];
                tsOutdoorArray.Add(o);
                if (o.HP == 10) {
                    outdoorWith10HP = o.model;
                }
                else if (o.HP == 12) {
                    outdoorWith12HP = o.model;
                } else if (o.HP == 14) {
                    outdoorWith14HP = o.model;
                } else if (o.HP == 16) {
                    outdoorWith16HP = o.model;
                }
            } 
            // Fixed two-unit mixes: 24 = 14 + 10, 26 = 16 + 10, 28 = 16 + 12. Each applies only if
            // both models exist. Otherwise control falls through to the general search.
            if (numberOfOU == 2) {
                if (currentHP == 24) {
                    if (!string.IsNullOrEmpty(outdoorWith14HP) && !string.IsNullOrEmpty(outdoorWith10HP)) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith14HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith10HP;
                        myReturn.Add(newOutdoor);

                        return myReturn;
                    }
                } else if (currentHP == 26) {
                    if (!string.IsNullOrEmpty(outdoorWith16HP) && !string.IsNullOrEmpty(outdoorWith10HP)) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith16HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith10HP;
                        myReturn.Add(newOutdoor);

                        return myReturn;
                    }
                }
                else if (currentHP == 28)
                {
                    if (!string.IsNullOrEmpty(outdoorWith16HP) && !string.IsNullOrEmpty(outdoorWith12HP))
                    {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith16HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith12HP;
                        myReturn.Add(newOutdoor);

                        return myReturn;
                    }
                }
            } else if (numberOfOU == 3) {
                // Fixed three-unit mixes: 34 = 14 + 10 + 10, 36 = 16 + 10 + 10, 38 = 16 + 12 + 10,
                // 40 = 16 + 14 + 10, 42 = 16 + 16 + 10, 44 = 16 + 16 + 12. Each applies only when
                // its models exist.
                if (currentHP == 34) {
                    if (!string.IsNullOrEmpty(outdoorWith14HP) && !string.IsNullOrEmpty(outdoorWith10HP)) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith14HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith10HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith10HP;
                        myReturn.Add(newOutdoor);

                        return myReturn;
                    }
                } else if (currentHP == 36) {
                    if (!string.IsNullOrEmpty(outdoorWith16HP) && !string.IsNullOrEmpty(outdoorWith10HP)) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith16HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith10HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith10HP;
                        myReturn.Add(newOutdoor);

                        return myReturn;
                    }
                } else if (currentHP == 38)
                {
                    if (!string.IsNullOrEmpty(outdoorWith16HP) && !string.IsNullOrEmpty(outdoorWith12HP) && !string.IsNullOrEmpty(outdoorWith10HP))
                    {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith16HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith12HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith10HP;
                        myReturn.Add(newOutdoor);

                        return myReturn;
                    }
                } else if (currentHP == 40) {
                    if (!string.IsNullOrEmpty(outdoorWith16HP) && !string.IsNullOrEmpty(outdoorWith14HP) && !string.IsNullOrEmpty(outdoorWith10HP)) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith16HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith14HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith10HP;
                        myReturn.Add(newOutdoor);

                        return myReturn;
                    }
                } else if (currentHP == 42) {
                    if (!string.IsNullOrEmpty(outdoorWith16HP) && !string.IsNullOrEmpty(outdoorWith10HP)) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith16HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith16HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith10HP;
                        myReturn.Add(newOutdoor);

                        return myReturn;
                    }
                } else if (currentHP == 44) {
                    if (!string.IsNullOrEmpty(outdoorWith16HP) && !string.IsNullOrEmpty(outdoorWith12HP)) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith16HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith16HP;
                        myReturn.Add(newOutdoor);

                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = outdoorWith12HP;
                        myReturn.Add(newOutdoor);

                        return myReturn;
                    }
                }

            }

            // With one model, it is duplicated so the pairwise loop below runs once and can
            // compare it with itself. An empty division skips the loop and returns an empty list.
            if (tsOutdoorArray.Count == 1) {
                tsOutdoorArray.Add(tsOutdoorArray[0]);
            }
            // Stops at Count - 1 because every step reads entries i and i + 1. The first match
            // breaks out of the loop, so earlier positions win.
            for (int i = 0; i < tsOutdoorArray.Count - 1; i++) {
                // One unit: matches when entry i or entry i + 1 has exactly currentHP.
                if (numberOfOU == 1) {
                    if (((TSOutdoor) tsOutdoorArray[i]).HP == currentHP) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor)tsOutdoorArray[i]).model;
                        myReturn.Add(newOutdoor);
                        break;
                    } else {
                        if (((TSOutdoor) tsOutdoorArray[i + 1]).HP == currentHP) {
                            TOutdoor newOutdoor = new TOutdoor();
                            newOutdoor.Model = ((TSOutdoor) tsOutdoorArray[i + 1]).model;
                            myReturn.Add(newOutdoor);
                            break;
                        }
                    }
                }
                else if (numberOfOU == 2) {
                    // Two units are tried in the order i + i, then (i + 1) + i, then (i + 1) + (i
                    // + 1). Example: HPs [8, 10, 12] and target 22. Step i = 0 gives 16, 18 and
                    // 20, with no match. Step i = 1 gives 20, then 22, which returns [12, 10].
                    if (((TSOutdoor) tsOutdoorArray[i]).HP + ((TSOutdoor) tsOutdoorArray[i]).HP == currentHP) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor)tsOutdoorArray[i]).model;
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor)tsOutdoorArray[i]).model;
                        myReturn.Add(newOutdoor);
                        break;
                    } else if (((TSOutdoor) tsOutdoorArray[i + 1]).HP + ((TSOutdoor) tsOutdoorArray[i]).HP ==
                               currentHP) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor) tsOutdoorArray[i + 1]).model;
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor)tsOutdoorArray[i]).model;
                        myReturn.Add(newOutdoor);
                        break;
                    } else if (((TSOutdoor) tsOutdoorArray[i + 1]).HP + ((TSOutdoor) tsOutdoorArray[i + 1]).HP ==
                               currentHP) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor) tsOutdoorArray[i + 1]).model;
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor) tsOutdoorArray[i + 1]).model;
                        myReturn.Add(newOutdoor);
                        break;
                    }
                }
                else {
                    // This branch handles every count other than 1 and 2 and always returns three
                    // units. The mixes tried are 3i, (i+1) + 2i, 2(i+1) + i and 3(i+1). Example:
                    // HPs [10, 12] and target 34 gives 12 + 12 + 10.
                    if (((TSOutdoor) tsOutdoorArray[i]).HP + ((TSOutdoor) tsOutdoorArray[i]).HP +
                        ((TSOutdoor) tsOutdoorArray[i]).HP == currentHP) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor)tsOutdoorArray[i]).model;
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor)tsOutdoorArray[i]).model;
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor)tsOutdoorArray[i]).model;
                        myReturn.Add(newOutdoor);
                        break;
                    } else if (((TSOutdoor) tsOutdoorArray[i + 1]).HP + ((TSOutdoor) tsOutdoorArray[i]).HP +
                               ((TSOutdoor) tsOutdoorArray[i]).HP == currentHP) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor) tsOutdoorArray[i + 1]).model;
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor)tsOutdoorArray[i]).model;
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor)tsOutdoorArray[i]).model;
                        myReturn.Add(newOutdoor);
                        break;
                    } else if (((TSOutdoor) tsOutdoorArray[i + 1]).HP + ((TSOutdoor) tsOutdoorArray[i + 1]).HP +
                               ((TSOutdoor) tsOutdoorArray[i]).HP == currentHP) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor) tsOutdoorArray[i + 1]).model;
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor) tsOutdoorArray[i + 1]).model;
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor)tsOutdoorArray[i]).model;
                        myReturn.Add(newOutdoor);
                        break;
                    } else if (((TSOutdoor) tsOutdoorArray[i + 1]).HP + ((TSOutdoor) tsOutdoorArray[i + 1]).HP +
                               ((TSOutdoor) tsOutdoorArray[i + 1]).HP == currentHP) {
                        TOutdoor newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor) tsOutdoorArray[i + 1]).model; 
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor) tsOutdoorArray[i + 1]).model;
                        myReturn.Add(newOutdoor);
                        newOutdoor = new TOutdoor();
                        newOutdoor.Model = ((TSOutdoor) tsOutdoorArray[i + 1]).model;
                        myReturn.Add(newOutdoor);
                        break;
                    }
                }
            }

            return myReturn;
        }

        /// <summary>
        /// Empties the list in place when it does not match an allowed outdoor combination, so the
        /// caller's Count &gt; 0 test rejects it.
        /// </summary>
        private static void ValidateOutdoorCombinations(ArrayList arrayList) {
            if (!HasValidOutdoorCombinations(arrayList.OfType<TOutdoor>())) {
                arrayList.Clear();
            }
        }

        /// <summary>
        /// An empty list is valid. A division with no combination records is valid. Otherwise some
        /// combination for the first unit's division must match the unit models exactly. The
        /// division is taken from the first unit only.
        /// </summary>
        private static bool HasValidOutdoorCombinations(IEnumerable<TOutdoor> outdoors) {
            var outdoor = outdoors.FirstOrDefault();
            if (outdoor != null) {
                var ouDivisionId = outdoor.OutdoorDataObject.division.id;

                var comboOutdoorInfos = TSApplication.Instance.TALVATOData.OUCombinations.OfType<TSOUCombination>()
                    .Where(combination => combination.OUDivisionID == ouDivisionId).ToList();

                if (comboOutdoorInfos.Count > 0) {
                    var isOutdoorCombinationValid = comboOutdoorInfos.Any(combination =>
                        IsOutdoorCombinationValid(combination.OUModel, outdoors.Select(outdoor1 => outdoor1.Model)));

                    return isOutdoorCombinationValid;
                }
            }
            return true;
        }

        private static bool IsOutdoorCombinationValid(IEnumerable<string> outdoorCombinations,
            IEnumerable<string> outdoorsInSystem) {
            // A single outdoor unit needs no combination check.
            if (outdoorsInSystem.Count() == 1)
                return true;

            // Null slots in a combination are dropped, and both model lists are sorted, so order
            // does not matter but duplicates and counts do. Example: combination {"B", null, "A"}
            // matches system ["A", "B"] but not ["A", "A", "B"].
            var tempOutdoorCombinations = outdoorCombinations.Where(str => str != null);
            var sortedOutdoorCombinations = tempOutdoorCombinations.OrderBy(str => str);

            var sortedIDUsInOusedSystem = outdoorsInSystem.OrderBy(str => str);

            var twoListsAreEqual = sortedOutdoorCombinations.SequenceEqual(sortedIDUsInOusedSystem);
            return twoListsAreEqual;
        }

        /// <summary>
        /// Lists candidate systems for the indoor units. If any unit is AHU or WHE, the result
        /// comes from the GHP helper when gas and 2-way are both checked, and from the ECOi helper
        /// otherwise. Otherwise only the first outdoor division whose name equals the product range
        /// text is used. For each unit count from 1 to that division's maximum, and each HP from
        /// min to max, any attainable and valid mix becomes a TSystem. Each TSystem gets cloned
        /// indoor units, so the candidates do not share indoor objects.
        /// </summary>
        private ArrayList buildPossibleSystems(List<TIndoor> indoorsOnFloors, bool pickIDUOnRequirements) {
            ArrayList myReturn = new ArrayList();
            var ahuWheInSystem = indoorsOnFloors.Where(indoor => indoor.IsAhu || indoor.IsWhe).ToList();
            if (ahuWheInSystem.Count > 0) {
                if (rdGasVRF.Checked && rd2way.Checked) {
                    myReturn = GetAhuWhePosibiliteisForGhp(comboProductRange.Text);
                } else {
                    myReturn = GetAhuWhePosibilitiesForEcoi(ahuWheInSystem, comboProductRange.Text);
                }
            } else {
                for (int i = 0; i < talvatoApp.TALVATOData.outdoorDivisions.Count; i++) {
                    TSOutdoorDivision div = (TSOutdoorDivision) talvatoApp.TALVATOData.outdoorDivisions[i];
                    if (div.divisionName == comboProductRange.Text) {
                        for (int j = 1; j <= talvatoApp.TALVATOData.getMaxOutdoorForDivision(div.id); j++) {
                            int minHP = getMinSystemHP(div, j);
                            int maxHP = getMaxSystemHP(div, j);

                            for (int k = minHP; k <= maxHP; k++) {
                                ArrayList found = isHPAttainable(j, k, div);
                                ValidateOutdoorCombinations(found);
                                if (found.Count > 0) {
                                    TSystem newSystem = new TSystem();
                                    for (int h = 0; h < found.Count; h++) {
                                        TOutdoor o = (TOutdoor) found[h];
                                        // Same spacing as BuildResultedSystem: x = 1.5, 2.5, 3.5,
                                        // and so on.
                                        o.XPos = 1.5F + h*1.0f;
                                        newSystem.OutdoorUnits.Add(o);
                                    }
                                    newSystem.DrawingObjects = new ArrayList();
                                    foreach (TIndoor indoorOnFloors in indoorsOnFloors) {
                                        newSystem.DrawingObjects.Add(indoorOnFloors.Clone());
                                    }
                                    // Requirement mode repeats a cycle: refresh duties, find units
                                    // whose rounded corrected capacity is below the requirement,
                                    // and upsize them. It ends when every unit passes, and then
                                    // the system is kept. It also ends when none of the failing
                                    // units can grow, and then the system is dropped. Each upsize
                                    // moves to a strictly larger cooling rating, so the loop is
                                    // finite.
                                    if (pickIDUOnRequirements) {
                                        var canPickMore = true;
                                        while (canPickMore) {
                                            canPickMore = false;
                                            newSystem.refreshDuties(talvatoApp);

                                            var invalidIDUs = new ArrayList();
                                            for (var dod = 0; dod < newSystem.DrawingObjects.Count; dod++) {
                                                if (newSystem.DrawingObjects[dod] is TIndoor) {
                                                    var indoor = (TIndoor) newSystem.DrawingObjects[dod];
                                                    var invalidIDU = false;
                                                    // Values are rounded to 2 decimals before comparing,
                                                    // so 4.996 against 5.0 (both 5.00) passes. Each unit
                                                    // is added at most once per pass.
                                                    if ((indoor.requiredCooling > 0) &&
                                                        (Math.Round(indoor.correctedCooling, 2) <
                                                         Math.Round(indoor.requiredCooling, 2))) {
                                                        invalidIDUs.Add(indoor);
                                                        invalidIDU = true;
                                                    }
                                                    // The sensible test is gated on correctedSensible
                                                    // being positive. The cooling and heating tests are
                                                    // gated on the required value.
                                                    if ((!invalidIDU) && (indoor.correctedSensible > 0) &&
                                                        (Math.Round(indoor.correctedSensible, 2) <
                                                         Math.Round(indoor.requiredSensible, 2))) {
                                                        invalidIDUs.Add(indoor);
                                                        invalidIDU = true;
                                                    }
                                                    if ((!invalidIDU) && (indoor.requiredHeating > 0) &&
                                                        (Math.Round(indoor.correctedHeating, 2) <
                                                         Math.Round(indoor.requiredHeating, 2))) {
                                                        invalidIDUs.Add(indoor);
                                                    }
                                                }
                                            }

                                            if (invalidIDUs.Count > 0) {
                                                canPickMore = true;
                                                var atLeastOneChanged = false;
                                                for (var inv = 0; inv < invalidIDUs.Count; inv++) {
                                                    if (upsizeUnit((TIndoor) invalidIDUs[inv])) {
                                                        atLeastOneChanged = true;
                                                    }
                                                }
                                                // canPickMore stays true on this exit, which makes
                                                // the check below discard the system.
                                                if (!atLeastOneChanged) {
                                                    break;
                                                }
                                            }
                                        }
                                        if (!canPickMore) {
                                            myReturn.Add(newSystem);
                                        }
                                    } else {
                                        myReturn.Add(newSystem);
                                    }
                                }
                            }
                        }
                        break;
                    }
                }
            }
            return myReturn;
        }

        /// <summary>
        /// Finds the indoor division that holds this unit's current data object, compared by
        /// reference. Within that division it picks the unit with the smallest nominalCooling50High
        /// above the current one. Example: current 2.8 in a division with 2.2, 3.6 and 4.5 becomes
        /// 3.6. Returns false when no division holds the unit or nothing larger exists.
        /// </summary>
        private bool upsizeUnit(TIndoor indoor) {
            var pickedNewValue = false;
            for (int i = 0; i < talvatoApp.TALVATOData.indoorGroups.Count; i++) {
                TSIndoorGroup ig = (TSIndoorGroup) talvatoApp.TALVATOData.indoorGroups[i];
                for (int j = 0; j < ig.divisions.Count; j++) {
                    var found = false;
                    TSIndoorDivision div = (TSIndoorDivision) ig.divisions[j];
                    for (int k = 0; k < div.indoorUnits.Count; k++) {
                        TSOIndoor so = (TSOIndoor) div.indoorUnits[k];
                        if (so == indoor.IndoorDataObject) {
                            found = true;
                            break;
                        }
                    }
                    if (found) {
                        TSOIndoor betterBet = null;
                        for (int k = 0; k < div.indoorUnits.Count; k++) {
                            TSOIndoor so = (TSOIndoor) div.indoorUnits[k];
                            if (so.nominalCooling50High > indoor.IndoorDataObject.nominalCooling50High) {
                                if (betterBet == null) {
                                    betterBet = so;
                                } else {
                                    if (so.nominalCooling50High < betterBet.nominalCooling50High) {
                                        betterBet = so;
                                    }
                                }
                            }
                        }
                        if (betterBet == null) {
                            // No larger model: leaves this group's division scan without changing
                            // the unit.
                            break;
                        }
                        indoor.IndoorDataObject = betterBet;
                        pickedNewValue = true;
                        break;
                    }
                }
            }

            return pickedNewValue;
        }

        #endregion

        #region Events

        /// <summary>
        /// Finds the chosen floor's ID by name, using the first match in the floors table. It then
        /// points the IDU grid at that floor's own table, named DefaultIDUTableName plus the ID,
        /// for example suffix "3" for ID 3. If that table does not exist yet, it is created by
        /// cloning the default IDU table. An unknown floor name leaves the grid binding unchanged.
        /// </summary>
        private void comboFloor2_SelectedIndexChanged(object sender, EventArgs e) {
            var selectedFloorID = -1;
            var floorsReader = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
            while (floorsReader.Read()) {
                if ((string) floorsReader["FloorName"] == comboFloor2.Text) {
                    selectedFloorID = (int) floorsReader["ID"];
                    break;
                }
            }

            if (selectedFloorID != -1) {
                bool foundIndoorUnits = false;
                string tableName = DefaultIDUTableName + selectedFloorID.ToString();
                for (int i = 0; i < dataSet1.Tables.Count; i++) {
                    DataTable dt = dataSet1.Tables[i];
                    if (dt.TableName == tableName) {
                        gcIDUList.DataMember = tableName;
                        foundIndoorUnits = true;
                        break;
                    }
                }

                if (!foundIndoorUnits) {
                    // DataTable.Clone copies the columns and constraints but no rows, so a new
                    // floor starts with an empty list.
                    DataTable idusTable = dataSet1.Tables[DefaultIDUTableName].Clone();
                    idusTable.TableName = tableName;
                    dataSet1.Tables.Add(idusTable);
                    gcIDUList.DataMember = tableName;
                }
            }
        }

        /// <summary>
        /// Appends a blank row to whichever floor table the grid is bound to, then revalidates the
        /// grids.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e) {
            DataRow newRow = dataSet1.Tables[gcIDUList.DataMember].NewRow();
            dataSet1.Tables[gcIDUList.DataMember].Rows.Add(newRow);
            ValidateIndoorUnitsListGrids();
        }

        /// <summary>
        /// Rebuilds the model dropdown for the selected grid row. This happens only when the row
        /// has a ModelType or a Model. Outdoor divisions are scanned until the first one whose
        /// first unit classifies as electric VRF (electric or gas selected) or PAC (split
        /// selected). Indoor divisions matching the FS multi state and split mode are then
        /// searched. A matching ModelType adds that division's units. A matching Model, compared
        /// uppercased and trimmed, adds the units and writes the division name back into ModelType.
        /// Options are sorted by TSorter on nominalCooling50High.
        /// </summary>
        private void refreshModels() {
            comboModel.Items.Clear();
            if (gvIDUList.GetSelectedRows().Length > 0) {
                var selectedRow = gvIDUList.GetDataRow(gvIDUList.GetSelectedRows()[0]);
                var idusArrayList = new ArrayList();

                if ((selectedRow["ModelType"] != DBNull.Value &&
                     !string.IsNullOrEmpty((string) selectedRow["ModelType"])) ||
                    (selectedRow[gridIDUListModel.FieldName] != DBNull.Value &&
                     !string.IsNullOrEmpty((string) selectedRow[gridIDUListModel.FieldName]))) {
                    for (var i = 0; i < talvatoApp.TALVATOData.outdoorDivisions.Count; i++) {
                        TSOutdoorDivision div = (TSOutdoorDivision) talvatoApp.TALVATOData.outdoorDivisions[i];
                        TSOutdoor o = (TSOutdoor) div.outdoorUnits[0];
                        var found = false;
                        if (rdElectricVRF.Checked || rdGasVRF.Checked) {
                            found = TSupportedDivisions.isElectricVRF(
                                talvatoApp.TALVATOData.getOutdoorDivisionFromModel(o.model));
                        } else if (rdSplit.Checked) {
                            found =
                                TSupportedDivisions.isPAC(
                                    talvatoApp.TALVATOData.getOutdoorDivisionFromModel(o.model));
                        }
                        if (found) {
                            for (var j = 0; j < talvatoApp.TALVATOData.indoorGroups.Count; j++) {
                                TSIndoorGroup ig = (TSIndoorGroup) talvatoApp.TALVATOData.indoorGroups[j];
                                if (rdFSMulti.Checked == ig.IsFSMulti()) {
                                    for (var k = 0; k < ig.divisions.Count; k++) {
                                        var IDUBelongs2System = false;
                                        TSIndoorDivision div2 = (TSIndoorDivision) ig.divisions[k];
                                        if (rdSplit.Checked) {
                                            if (div2.split) {
                                                IDUBelongs2System = true;
                                            }
                                        } else {
                                            if (!div2.split) {
                                                IDUBelongs2System = true;
                                            }
                                        }
                                        if (IDUBelongs2System) {
                                            if (selectedRow["ModelType"] != DBNull.Value &&
                                                !string.IsNullOrEmpty((string) selectedRow["ModelType"]) &&
                                                div2.divisionName == (string) selectedRow["ModelType"]) {
                                                for (var l = 0; l < div2.indoorUnits.Count; l++) {
                                                    TSOIndoor so2 = (TSOIndoor) div2.indoorUnits[l];
                                                    TSortItem si = new TSortItem();
                                                    si.objectRef = so2;
                                                    si.value = so2.nominalCooling50High;
                                                    idusArrayList.Add(si);
                                                }
                                                // A ModelType match ends the scan of this group's
                                                // divisions. Other groups are still searched.
                                                break;
                                            }
                                            if (selectedRow[gridIDUListModel.FieldName] != DBNull.Value &&
                                                !string.IsNullOrEmpty(
                                                    (string) selectedRow[gridIDUListModel.FieldName])) {
                                                for (var l = 0; l < div2.indoorUnits.Count; l++) {
                                                    TSOIndoor so = (TSOIndoor) div2.indoorUnits[l];
                                                    if (so.model ==
                                                        ((string) selectedRow[gridIDUListModel.FieldName])
                                                            .ToUpper().Trim()) {
                                                        for (var n = 0; n < div2.indoorUnits.Count; n++) {
                                                            var so2 = (TSOIndoor) div2.indoorUnits[n];
                                                            var si = new TSortItem();
                                                            si.objectRef = so2;
                                                            si.value = so2.nominalCooling50High;
                                                            idusArrayList.Add(si);
                                                        }
                                                        // Cleared before writing ModelType, so the
                                                        // cell-change event raised by this write skips the
                                                        // branch that would empty Model and refresh again.
                                                        _isComboModelType2TriggerCellChangeEvent = false;
                                                        this.gvIDUList.FocusedColumn.View.SetRowCellValue(
                                                            gvIDUList.FocusedRowHandle, gridIDUListModelType,
                                                            div2.divisionName);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Only the first outdoor division that passes the system-type test is
                            // used.
                            break;
                        }
                    }
                }
                if (idusArrayList.Count > 0) {
                    TSorter.sort(idusArrayList);
                    for (int i = 0; i < idusArrayList.Count; i++) {
                        TSortItem si = (TSortItem) idusArrayList[i];
                        TSOIndoor so = (TSOIndoor) si.objectRef;
                        comboModel.Items.Add(so.model);
                    }
                }
            }
            // Runs whether or not a row is selected.
            ValidateIndoorUnitsListGrids();
        }

        /// <summary>
        /// A user change to ModelType empties Model and rebuilds the list. A change to Model stores
        /// it uppercased and trimmed and empties ModelType, so refreshModels can fill ModelType
        /// back in from the model. Both branches read the first selected row, so a selected row is
        /// required.
        /// </summary>
        private void gvIDUList_CellValueChanged(object sender, CellValueChangedEventArgs e) {
            // The flag is false when the ModelType write came from code, and then Model is kept.
            if (e.Column == gridIDUListModelType && _isComboModelType2TriggerCellChangeEvent) {
                var selectedRow = gvIDUList.GetDataRow(gvIDUList.GetSelectedRows()[0]);
                selectedRow.BeginEdit();
                selectedRow["Model"] = string.Empty;
                selectedRow.EndEdit();
                refreshModels();
            } else if (e.Column == gridIDUListModel) {
                var selectedRow = gvIDUList.GetDataRow(gvIDUList.GetSelectedRows()[0]);
                selectedRow.BeginEdit();
                selectedRow[gridIDUListModel.FieldName] = e.Value.ToString().ToUpper().Trim();
                selectedRow[gridIDUListModelType.FieldName] = string.Empty;
                selectedRow.EndEdit();
                refreshModels();
            }
            // Re-arms the flag after each event, so suppression covers only the one write made
            // while it was false.
            if (!_isComboModelType2TriggerCellChangeEvent) {
                _isComboModelType2TriggerCellChangeEvent = true;
            }
        }

        /// <summary>
        /// Writes into the focused row's ModelType the name of the indoor division, matching the
        /// split mode, that holds a unit with exactly inputModelName. No case or trim normalisation
        /// is applied. The scan continues through later divisions and groups, so the last match is
        /// the one left in the cell.
        /// </summary>
        private void refreshModelsType(string inputModelName) {
            for (var i = 0; i < talvatoApp.TALVATOData.indoorGroups.Count; i++) {
                TSIndoorGroup ig = (TSIndoorGroup) talvatoApp.TALVATOData.indoorGroups[i];
                for (var j = 0; j < ig.divisions.Count; j++) {
                    var IDUBelongs2System = false;
                    TSIndoorDivision div2 = (TSIndoorDivision) ig.divisions[j];
                    if (rdSplit.Checked) {
                        if (div2.split) {
                            IDUBelongs2System = true;
                        }
                    } else {
                        if (!div2.split) {
                            IDUBelongs2System = true;
                        }
                    }
                    if (IDUBelongs2System) {
                        for (var k = 0; k < div2.indoorUnits.Count; k++) {
                            var so = (TSOIndoor) div2.indoorUnits[k];
                            if (so.model == inputModelName) {
                                _isComboModelType2TriggerCellChangeEvent = false;
                                this.gvIDUList.FocusedColumn.View.SetRowCellValue(gvIDUList.FocusedRowHandle,
                                    gridIDUListModelType, div2.divisionName);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Commits the dropdown's value to the row as soon as it closes, so the cell-change
        /// handling runs without the user leaving the cell.
        /// </summary>
        private void comboModelType2_Closed(object sender, DevExpress.XtraEditors.Controls.ClosedEventArgs e) {
            gvIDUList.PostEditor();
        }

        /// <summary>
        /// Keeps the model dropdown in step with whichever row now has focus.
        /// </summary>
        private void gvIDUList_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e) {
            refreshModels();
        }

        #endregion
    }
}
