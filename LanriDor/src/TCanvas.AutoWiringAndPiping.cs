/*
 * Lays out control wiring and pipework for one system on a grid canvas, warns about layouts the
 * automatic routing may handle poorly, and builds a live preview segment for a mouse position.
 * DoAutomaticWiring and DoAutomaticPiping clear System.ControlWires or System.PipeLines and
 * rebuild them from the positions of outdoor units, indoor units and controllers bound to this
 * system. They rely on the row helpers IUOnRow, GetMaxIUforRow, GetMinIUforRow and
 * getNextRowWithIU. Positions are grid cells: offsets such as 0.1, 0.5, 0.6 and 0.9 place segment
 * ends inside a cell. Each run finishes by refreshing derived state and recording a named
 * snapshot.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using DevExpress.XtraBars;
using System.Linq;
using LanriDor.Components;
using LanriDor.Classes.enums;
using LanriDor.Classes;

#endregion

namespace LanriDor {
	public partial class TCanvas : CanvasBase {

		/// <summary>
		/// Returns early without touching anything unless there is at least one outdoor unit and
		/// countIDUinSystem() is non-zero. Otherwise it builds a stub for each outdoor unit and a
		/// horizontal baseline under them. A back-and-forth path then runs through every occupied
		/// row, with optional closing wires back to the baseline and a vertical drop to each indoor
		/// unit and bound controller.
		/// </summary>
		public override void DoAutomaticWiring() {
			//No work to do
			if(System.OutdoorUnits.Count==0 || System.countIDUinSystem()==0) {
				return;
			}

		    // Any wires already in the list are discarded, so the result never mixes with earlier
		    // wiring.
		    System.ControlWires.Clear();
		    // Maxima start at -1 and minima at 100000 so the first unit seen replaces them. Going
		    // by its assignments, lastOutdoorX collects the largest indoor or controller X, not an
		    // outdoor one.
		    float		  lastOutdoorX = -1;
		    float		  lastIndoorY = -1;
		    float		  minIndoorX = 100000;
		    float		  minIndoorY = 100000;
		    float		  outdoorY = 0;
		    float		  lastWireXPos = 0;
		    float		  minX = 0;
		    int			  runCounter = 0;
		    bool		  initRowWiresPlaced = false;
		    PointF		  rowEnd = new PointF();
		    bool		  wiresPlaced = false;
		    //Find the outdoor units
		    if(System.OutdoorUnits.Count>0) {
		        // Only the first outdoor unit's row is used as the outdoor row for the baseline
		        // and for the above/below tests.
		        outdoorY = ((TOutdoor)System.OutdoorUnits[0]).YPos;

		        float minOutdoorX = -1;
		        float maxOutdoorX = 10000;
		        // Each outdoor unit gets a vertical stub from YPos+0.6 to YPos+0.9. By the end of
		        // the loop minOutdoorX holds the largest outdoor X and maxOutdoorX the smallest.
		        for(int i = 0;i<System.OutdoorUnits.Count;i++) {
		            var outdoor = (TOutdoor)System.OutdoorUnits[i];
		            if(outdoor.XPos < maxOutdoorX) {
		                maxOutdoorX = outdoor.XPos;
                    }
		            if(outdoor.XPos > minOutdoorX) {
		                minOutdoorX = outdoor.XPos;
		            }
                    var tempControlWire = new TControlWire();
		            tempControlWire.wireStart.X = outdoor.XPos;
		            tempControlWire.wireStart.Y = outdoor.YPos + 0.6f;
					tempControlWire.wireEnd.Y = outdoor.YPos + 0.9f;
		            tempControlWire.wireEnd.X = outdoor.XPos;
					System.ControlWires.Add(tempControlWire);
                }
		        // Outdoor units at X 4 and 7 give lastWireXPos 7, so the baseline starts at the
		        // rightmost stub. They give minX 3.5, half a cell left of the leftmost unit.
		        lastWireXPos = minOutdoorX;
		        minX = maxOutdoorX - 0.5f;
                wiresPlaced = true;
            }
		    var baseLineControlWire = new TControlWire();
		    if(System.DrawingObjects.Count > 0) {
		        for(int i = 0;i<System.DrawingObjects.Count;i++) {
		            // Computes the bounding box of the indoor units. Controllers bound to this
		            // system are folded in below, so they are routed exactly like indoor units.
		            if(System.DrawingObjects[i] is TIndoor) {
		                TIndoor indoor = (TIndoor)System.DrawingObjects[i];
		                if(indoor.XPos > lastOutdoorX) {
		                    lastOutdoorX = indoor.XPos;
		                }
		                if(indoor.XPos < minIndoorX) {
		                    minIndoorX = indoor.XPos;
		                }
		                if(indoor.YPos > lastIndoorY) {
		                    lastIndoorY = indoor.YPos;
		                }
		                if(indoor.YPos < minIndoorY) {
		                    minIndoorY = indoor.YPos;
		                }
		            }
                }

                if(System.project.projectControllers.Count > 0) {
                    for (int i = 0; i < System.project.projectControllers.Count; i++) {
                        TSystemController ctrl = (TSystemController) System.project.projectControllers[i];
                        // Only controllers whose systemRef is this System take part; other entries
                        // in projectControllers are ignored.
                        if (ctrl.systemRef != null && ctrl.systemRef == System) {
                            if (ctrl.x > lastOutdoorX) {
                                lastOutdoorX = ctrl.x;
                            }
                            if (ctrl.x < minIndoorX) {
                                minIndoorX = ctrl.x;
                            }
                            if (ctrl.y > lastIndoorY) {
                                lastIndoorY = ctrl.y;
                            }
                            if (ctrl.y < minIndoorY) {
                                minIndoorY = ctrl.y;
                            }
                        }
                    }
                }
                // The baseline runs at the stubs' lower end (outdoorY+0.9), from the rightmost
                // stub leftward to whichever is further left: the leftmost unit, or half a cell
                // left of the leftmost outdoor unit. For example, minIndoorX 2 and minX 3.5 end it
                // at X 2.
                baseLineControlWire.wireStart.X = lastWireXPos;
		        baseLineControlWire.wireStart.Y = outdoorY + 0.9f;
		        if(minIndoorX<minX) {
		            baseLineControlWire.wireEnd.X = minIndoorX;
		        } else {
		            baseLineControlWire.wireEnd.X = minX;
		        }
		        baseLineControlWire.wireEnd.Y = outdoorY + 0.9f;
				System.ControlWires.Add(baseLineControlWire);
		        wiresPlaced = true;
		    }

			//main logic of the function
			if (wiresPlaced) {
				// onAbove means no unit lies at a greater Y than the outdoor row. onBelow means
				// every unit lies at a greater Y. Both stay false when units straddle the outdoor
				// row.
				bool onAbove = false;
				bool onBelow = false;
				if (outdoorY >= lastIndoorY) {
					onAbove = true;
				}
				if (outdoorY < minIndoorY) {
					onBelow = true;
				}
			    // The path starts on the first occupied row, half a cell right of that row's
			    // leftmost unit, at Y row+0.1.
			    rowEnd.Y = minIndoorY + 0.1f;
                rowEnd.X = GetMinIUforRow(minIndoorY)+0.5f;
		        // Clamps the turn columns. The left one is never right of minX, and the right one
		        // (lastOutdoorX+1) is at least half a cell past the rightmost outdoor unit.
		        // Example: lastWireXPos 7 and largest unit X 5 give lastOutdoorX 6.5, so the turn
		        // is at 7.5.
		        if(minIndoorX>minX) {
		            minIndoorX = minX;
		        }
		        if(lastOutdoorX<lastWireXPos-0.5f) {
		            lastOutdoorX = lastWireXPos-0.5f;
                }
				// Rows are visited in whole steps from minIndoorY, and units are matched by exact
				// YPos equality. Only rows a whole number of steps from minIndoorY are found.
				for (float i = minIndoorY; i <= lastIndoorY;i++ ) {
					bool indoorInRow = IUOnRow(i);
					bool lastRow = false;
					// Compared as one-decimal strings rather than with ==, so a float counter that
					// differs from lastIndoorY only past the first decimal still marks the last
					// row.
					if(lastIndoorY.ToString("0.0")==i.ToString("0.0")) {
						lastRow = true;
                    }
					if(indoorInRow) {
					    // initRowWiresPlaced flips on every occupied row. The first, third and
					    // later odd rows run rightward to the turn column; the even rows run
					    // leftward to minIndoorX. On the last row the segment stops half a cell
					    // past the outermost unit instead. Example with rows 2, 3 and 5: row 2
					    // goes right, row 3 goes left, and row 5 goes right to
					    // GetMaxIUforRow(5)+0.5.
					    if(!initRowWiresPlaced) {
					        TControlWire newLine = new TControlWire();
					        newLine.wireStart.X = rowEnd.X;
					        newLine.wireStart.Y = rowEnd.Y;
					        newLine.wireEnd.Y = i + 0.1f;
					        if(!lastRow) {
					            newLine.wireEnd.X = lastOutdoorX + 1;
					        } else {
					            newLine.wireEnd.X = GetMaxIUforRow(i) + 0.5f;
					        }
						    rowEnd = newLine.wireEnd;
					        initRowWiresPlaced = !initRowWiresPlaced;
					        System.ControlWires.Add(newLine);
					    } else {
					        TControlWire newLine = new TControlWire();
					        newLine.wireStart.X = rowEnd.X;
					        newLine.wireStart.Y = rowEnd.Y;
					        newLine.wireEnd.Y = i + 0.1f;
					        if(!lastRow) {
					            newLine.wireEnd.X = minIndoorX;
					        } else {
					            newLine.wireEnd.X = GetMinIUforRow(i) + 0.5f;
					        }
						    rowEnd = newLine.wireEnd;
					        initRowWiresPlaced = !initRowWiresPlaced;
					        System.ControlWires.Add(newLine);
					    }
						//Test whether to connect the current row to the next row
						float nextRow = getNextRowWithIU(i, lastIndoorY);
						if(nextRow != -1) {
						    TControlWire connectingWire = new TControlWire();
						    connectingWire.wireStart = rowEnd;
						    connectingWire.wireEnd.X = rowEnd.X;
						    connectingWire.wireEnd.Y = nextRow + 0.1f;
						    rowEnd = connectingWire.wireEnd;
							System.ControlWires.Add(connectingWire);
						}
						// Counts occupied rows with Y at or below outdoorY. Its parity, together
						// with onAbove and onBelow, decides below whether closing wires are added
						// from the baseline.
						if(i<=outdoorY) {
							runCounter++;
						}
					}
				}
				// The closing wire rises vertically from the baseline's left end. It stops at the
				// nearest existing wire endpoint in that column with a smaller Y, or at
				// minIndoorY+0.1 when FindConnectionWireEndYForFirstRun finds none (-1).
				if(runCounter%2!=0 || onAbove || onBelow) {
					float wireEndYVal = FindConnectionWireEndYForFirstRun(baseLineControlWire.wireEnd);
					TControlWire finalLine = new TControlWire();
					finalLine.wireStart = baseLineControlWire.wireEnd;
					finalLine.wireEnd.X = baseLineControlWire.wireEnd.X;
					if (wireEndYVal != -1) {
						finalLine.wireEnd.Y = wireEndYVal;
					} else {
						finalLine.wireEnd.Y = minIndoorY + 0.1f;
					}
					rowEnd = finalLine.wireEnd;
					System.ControlWires.Add(finalLine);
					// The horizontal end line goes to half a cell right of the first row's
					// leftmost unit. It is added when exactly one row was counted, when onAbove
					// holds with a count of 0 or 2, or when onBelow holds. For example, onAbove
					// with rows 1 and 2 adds it; a count of 3 without onBelow does not.
					if(runCounter == 1 || ((onAbove && runCounter%2==0 && runCounter <= 2) || onBelow)) {
						TControlWire endLine = new TControlWire();
						endLine.wireStart = rowEnd;
						endLine.wireEnd.Y = rowEnd.Y;
                        endLine.wireEnd.X = GetMinIUforRow(minIndoorY) + 0.5f;
						System.ControlWires.Add(endLine);
					}
				}
				// Each indoor unit gets a vertical drop from its centre (X+0.5, Y+0.5) to Y+0.1,
				// the Y of its row's wire.
				for (int j = 0; j < System.DrawingObjects.Count; j++) {
					if (System.DrawingObjects[j] is TIndoor) {
						TIndoor indoor = (TIndoor)System.DrawingObjects[j];
						TControlWire indoorWirePoint = new TControlWire();
						indoorWirePoint.wireStart.X = indoor.XPos + 0.5f;
						indoorWirePoint.wireStart.Y = indoor.YPos + 0.5f;
						indoorWirePoint.wireEnd.Y = indoor.YPos + 0.1f;
						indoorWirePoint.wireEnd.X = indoor.XPos + 0.5f;
						System.ControlWires.Add(indoorWirePoint);
					}
				}
                // Bound controllers get the same centre-to-row drop as indoor units.
                for(int i = 0;i<System.project.projectControllers.Count;i++) {
                    TSystemController ctrl = (TSystemController) System.project.projectControllers[i];
                    if(ctrl.systemRef != null && ctrl.systemRef == System) {
                        TControlWire ctrlWire = new TControlWire();
                        ctrlWire.wireStart.X = ctrl.x + 0.5f;
                        ctrlWire.wireStart.Y = ctrl.y + 0.5f;
                        ctrlWire.wireEnd.Y = ctrl.y + 0.1f;
                        ctrlWire.wireEnd.X = ctrl.x + 0.5f;
						System.ControlWires.Add(ctrlWire);
                    }
                }
				// Runs only after every wire is in the list. Derived wire state is refreshed, then
				// a translated snapshot name is recorded, then the canvas is redrawn.
				refreshControWires();
                CreateSnapshot(sa.translateString(KeyValue.autoControlWiringSnapShot));
				PreDraw();
			}
		}

	    /// <summary>
	    /// Checks every wire's end and then its start. Candidates have an X equal to the baseline
	    /// end's X at one decimal and a Y below the baseline end's Y; the method returns the
	    /// greatest such Y, or -1 if none. Example: with the baseline end at (1.5, 4.9) and wire
	    /// ends at (1.5, 2.1) and (1.5, 3.1), it returns 3.1.
	    /// </summary>
	    private float FindConnectionWireEndYForFirstRun(PointF baseLineWireEnd) {
		    float resY = -1;
		    foreach(TControlWire wire in System.ControlWires) {
		        //First test whether the control wire's end is to be used as the connect wire.
		        float wireX = wire.wireEnd.X;
		        if(wireX.ToString("0.0") == baseLineWireEnd.X.ToString("0.0") && wire.wireEnd.Y < baseLineWireEnd.Y && wire.wireEnd.Y > resY) {
		            resY = wire.wireEnd.Y;
		        }
		        //Then the control wire's start.
		        float wireSx = wire.wireStart.X;
		        if(wireSx.ToString("0.0") == baseLineWireEnd.X.ToString("0.0") && wire.wireStart.Y < baseLineWireEnd.Y && wire.wireStart.Y > resY) {
					resY = wire.wireStart.Y;
				}
		    }

		    return resY;
	    }

		/// <summary>
		/// Checks rows currRow+1, currRow+2 and so on up to maxY, and returns the first occupied
		/// one or -1. Example: currRow 3 and maxY 5 check rows 4 and 5; currRow 5 checks nothing
		/// and gives -1.
		/// </summary>
		private float getNextRowWithIU(float currRow, float maxY) {
			float nextRow = -1;
			for(float i = currRow + 1; i < maxY + 1 ; i++ ) {
				bool indoorInRow = IUOnRow(i);
				if(indoorInRow) {
					nextRow = i;
					break;
				}
			}
			return nextRow;
		}

		/// <summary>
		/// Returns null unless the system has an outdoor unit and at least one warning applies.
		/// Otherwise it returns a header, numbered warning lines and a continue prompt.
		/// </summary>
		public override string probableAutorouteProblems() {
			string retVal = null;
				//No work to do
			if(System.OutdoorUnits.Count>0) {
				var backPipeConflicts = new StringBuilder();
				backPipeConflicts.Append(sa.txt.AutoPipeWarning_Warning);
				backPipeConflicts.Append("\n\n");
				int topMostCounter = 0;
				int aboveRowCounter = 0;
				int sameRowCounter = 0;
				int belowRowCounter = 0;
				int bottomMostCounter = 0;
				int belowLastRowCounter = 0;

                // Every row comparison below is against the first outdoor unit's Y.
                float outdoorY = ((TOutdoor)System.OutdoorUnits[0]).YPos;
				foreach(object obj in System.DrawingObjects) {
					if(obj is TIndoor) {
						var indoor = (TIndoor)obj;
						if(indoor.YPos == 0) {
							topMostCounter++;
						}
						if(indoor.YPos < outdoorY) {
							aboveRowCounter++;
						}
						if(indoor.YPos == outdoorY - 1) {
							belowRowCounter++;
						}
						if(indoor.YPos == outdoorY) {
							sameRowCounter++;
						}
						if(indoor.YPos == outdoorY + 1) {
							bottomMostCounter++;
						}
						if(indoor.YPos > outdoorY) {
							belowLastRowCounter++;
						}
					}
				}
				// Numbered lines are added only for three-pipe systems: one when an indoor unit
				// sits in row 0, one when an indoor unit sits one row past the outdoor row.
				int templistsize = 0;
			    if(topMostCounter>0 && this.System.threePipe)
			    {
			        backPipeConflicts.Append(++templistsize + ". " + sa.txt.AutoPipeWarning_Topmost + "\n");
			    }
			    if(bottomMostCounter>0 && this.System.threePipe) {
			        backPipeConflicts.Append(++templistsize + ". " + sa.txt.AutoPipeWarning_NoGap + "\n");
			    }
				backPipeConflicts.Append("\n\n");
				backPipeConflicts.Append("              "+sa.txt.AutoPipeWarning_Continue);
				// The header and prompt are built either way, but they are returned only when at
				// least one numbered line was added.
				if(templistsize>0) {
				    retVal = backPipeConflicts.ToString();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Returns null unless the system has an outdoor unit and the spread condition below holds.
		/// All positions are measured against the first outdoor unit.
		/// </summary>
		public override string probableAutowiringProblems() {
			string retVal = null;
			//No work to do
			if(System.OutdoorUnits.Count>0) {
				var backWireConflicts = new StringBuilder();
				backWireConflicts.Append(sa.txt.AutoWireWarning_Warning);
				backWireConflicts.Append("\n\n");
				int aboveRowCounter = 0;
				int sameRowCounter = 0;
				int leftColumnCounter = 0;
				int belowRowCounter = 0;
				float outdoorY = ((TOutdoor)System.OutdoorUnits[0]).YPos;
				float outdoorX = ((TOutdoor)System.OutdoorUnits[0]).XPos;
				foreach(object obj in System.DrawingObjects) {
					if(obj is TIndoor) {
						var indoor = (TIndoor)obj;
						if(indoor.YPos < outdoorY) {
							aboveRowCounter++;
						}
						if(indoor.YPos == outdoorY) {
							sameRowCounter++;
						}
						if(indoor.XPos < outdoorX) {
							leftColumnCounter++;
						}
						if(indoor.YPos > outdoorY) {
							belowRowCounter++;
						}
					}
				}
				int templistsize = 0;
				// The four counts are independent. One unit above, one on and one below the
				// outdoor row, plus any unit left of the outdoor X, together trigger the single
				// warning.
				if(belowRowCounter>0 && aboveRowCounter>0 && sameRowCounter>0 && leftColumnCounter>0) {
					backWireConflicts.Append(++templistsize + ". " + sa.txt.AutoWireWarning_AboveBelowOnsame + "\n");
				}
				backWireConflicts.Append("\n\n");
				backWireConflicts.Append("              "+sa.txt.AutoWireWarning_Continue);
				if(templistsize>0) {
					retVal = backWireConflicts.ToString();
				}
			}
			return retVal;
		}

		/// <summary>
		/// Always records a snapshot when something is drawn.
		/// </summary>
		public override void DoAutomaticPiping(bool threePipeSystem) {
			DoAutomaticPiping(threePipeSystem,true );
		}

		/// <summary>
		/// Rebuilds System.PipeLines from scratch as a vertical trunk at the leftmost column, with
		/// one horizontal run per occupied row and a drop to each indoor unit. It also joins the
		/// outdoor stubs to the trunk with a horizontal header. The three-pipe branch uses the same
		/// layout shifted up by 0.2 and places a solenoid on every drop. System.threePipe is set to
		/// match only when something was drawn.
		/// </summary>
		public override void DoAutomaticPiping(bool threePipeSystem, bool takeSnapshot) {
			bool indoorsFoundInSystem = System.DrawingObjects.OfType<TIndoor>().Any();
			bool outDoorsFoundInSystem = System.OutdoorUnits.Count>0;
			bool portionsDrawn = false;
			if(!threePipeSystem) {
		        System.PipeLines.Clear();
		        float lastOutdoorX = 0;
		        float lastIndoorY = 0;
		        float lastPipeXPos = 0;
		        //Find the outdoor units
		        if(System.OutdoorUnits.Count>0) {
		            // lastPipeXPos is set to the first outdoor unit's Y. After the loop,
		            // lastOutdoorX holds the largest outdoor X and lastIndoorY holds the smallest
		            // outdoor X minus 0.5.
		            lastPipeXPos = ((TOutdoor)System.OutdoorUnits[0]).YPos;
		            float minOutdoorX = -1;
		            float maxOutdoorX = 10000;
		            for(int i = 0;i<System.OutdoorUnits.Count;i++) {
		                TOutdoor outdoor = (TOutdoor)System.OutdoorUnits[i];
		                if(outdoor.XPos < maxOutdoorX) {
		                    maxOutdoorX = outdoor.XPos;
		                }
		                if(outdoor.XPos > minOutdoorX) {
		                    minOutdoorX = outdoor.XPos;
		                }
		                TPipeLine newLine = new TPipeLine();
		                newLine.PipeStart.X = outdoor.XPos;
		                newLine.PipeStart.Y = outdoor.YPos + 0.6f;
		                newLine.PipeEnd.Y = outdoor.YPos + 0.9f;
		                newLine.PipeEnd.X = outdoor.XPos;
		                System.PipeLines.Add(newLine);
		            }
		            lastOutdoorX = minOutdoorX;
		            lastIndoorY = maxOutdoorX  - 0.5f;
		            portionsDrawn = true;
		        }
		        //Find the lastDrawing object.
		        float lastX = -1;
		        float lastY = -1;
		        float minX = 100000;
		        float minY = 100000;
		        for(int i = 0;i<System.DrawingObjects.Count;i++) {
		            if(System.DrawingObjects[i] is TIndoor) {
		                TIndoor indoor = (TIndoor)System.DrawingObjects[i];
		                if(indoor.XPos > lastX) {
		                    lastX = indoor.XPos;
		                }
		                if(indoor.XPos < minX) {
		                    minX = indoor.XPos;
		                }
		                if(indoor.YPos > lastY) {
		                    lastY = indoor.YPos;
		                }
		                if(indoor.YPos < minY) {
		                    minY = indoor.YPos;
		                }
		            }
		        }
		        //Draw the base line
		        if(indoorsFoundInSystem && System.OutdoorUnits.Count > 0) {
		            TPipeLine baselinePipeWork = new TPipeLine();
		            if(lastIndoorY < minX) {
		                minX = lastIndoorY;
		            }
		            baselinePipeWork.PipeStart.X = minX;
		            baselinePipeWork.PipeEnd.X = minX;
		            if(lastPipeXPos >= minY && lastPipeXPos < lastY) {
		                baselinePipeWork.PipeStart.Y = minY + 0.1f;
		                baselinePipeWork.PipeEnd.Y = lastY + 0.1f;
		            } else if(lastPipeXPos > minY) {
		                baselinePipeWork.PipeStart.Y = lastPipeXPos + 0.9f;
		                baselinePipeWork.PipeEnd.Y = minY + 0.1f;
		            } else if(lastPipeXPos <= minY) {
		                baselinePipeWork.PipeStart.Y = lastPipeXPos + 0.9f;
		                baselinePipeWork.PipeEnd.Y = lastY + 0.1f;
		            }
		            System.PipeLines.Add(baselinePipeWork);
		            portionsDrawn = true;
		        }
		        //Now run through each row, adding the pipe work
		        for(float i = 0;i < lastY + 1;i++) {
		            bool indoorInRow = IUOnRow(i);
		            if(indoorInRow) {
		                float finalCol = GetMaxIUforRow(i);
		                TPipeLine rowPipeWork = new TPipeLine();
						rowPipeWork.PipeStart.X = minX;
						rowPipeWork.PipeStart.Y = i + 0.1f;
						rowPipeWork.PipeEnd.X = finalCol + 0.5f;
		                rowPipeWork.PipeEnd.Y = i + 0.1f;
		                System.PipeLines.Add(rowPipeWork);
		                portionsDrawn = true;
		            }
		        }
		        //Second pass to add the indoor pipes
		        for(int i = 0;i<System.DrawingObjects.Count;i++) {
		            if(System.DrawingObjects[i] is TIndoor) {
		                TIndoor indoor = (TIndoor)System.DrawingObjects[i];
		                TPipeLine indoorPipeWork = new TPipeLine();
		                indoorPipeWork.PipeStart.X = indoor.XPos + 0.5f;
						indoorPipeWork.PipeStart.Y = indoor.YPos + 0.5f;
		                indoorPipeWork.PipeEnd.Y = indoor.YPos + 0.1f;
		                indoorPipeWork.PipeEnd.X = indoor.XPos + 0.5f;
		                System.PipeLines.Add(indoorPipeWork);
		                portionsDrawn = true;
		            }
		        }
                //Final pass to add the outdoor pipes
		        if(indoorsFoundInSystem) {
		            if(outDoorsFoundInSystem) {
		                TPipeLine outdoorWires = new TPipeLine();
		                outdoorWires.PipeStart.X = lastOutdoorX;
		                outdoorWires.PipeStart.Y = lastPipeXPos + 0.9f;
		                outdoorWires.PipeEnd.X = minX;
		                outdoorWires.PipeEnd.Y = lastPipeXPos + 0.9f;
		                System.PipeLines.Add(outdoorWires);
		                portionsDrawn = true;
		            }
		        }
		        // refreshBranches runs before the snapshot so the snapshot holds the refreshed
		        // branches.
		        if(portionsDrawn) {
			        refreshBranches();
			        System.threePipe = false;
					if(takeSnapshot) {
						CreateSnapshot(sa.translateString(KeyValue.autoPipeWorkSnapShot));
					}
				}
			} else { //Three pipe
				//First of all remove any solenoids
		        var delSoListArray = new ArrayList();
		        for (int z = 0; z < System.DrawingObjects.Count; z++)
		        {
		            if (System.DrawingObjects[z] is TSolenoid)
		            {
		                delSoListArray.Add(System.DrawingObjects[z]);
		            }
		        }
		        for (int z = 0; z < delSoListArray.Count; ++z) { System.DrawingObjects.Remove((delSoListArray[z] as TSolenoid)); }

				// Same steps as the two-pipe branch, except that row runs, trunk ends at rows and
				// indoor drops sit at row-0.1 instead of row+0.1.
				System.PipeLines.Clear();
				float lastOutdoorX = 0;
				float lastIndoorY = 0;
				float lastPipeXPos = 0;
				//Find the outdoor units
				if(System.OutdoorUnits.Count>0) {
					lastPipeXPos = ((TOutdoor)System.OutdoorUnits[0]).YPos;
					float minOutdoorX = -1;
					float maxOutdoorX = 10000;
					for(int i = 0;i<System.OutdoorUnits.Count;i++) {
						TOutdoor outdoor = (TOutdoor)System.OutdoorUnits[i];
						if(outdoor.XPos < maxOutdoorX) {
							maxOutdoorX = outdoor.XPos;
						}
						if(outdoor.XPos > minOutdoorX) {
							minOutdoorX = outdoor.XPos;
						}
						TPipeLine newLine = new TPipeLine();
						newLine.PipeStart.X = outdoor.XPos;
						newLine.PipeStart.Y = outdoor.YPos + 0.6f;
						newLine.PipeEnd.Y = outdoor.YPos + 0.9f;
						newLine.PipeEnd.X = outdoor.XPos;
						System.PipeLines.Add(newLine);
					}
					lastOutdoorX = minOutdoorX;
					lastIndoorY = maxOutdoorX  - 0.5f;
					portionsDrawn = true;
				}
				//Find the lastDrawing object.
				float lastX = -1;
				float lastY = -1;
				float minX = 100000;
				float minY = 100000;
				for(int i = 0;i<System.DrawingObjects.Count;i++) {
					if(System.DrawingObjects[i] is TIndoor) {
						TIndoor indoor = (TIndoor)System.DrawingObjects[i];
						if(indoor.XPos > lastX) {
							lastX = indoor.XPos;
						}
						if(indoor.XPos < minX) {
							minX = indoor.XPos;
						}
						if(indoor.YPos > lastY) {
							lastY = indoor.YPos;
						}
						if(indoor.YPos < minY) {
							minY = indoor.YPos;
						}
					}
				}
				//Draw the base line
				if(indoorsFoundInSystem && System.OutdoorUnits.Count > 0) {
					TPipeLine baselinePipeWork = new TPipeLine();
					if(lastIndoorY < minX) {
						minX = lastIndoorY;
					}
					baselinePipeWork.PipeStart.X = minX;
					baselinePipeWork.PipeEnd.X = minX;
					// The -0.1 offsets keep the trunk ends aligned with the row runs at row-0.1.
					// The outdoor end still uses +0.9 to meet the stubs.
					if(lastPipeXPos >= minY && lastPipeXPos < lastY) {
						baselinePipeWork.PipeStart.Y = minY - 0.1f;
						baselinePipeWork.PipeEnd.Y = lastY - 0.1f;
					} else if(lastPipeXPos > minY) {
						baselinePipeWork.PipeStart.Y = lastPipeXPos + 0.9f;
						baselinePipeWork.PipeEnd.Y = minY - 0.1f;
					} else if(lastPipeXPos <= minY) {
						baselinePipeWork.PipeStart.Y = lastPipeXPos + 0.9f;
						baselinePipeWork.PipeEnd.Y = lastY - 0.1f;
					}
					System.PipeLines.Add(baselinePipeWork);
					portionsDrawn = true;
				}
				//Now run through each row, adding the pipe work

                for(float i = 0;i < lastY + 1;i++) {
		            bool indoorInRow = IUOnRow(i);
		            if(indoorInRow) {
		                float finalCol = GetMaxIUforRow(i);
						TPipeLine rowPipeWork = new TPipeLine();
						rowPipeWork.PipeStart.X = minX;
						rowPipeWork.PipeStart.Y = i - 0.1f;
						rowPipeWork.PipeEnd.X = finalCol + 0.5f;
		                rowPipeWork.PipeEnd.Y = i - 0.1f;
		                System.PipeLines.Add(rowPipeWork);
		                portionsDrawn = true;
		            }
		        }
		        //Second pass to add the indoor pipes & Solenoids
		        for (int j = 0; j < System.DrawingObjects.Count; j++)
		        {
		            if (System.DrawingObjects[j] is TIndoor)
		            {
		                TIndoor indoor = (TIndoor)System.DrawingObjects[j];
		                TPipeLine indoorPipeWork = new TPipeLine();
		                indoorPipeWork.PipeStart.X = indoor.XPos + 0.5f;
		                indoorPipeWork.PipeStart.Y = indoor.YPos + 0.5f;
		                indoorPipeWork.PipeEnd.Y = indoor.YPos - 0.1f;
		                indoorPipeWork.PipeEnd.X = indoor.XPos + 0.5f;
		                System.PipeLines.Add(indoorPipeWork);

						//Add a solenoid so the user does not have to put solenoids down
						TSolenoid sol = new TSolenoid();
						sol.XPos = indoor.XPos + 0.5f;	
						sol.YPos = indoor.YPos + 0.1f;	
						System.DrawingObjects.Add(sol);

		                portionsDrawn = true;
		            }
		        }
                //Final pass to add the outdoor pipes
		        if(indoorsFoundInSystem && outDoorsFoundInSystem) {
		            TPipeLine outdoorWires = new TPipeLine();
		            outdoorWires.PipeStart.X = lastOutdoorX;
		            outdoorWires.PipeStart.Y = lastPipeXPos + 0.9f;
		            outdoorWires.PipeEnd.X = minX;
		            outdoorWires.PipeEnd.Y = lastPipeXPos + 0.9f;
		            System.PipeLines.Add(outdoorWires);
		            portionsDrawn = true;
		        }
		        // threePipe is set true only when something was drawn; the snapshot is optional.
		        if(portionsDrawn) {
			        refreshBranches();
			        System.threePipe = true;
					if(takeSnapshot) {
						CreateSnapshot(sa.translateString(KeyValue.autoPipeWorkSnapShot));
					}
				}
			}
		}

		/// <summary>
		/// Matches rows by exact YPos equality. Bound controllers count only in Control input mode.
		/// </summary>
		private bool IUOnRow(float row) {
			for(int j = 0;j<System.DrawingObjects.Count;j++) {
				if(System.DrawingObjects[j] is TIndoor) {
					TIndoor indoor = (TIndoor)System.DrawingObjects[j];
					if(indoor.YPos == row) {
						return true;
					}
				}
			}
			if (currInputMode == InputMode.Control) {
				for (int i = 0; i < System.project.projectControllers.Count; i++) {
					TSystemController ctrl = (TSystemController)System.project.projectControllers[i];
					if (ctrl.systemRef != null && ctrl.systemRef == System) {
						if (ctrl.y == row) {
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns the largest X of an indoor unit on the row, or -1 if there is none. Bound
		/// controllers count only in Control input mode.
		/// </summary>
		private float GetMaxIUforRow(float row) {
			float maxXVal = -1;
			for(int j = 0;j<System.DrawingObjects.Count;j++) {
				if(System.DrawingObjects[j] is TIndoor) {
					TIndoor indoor = (TIndoor)System.DrawingObjects[j];
					if(indoor.YPos == row) {
						if(indoor.XPos > maxXVal) {
							maxXVal = indoor.XPos;
						}
					}
				}
			}
			if (currInputMode == InputMode.Control) {
				for (int i = 0; i < System.project.projectControllers.Count; i++) {
					TSystemController ctrl = (TSystemController)System.project.projectControllers[i];
					if (ctrl.systemRef != null && ctrl.systemRef == System) {
						if (ctrl.y == row) {
							if (ctrl.x > maxXVal) {
								maxXVal = ctrl.x;
							}
						}
					}
				}
			}
			return maxXVal;
		}

		/// <summary>
		/// Returns the smallest X on the row, or 100000 if nothing is there. Unlike the other row
		/// helpers, it counts bound controllers in every input mode.
		/// </summary>
		private float GetMinIUforRow(float row) {
			float minXVal = 100000;
			for(int j = 0;j<System.DrawingObjects.Count;j++) {
				if(System.DrawingObjects[j] is TIndoor) {
					TIndoor indoor = (TIndoor)System.DrawingObjects[j];
					if(indoor.YPos == row) {
						if(indoor.XPos < minXVal) {
							minXVal = indoor.XPos;
						}
					}
				}
			}

			for (int i = 0; i < System.project.projectControllers.Count; i++) {
				TSystemController ctrl = (TSystemController)System.project.projectControllers[i];
				if (ctrl.systemRef != null && ctrl.systemRef == System) {
					if (ctrl.y == row) {
						if (ctrl.x < minXVal) {
							minXVal = ctrl.x;
						}
					}
				}
			}

			return minXVal;
		}

		/// <summary>
		/// Returns the first drawing object at exactly (x, y), and only then looks at outdoor
		/// units. Outdoor units are matched at XPos-0.5, half a cell left of their stored X.
		/// Returns null if nothing matches.
		/// </summary>
		private TImageObject ObjectAtXY(float x, float y) {
			for (int i = 0; i < System.DrawingObjects.Count; i++) {
				var imageObj = (TImageObject)System.DrawingObjects[i];
				if (x == imageObj.XPos && y == imageObj.YPos) {
					return imageObj;
				}
			}
			for(int i = 0;i<System.OutdoorUnits.Count;i++) {
				TOutdoor outdoor = (TOutdoor)System.OutdoorUnits[i];
				if(outdoor.XPos - 0.5f == x && outdoor.YPos == y) {
					return outdoor;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first RAP valve at exactly (x, y), or null.
		/// </summary>
		private TRapValve RAPValveAtXY(float x, float y) {
			for (int i = 0; i < System.RAPValves.Count; i++) {
				var RAPValveObj = (TRapValve)System.RAPValves[i];
				if (x == RAPValveObj.XPos && y == RAPValveObj.YPos) {
					return RAPValveObj;
				}
			}
			return null;
		}
		/// <summary>
		/// Updates the cursor and the PickPipe/PickWire preview for a mouse event. Over a drawing
		/// or pipe hotspot it tries to build a segment from the last click or wire point to the
		/// hotspot. Over a component it only changes the cursor; anywhere else it clears the
		/// previews.
		/// </summary>
		private void CheckGreenOverlay(MouseEventArgs e) {
			// Adding the scroll offsets, plus MarginBuffer on X, maps client coordinates into
			// canvas coordinates for the hotspot lookup. componentAtXY receives the raw client
			// coordinates.
			var realXY = checkForHotSpot(e.X + MarginBuffer + HorizontalScroll.Value, e.Y + VerticalScroll.Value, true);
			var imageObj = componentAtXY(e.X, e.Y);
			if (realXY != null) {
				if (realXY.AreaType == TSelectArea.Type.DrawingArea || realXY.AreaType == TSelectArea.Type.PipeEntry || realXY.AreaType == TSelectArea.Type.PipeExit) {
					DrawHighlightLine = true;
					currMousePos = e;
					if (currInputMode == InputMode.PipeWork) {
						// Clearing the preview first means a rejected candidate leaves nothing
						// drawn.
						PickPipe = null;
						_DrawingWire = false;
						_DrawingPipeWork = true;
						if (realXY.AreaType == TSelectArea.Type.DrawingArea) {
							Cursor.Current = TImages.drawing_pipework;
						}

						TSelectArea realXYMouse = checkForHotSpot(currMousePos.X + MarginBuffer + HorizontalScroll.Value, currMousePos.Y + VerticalScroll.Value, true);
						if(realXYMouse != null) {
							var potentialPipe = new TPipeLine();
							var pipeEnd = new PointF(realXYMouse.realX, realXYMouse.realY);
							potentialPipe.PipeEnd = pipeEnd;
							potentialPipe.PipeStart = LastClickPoint;
							// The candidate becomes the preview only if every test passes in turn.
							// It must be legal, must not overlap, cross or duplicate an existing
							// pipe, must have no crossing at either end, and must pass
							// checkPipeIsLegal.
							if(isNewLineLegal(potentialPipe)) {
								bool lineOverlap = false;
								for(int i = 0;i<System.PipeLines.Count;i++) {
									TPipeLine pipe = (TPipeLine)System.PipeLines[i];
									if(System.linesOverLapOrCross(pipe,potentialPipe) || System.linesAreSame(potentialPipe,pipe)) {
										lineOverlap = true;
										break;
									}
								}
								if(!lineOverlap && !checkForCross(potentialPipe.PipeStart.X,                potentialPipe.PipeStart.Y,potentialPipe) && !checkForCross(potentialPipe.PipeEnd.X,potentialPipe.PipeEnd.Y,potentialPipe)) {
									if(checkPipeIsLegal(potentialPipe)) {
										PickPipe = potentialPipe;
									}
								}
							}
						}
					} else if(currInputMode == InputMode.Control) {
						PickWire = null;
						_DrawingPipeWork = false;
						_DrawingWire = true;
						if(realXY.AreaType == TSelectArea.Type.DrawingArea) {
							Cursor.Current = TImages.drawing_wirework;
							var realXYMouse = checkForHotSpot(currMousePos.X + MarginBuffer + HorizontalScroll.Value, currMousePos.Y + VerticalScroll.Value, true);
							if(realXYMouse != null) {
								var potentialWire = new TControlWire();
								var wireEnd = new PointF(realXYMouse.realX, realXYMouse.realY);
								potentialWire.wireEnd = wireEnd;
								potentialWire.wireStart = LastWirePoint;
								if(isNewWireLegal(potentialWire)) {
									bool wireOverlap = false;
									for(int i = 0;i<System.ControlWires.Count;i++) {
										TControlWire wire = (TControlWire)System.ControlWires[i];
										if(System.wiresOverLapOrCross(wire,potentialWire)) {
											wireOverlap = true;
											break;
										}
										if(System.wiresAreSame(potentialWire,wire)) {
											wireOverlap = true;
											break;
										}
									}
									if(!wireOverlap && !checkForCross(potentialWire.wireStart.X,                potentialWire.wireStart.Y,potentialWire) && !checkForCross(potentialWire.wireEnd.X,potentialWire.wireEnd.Y,potentialWire)) {
										if(checkWireIsLegal(potentialWire)) {
											PickWire = potentialWire;
										}
									}
								}
							}
						} else {
							Cursor.Current = TImages.wirework_mode;
						}
					}
				} else {
					// Other hotspot types drop both previews before the repaint below.
					PickPipe = null;
					PickWire = null;
				}
				Invalidate();
			} else if(imageObj != null) {
				// Over a component, the cursor follows its type, and any preview in the current
				// mode is cleared with a repaint. The highlight line is turned off.
				if (currInputMode == InputMode.PipeWork) {
					if (imageObj is TIndoor) {
						Cursor.Current = TImages.indoor_cursor;
					} else if (imageObj is TOutdoor) {
						Cursor.Current = TImages.outdoor_cursor;
					} else if (_DrawingPipeWork && imageObj == null) {
						Cursor.Current = TImages.pipework_mode;
					}
					if (PickPipe != null) {
						Invalidate();
						PickPipe = null;
					}
				}else if (currInputMode == InputMode.Control) {
					if (imageObj is TIndoor) {
						Cursor.Current = TImages.indoor_cursor;
					} else if (imageObj is TOutdoor) {
						Cursor.Current = TImages.outdoor_cursor;
					} else if (_DrawingWire && imageObj == null) {
						Cursor.Current = TImages.wirework_mode;
					}
					if (PickWire != null) {
						Invalidate();
						PickWire = null;
					}
				}
				DrawHighlightLine = false;
			} else {
				// Repaints only when there was a preview to remove.
				if(PickPipe != null) {
					PickPipe = null;
					Invalidate();
				}
				if(PickWire != null) {
					PickWire = null;
					Invalidate();
				}
			}
			// Stored last so later drawing uses this event's position.
			currMousePos = e;
		}
	} //end of class
	} //end of namespace
