/*
 * Handles items dropped onto the piping canvas and the model edits each kind of drop causes.
 * OnDragDrop takes an internal snapshot first and works out the grid cell under the drop point. It
 * then dispatches on the type of the dragged list item's pipingObject: headers convert a branch,
 * outdoor units are placed beside existing ones and confirmed in a details dialog, indoor drops
 * are position-checked, valves toggle flags on what a pipe feeds or are added at hot spots, and
 * controllers are attached to indoor units, wiring groups or the project. Every path, including
 * the early return and exceptions, ends in one finally block that records an undoable snapshot
 * only when a handler set takeSnapshot, and then resets drag state. Helper methods check
 * controller placement against the project's controllers, find a controller by grid cell, build
 * split-system layouts and flip valve flags on downstream objects.
 */
namespace LanriDor
{
	#region using

	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using LanriDor;
	using LanriDor.Classes;
	using LanriDor.Classes.enums;

	#endregion

	public partial class TCanvas : Components.CanvasBase
	{
		#region DragDrop

		/// <summary>
		/// Entry point for every drop. Only TListItem payloads are acted on; anything else falls
		/// straight through to the cleanup in the finally block.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			// Set only by branches that actually changed the model. The finally block uses it so
			// that rejected or cancelled drops add no undo entry.
			bool  takeSnapshot = false;

			try
			{
				// Taken before any change so that the system-controller branch can roll the
				// project back with internalUndo when that drop is refused.
				this.System.project.createInternalSnapshot();

				TSystem system = this.System;
				// Top-left grid cell under the drop point. It is used for the occupancy test below
				// and by the outdoor and indoor placement rules.
				Point currGrid = GridTopLeftAtXY(drgevent.X, drgevent.Y, true);
				if(drgevent.Data.GetDataPresent(typeof(TListItem)))
				{
					TListItem pipingObject = (TListItem)drgevent.Data.GetData(typeof(TListItem));
					// A header is not checked with checkForObjectsOnDrop. It only turns an
					// existing branch under the pointer into a header.
					if( (pipingObject.pipingObject) is THeader)
					{
						// Subtracts MOUSE_PROPPER_DRAG_PIXELS from both coordinates, the same
						// amount GenerateOnDoubleClick adds to its synthetic click, before
						// converting to fractional grid coordinates.
						PointF p = GridPointAtXY(drgevent.X - MOUSE_PROPPER_DRAG_PIXELS, drgevent.Y - MOUSE_PROPPER_DRAG_PIXELS, true);
                       
						TBranchImageLocation newBranch = branchAtXY2((float)p.X, (float)p.Y);
                        // Only indoor-side branches are converted. A null result or an outdoor
                        // branch leaves the drawing unchanged.
                        if ((newBranch != null) && !newBranch.outdoor)
                        {
                            ConvertToHeader(newBranch);
                        }
					}
					else if (checkForObjectsOnDrop( currGrid.X, currGrid.Y, (TImageObject) pipingObject.pipingObject ) == false ) 
					{
                        // A schedule-timer system controller dropped onto a component is rewritten
                        // as a TControllerListItem with the SCHD_TMR id. The later type checks
                        // then route it through the controller-to-indoor path instead of the
                        // system-controller path.
                        if ((pipingObject.pipingObject) is TSystemController && ((TSystemController)pipingObject.pipingObject).SCtype == TSystemController.CTypeScheduleTimer)
                        {
                            Point k = PointToClient(new Point(drgevent.X, drgevent.Y));
                            TImageObject imageObject = componentAtXY(k.X, k.Y);
                            if (imageObject != null)
                            {
                                TControllerListItem controller = new TControllerListItem(TControllerListItem.SCHD_TMR, "ST");
                                controller.objectImage = TImages.mnu_controller_clock;
                                // Replaces the local item only. The drag payload itself is
                                // untouched.
                                pipingObject = new TListItem("ST", controller, 0);
                            }
                        }

                        // Outdoor units are placed on one row next to the existing ones. The drop
                        // is confirmed through the details dialog, and this branch returns early.
                        if ((pipingObject.pipingObject) is TOutdoor)
						{
							bool	DropOK = false;
							int		MaxUnits = 0;

							// The first outdoor unit can go anywhere, so the limit and adjacency
							// checks are skipped.
							if( system.OutdoorUnits.Count == 0 ) 
							{
								DropOK = true;
							}
							else
							{
								// The limit comes from the division of the first outdoor unit's
								// model. For example, with a limit of 3, two existing units give 2
								// < 3 and the drop is allowed; with three units the dialog is
								// shown with "3".
								MaxUnits = sa.TALVATOData.getMaxOutdoorForDivision(sa.TALVATOData.getOutdoorDivisionIDFromModel(((TOutdoor)system.OutdoorUnits[0]).Model));
								DropOK = (system.OutdoorUnits.Count < MaxUnits);
								if (!DropOK)
								{
									sa.translator.translateDialog(59,5,MessageBoxButtons.OK, MessageBoxIcon.Hand, MaxUnits.ToString());
								}
							}
                            
							if( (DropOK == true) && (this.System.OutdoorUnits.Count != 0) )
							{
								// Scans all existing outdoor units for the smallest and largest
								// XPos, so the new unit can be checked against both ends of the
								// row.
								float XMin = ((TOutdoor)((TOutdoor)this.System.OutdoorUnits[0])).XPos;
								float XMax= XMin;
								for( int i = 1; i < this.System.OutdoorUnits.Count; i++)
								{
									TOutdoor tempOut = (TOutdoor)this.System.OutdoorUnits[i];
									if (tempOut.XPos < XMin)
										XMin = tempOut.XPos;
									if (tempOut.XPos > XMax)
										XMax = tempOut.XPos;
								}

								// The new unit must be on the same row as the first outdoor unit.
								// Any other row shows the placement dialog.
								float y = ((TOutdoor)((TOutdoor)this.System.OutdoorUnits[0])).YPos;
								Point selectedPoint = GridTopLeftAtXY(drgevent.X, drgevent.Y, true);
								if (selectedPoint.Y == y)
								{
									// Outdoor XPos values are cell X + 0.5 (see below), so XMax +
									// 0.5 is the cell right of the rightmost unit and XMin - 1.5
									// the cell left of the leftmost. Example: units at 3.5 and 4.5
									// accept cells 5, 2, 4 and 3; cells 4 and 3 then fail the
									// duplicate-position loop further down.
									if ((XMax + 0.5 != selectedPoint.X) && (XMin - 1.5 != selectedPoint.X) && (XMin + 0.5 != selectedPoint.X) && (XMax - 1.5 != selectedPoint.X))
									{
										sa.translator.translateDialog(268, 269, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										DropOK = false;
									}
								}
								else
								{
									sa.translator.translateDialog(268, 269, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
									DropOK = false;
								}
							}

							if( DropOK )
							{
								Point currGrid1 = GridTopLeftAtXY(drgevent.X, drgevent.Y, true);

								TOutdoor outdoor = new TOutdoor();
								// Outdoor units are stored half a cell to the right of the cell's
								// X. Other checks in this file (Floor on XPos, the +0.5 adjacency
								// offsets) depend on that.
								outdoor.XPos = currGrid1.X + 0.5f;
								outdoor.YPos = currGrid1.Y;

								bool	DropGood = true;
								// Rejects the drop if an indoor unit sits in the same cell.
								for( int i = 0; i < system.DrawingObjects.Count; i++)
								{
									if( system.DrawingObjects[i] is TIndoor )
									{
										TIndoor	tempIndoor = (TIndoor)system.DrawingObjects[i];
										if( tempIndoor.XPos == currGrid1.X )
										{
											if( tempIndoor.YPos == currGrid1.Y )				//if there is an indoor, dont allow the drop
											{
												DropGood = false;
												break;
											}
										}
									}
								}
								// Rejects the drop if an outdoor unit already has exactly the new
								// position.
								for( int i = 0; i < system.OutdoorUnits.Count;i++)
								{
									if( system.OutdoorUnits[i] is TOutdoor )
									{
										TOutdoor tempOut = (TOutdoor)system.OutdoorUnits[i];
										if( (tempOut.XPos == outdoor.XPos) &&
											(tempOut.YPos == outdoor.YPos) )
										{
											DropGood = false;
											break;
										}
									}
								}
								if( DropGood == true )
								{
									// Added before the dialog opens, because the dialog is given
									// index Count - 1 to edit this very unit. Cancelling removes
									// it again.
									system.OutdoorUnits.Add(outdoor );
								
									TfrmOutdoorDetails frmOutdoorDetails = new TfrmOutdoorDetails(this.System, sa, system.OutdoorUnits.Count - 1, true);
									try
									{
										if (frmOutdoorDetails.ShowDialog() == DialogResult.OK)
										{
											// For PAC systems, the split-system layout is built
											// around the new outdoor unit and then wired
											// automatically, before the snapshot is requested.
											if (this.System.isPAC(sa.TALVATOData))
											{
												BuildSplitSystemWrapper(outdoor);
												DoAutomaticWiring();
											}
											takeSnapshot = true;
										}
										else
											system.OutdoorUnits.Remove(outdoor);
									}
									finally
									{
										// Runs even if the dialog throws, so branches are rebuilt
										// and the form is disposed in every case.
										refreshBranches();
										frmOutdoorDetails.Dispose();
									}
								}
							}
						
							// Redraws and returns. The outer finally block still runs, taking the
							// snapshot if the dialog was accepted.
							PreDraw();
							return;
						}
						else if ((pipingObject.pipingObject) is TTextItem)
						{
							// Adds the scroll offsets and removes MarginBuffer, then divides by
							// grid spacing and zoom, so the text item is stored in grid units
							// independent of zoom and scroll.
							Point currGridXY = PointToClient(new Point(drgevent.X+HorizontalScroll.Value-MarginBuffer,drgevent.Y+VerticalScroll.Value-MarginBuffer));
							TTextItem newText = new TTextItem();
							newText.X = currGridXY.X/GRID_SPACE_X/Zoom.Zoom;
							newText.Y = currGridXY.Y/GRID_SPACE_Y/Zoom.Zoom;
							newText.text = string.Empty;

							// The item is added with empty text. The inline editor is then placed
							// over it, converting grid units back to pixels with grid spacing
							// times zoom minus scroll, and the text is typed there. This branch
							// sets no snapshot.
							this.System.textItems.Add(newText);

							textInput.PipingObject = newText;
							textInput.ActiveSystem = this.System;
							textInput.Left = ((Convert.ToInt32((newText.X * (GridSpaceX * Zoom.Zoom)))) - HorizontalScroll.Value) ;
							textInput.Top = ((Convert.ToInt32((newText.Y * (GridSpaceY * Zoom.Zoom)))) - VerticalScroll.Value);
							textInput.tbText.Text = newText.text;
							textInput.Show();
							textInput.Focus();
						}

					
						// Starts a new if chain. Outdoor drops have already returned, and a text
						// item matches none of the following types.
						if( (pipingObject.pipingObject) is TIndoor)	
						{
							//get the current grid x and y and find out if you can really drop the object
							PointF currGrid1 = GridTopLeftAtXY(drgevent.X, drgevent.Y,true);
							bool DropGood = true;
							
							//pipe at the drop XY and DropGood = false;
							for( int i = 0; i < this.System.PipeLines.Count; i++)
							{
								TPipeLine tempPipe = (TPipeLine)this.System.PipeLines[i];
								// Matches a vertical pipe in the cell's centre column (X + 0.5)
								// whose ends are both away from the cell's centre row. Such a pipe
								// may run through the cell.
								if ((tempPipe.PipeStart.X == currGrid1.X + 0.5 ) && (tempPipe.PipeEnd.X == currGrid1.X + 0.5 ) && (((currGrid1.Y + 0.5) != tempPipe.PipeStart.Y) && ((currGrid1.Y + 0.5) != tempPipe.PipeEnd.Y)))
								{
									// Orders the two ends so the range test works whichever way
									// the pipe was drawn.
									float yStart;
									float yEnd;
									if (tempPipe.PipeStart.Y < tempPipe.PipeEnd.Y)
									{
										yStart = tempPipe.PipeStart.Y;
										yEnd = tempPipe.PipeEnd.Y;
									}
									else
									{
										yEnd = tempPipe.PipeStart.Y;
										yStart = tempPipe.PipeEnd.Y;
									}
 
									// Example: for cell (4, 2) the centre is (4.5, 2.5). A pipe
									// from (4.5, 1.5) to (4.5, 6.5) contains 2.5, so the drop is
									// refused.
									if ((currGrid1.Y + 0.5) >= yStart && (currGrid1.Y + 0.5) <= yEnd)
									{
										DropGood = false;
										break;
									}
								}
							}

                            // In a split system, the indoor unit's group must be compatible with
                            // split systems.
                            if (DropGood && this.System.splitSystem && !sa.TALVATOData.isGroupCompatibleWithSplit(pipingObject.UnitType))
							{
								DropGood = false;
							}

							if (DropGood == true)
							{
								for( int i = 0; i < this.System.DrawingObjects.Count; i++)
								{
											
									if( this.System.DrawingObjects[i] is TIndoor)
									{
										TIndoor tempIndoor = (TIndoor)this.System.DrawingObjects[i];
										if( tempIndoor.XPos == currGrid1.X )
										{
											if( tempIndoor.YPos == currGrid1.Y )				//if there is an indoor, dont allow the drop
											{
												DropGood = false;
												break;
											}
										}
									}
								}
							}
							if( DropGood == true)
							{
								for( int i = 0; i < this.System.OutdoorUnits.Count; i++)
								{
									TOutdoor myOut = (TOutdoor)this.System.OutdoorUnits[i];
										
									// Outdoor XPos carries a +0.5 offset, so Floor recovers its
									// cell for the comparison.
									if( (Math.Floor(myOut.XPos) == currGrid1.X) && (myOut.YPos == currGrid1.Y) )		//if there is an outdoor on this square, dont allow the drop
									{
										DropGood = false;
										break;
									}
								}
							}
						}
						else if( (pipingObject.pipingObject) is TRapValve)
						{
							// A RAP valve is not drawn itself. It toggles RAP_Valve on indoor
							// units fed by the pipe under the pointer, and no snapshot is taken.
							Point currGridXY = PointToClient(new Point(drgevent.X, drgevent.Y));
							//check for Pipe At XY returns the correct pipe
							TPipe tempPipe = CheckForPipeAtXY2(currGridXY.X-MarginBuffer, currGridXY.Y-MarginBuffer);
							if (tempPipe != null )
							{
								SetDownStreamFlags(tempPipe, new TRapValve());							 
							}
						}
						else if( (pipingObject.pipingObject) is TBallValve)
						{
							Point currGridXY = PointToClient(new Point(drgevent.X, drgevent.Y));
							//check for Pipe At XY returns the correct pipe
							TPipe tempPipe = CheckForPipeAtXY2(currGridXY.X - MarginBuffer, currGridXY.Y - MarginBuffer);
							// Ball valves are placed at the hot spot under the pointer, using its
							// realX and realY, and stored in BallValves.
							TSelectArea selArea = checkForHotSpot(currGridXY.X + MarginBuffer + HorizontalScroll.Value, currGridXY.Y + VerticalScroll.Value, false);
							if (selArea != null)
							{
								TBallValve valve = new TBallValve();
								valve.XPos = selArea.realX;
								valve.YPos = selArea.realY;
								// The valve is kept only when CheckBallValveDropValid accepts its
								// position.
								bool add = CheckBallValveDropValid(valve);
								if (add == true)
								{
									this.System.BallValves.Add(valve);
									takeSnapshot = true;
								}
							}
						}
						else if( (pipingObject.pipingObject) is TSolenoid)
						{
							Point currGridXY = PointToClient(new Point(drgevent.X, drgevent.Y));
							// Solenoids are allowed only in three-pipe systems. Other systems show
							// a message.
							if( System.threePipe )
							{
								// First tries a hot spot. If there is none, it falls back to a
								// header pipe under the pointer.
								TSelectArea selArea = checkForHotSpot(currGridXY.X + MarginBuffer + HorizontalScroll.Value, currGridXY.Y + VerticalScroll.Value, false);

								if( selArea != null )
								{
									TSolenoid Valve = new TSolenoid();
									Valve.XPos = selArea.realX;
									Valve.YPos = selArea.realY;
									bool add = CheckSoleNoidDropValid(Valve);
									if (add == true)
									{
										this.System.DrawingObjects.Add(Valve);
										takeSnapshot = true;
									}
								}
								 else if (System.threePipe && headerVisiblePipeAtXY((float)(currGridXY.X - MarginBuffer + HorizontalScroll.Value)/(GRID_SPACE_X*Zoom.Zoom), (float)(currGridXY.Y - MarginBuffer + VerticalScroll.Value)/(GRID_SPACE_Y*Zoom.Zoom)))
								{
									// Fallback: the valve is placed on the last line of the pipe
									// found, next to whichever end lies on a half-cell Y.
									TPipe x = CheckForPipeAtXY2(currGridXY.X - MarginBuffer + HorizontalScroll.Value, currGridXY.Y - MarginBuffer + VerticalScroll.Value);
									if (x != null)
									{
										TPipeLine tempPipeLine = x.PipeLines[x.PipeLines.Count - 1] as TPipeLine;
										TSolenoid expansionValve = new TSolenoid();
										bool draw = false;
										// If the start is at a half-cell Y, the valve goes a
										// quarter cell above it when the pipe runs upward, or at
										// .9 when it runs downward. Example: start Y 3.5 with end
										// 1.5 gives Y 3.25; with end 6.5 it gives 3.9.
										if (tempPipeLine.PipeStart.Y - (float)Math.Truncate((double)(tempPipeLine.PipeStart.Y)) == 0.5)
										{
											if (tempPipeLine.PipeEnd.Y < tempPipeLine.PipeStart.Y)
											{
												draw = true;
												expansionValve.XPos = tempPipeLine.PipeStart.X;
												expansionValve.YPos = Convert.ToSingle(Math.Truncate((double)(tempPipeLine.PipeStart.Y)) + .25);
											}
											else if(tempPipeLine.PipeEnd.Y > tempPipeLine.PipeStart.Y)
											{
												draw = true;
												expansionValve.XPos = tempPipeLine.PipeStart.X;
												expansionValve.YPos = Convert.ToSingle(Math.Truncate((double)(tempPipeLine.PipeStart.Y)) + .9f);
											}
										}
										// Same rule for the end point. When both ends are at
										// half-cell Y values, the end's position overwrites the
										// start's.
										if (tempPipeLine.PipeEnd.Y - (float)Math.Truncate((double)(tempPipeLine.PipeEnd.Y)) == 0.5)
										{
											if (tempPipeLine.PipeStart.Y < tempPipeLine.PipeEnd.Y)
											{
												draw = true;
												expansionValve.XPos = tempPipeLine.PipeEnd.X;
												expansionValve.YPos = Convert.ToSingle(Math.Truncate((double)(tempPipeLine.PipeEnd.Y)) + .25);
											}
											else if (tempPipeLine.PipeStart.Y > tempPipeLine.PipeEnd.Y)
											{
												draw = true;
												expansionValve.XPos = tempPipeLine.PipeEnd.X;
												expansionValve.YPos = Convert.ToSingle(Math.Truncate((double)(tempPipeLine.PipeEnd.Y)) + .9f);
											}
										}
										if (draw == true)
										{
											// The computed position must still pass
											// CheckSoleNoidDropValid before the valve is added.
											draw = CheckSoleNoidDropValid(expansionValve);
											if (draw == true)
											{
												this.System.DrawingObjects.Add(expansionValve);
												takeSnapshot = true;
											}
										}
									}
								}
							}
							else
								sa.translator.translateDialog(179, 180, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						else if ((pipingObject.pipingObject) is TControllerListItem)
						{
							TControllerListItem cci = (TControllerListItem)drgevent.Data.GetData(typeof(TControllerListItem));
							// The controller's id decides which rule applies below.
							int controllerID = ((TControllerListItem)pipingObject.pipingObject).cID;
							Point p = PointToClient(new Point(drgevent.X , drgevent.Y));
							// With several indoor units selected, the drop forms a new wiring
							// group with the unit under the pointer as master.
							if (MultiSelectionList.Count > 1)
							{
                                /*  EX_INTF_ADT Remote Controller cannot Create Master Slave relationship */
								if (MultiSelectionList.Count > System.MAX_IDU_IN_GROUP)
								{
									// Shows the group size limit when the selection has more than
									// MAX_IDU_IN_GROUP units.
									sa.translator.translateDialog(266,5,MessageBoxButtons.OK, MessageBoxIcon.Exclamation, System.MAX_IDU_IN_GROUP.ToString());
								}
								else
								{
									TImageObject imageObject = componentAtXY(p.X, p.Y);
									// The target must be an indoor unit. The listed controller ids
									// cannot start a group.
									if ((imageObject != null) && (imageObject is TIndoor) && 
										(controllerID != TControllerListItem.LCDR) && 
										(controllerID != TControllerListItem.T10) && 
										(controllerID != TControllerListItem.SCHD_TMR) && 
										(controllerID != TControllerListItem.CENTRALLCDR) &&
                                        (controllerID != TControllerListItem.EX_INTF_ADT))
									{
										/* Cannot create Master Slave relationship when more than one Controller are selected */
										int cntMainControllers = System.CountControllersInSelection(MultiSelectionList);

                                        // Refused with a message when the selection already holds
                                        // two or more main controllers.
                                        if (cntMainControllers < 2)
                                        {
											/* Create new WiringGroup
											 * Assign all IDU's with new group and controller
											 * Cleanup wiring group and masterIndoor if needed
											 */
											TWiringGroup wiringGroup = new TWiringGroup();
											// Ids follow the group count. For example, with 3
											// existing groups the new one gets id 4.
											wiringGroup.groupID = System.WiringGroups.Count + 1;
											wiringGroup.masterIndoor = (TIndoor) imageObject;
											// Each selected unit is moved into the new group and
											// stripped of master status in any existing group. The
											// new group is added only after this loop, so its own
											// master is not cleared.
											for (int i = 0; i < MultiSelectionList.Count; i++)
											{
												TMultiSelectionObject selObj = (TMultiSelectionObject)MultiSelectionList[i];
												TIndoor indoorObject = selObj.indoorObject;
												indoorObject.group = wiringGroup;
												for (int j = 0; j < System.WiringGroups.Count; j++)
												{
													TWiringGroup wiring = (TWiringGroup)System.WiringGroups[j];
													if (wiring.masterIndoor == indoorObject)
														wiring.masterIndoor = null;
												}
											}
											((TIndoor)imageObject).mainController = controllerID;
											takeSnapshot = true;
											
											System.WiringGroups.Add(wiringGroup);
										}
										else
										{
											MessageBox.Show(sa.translator.getString(238), "Remote Control", MessageBoxButtons.OK, MessageBoxIcon.Hand);
										}
									}
								}
							}
							else
							{
								// Single target: the controller or option applies only to the
								// indoor unit directly under the pointer.
								TImageObject imageObject = componentAtXY(p.X, p.Y);
								if ((imageObject != null) && (imageObject is TIndoor))
								{
									TIndoor indoorObject = (TIndoor)imageObject;
									// Ordinary remote controllers. The excluded ids are handled as
									// toggles or by the adaptor helper below.
									if ((controllerID != TControllerListItem.T10) &&
										(controllerID != TControllerListItem.SCHD_TMR) &&
										(controllerID != TControllerListItem.CENTRALLCDR) &&
                                        (controllerID != TControllerListItem.EX_INTF_ADT))
									{
										if (indoorObject.group != null)
										{
											/* Check to see if Wiring Group has another main controller designated 
											 * If not, assign choosen controller to IndoorUnit, else ask user.
											 */
											if (indoorObject.mainController == 0)
											{
                                                //Check maximum 2 Controllers only
                                                int cntControllers = System.CountControllersInGroup(indoorObject.group);
                                                // A group may hold at most two controllers. A third
                                                // is refused with a message.
                                                if (cntControllers < 2)
                                                {
                                                    indoorObject.mainController = controllerID;
                                                    takeSnapshot = true;
                                                }
                                                else
                                                {
													MessageBox.Show(sa.translator.getString(238), "Remote Control", MessageBoxButtons.OK, MessageBoxIcon.Hand);
												}
											}
											else
											{
												// Replacing a unit's existing main controller needs
												// the user's confirmation.
												DialogResult dr = sa.translator.translateDialog(270, 271, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
												if (dr == DialogResult.Yes)
												{
													indoorObject.mainController = controllerID;
													takeSnapshot = true;	
												}
											}
										}
										else
										{
											// Ungrouped units get the controller directly, plus
											// any unit-specific wireless controller setup.
											indoorObject.mainController = controllerID;
											takeSnapshot = true;
											indoorObject.SpecifyIndoorUnitSpecificWirelessControler(controllerID);
										}
 
									}
									else if (controllerID == TControllerListItem.T10)
									{
										// The T10, central-LCDR and schedule-timer options are
										// toggles, so dropping the same item again switches the
										// option off. They apply only to single units or group
										// masters.
										if (this.isSingleOrMaster(indoorObject) == true)
										{
											indoorObject.T10 = !(indoorObject.T10);
											takeSnapshot = true;
										}
										else
										{
											sa.translator.translateDialog(272, 5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										}
									}
									else if (controllerID == TControllerListItem.CENTRALLCDR)
									{
										if (this.isSingleOrMaster(indoorObject))
										{
											indoorObject.Remote_Sensor = !indoorObject.Remote_Sensor;
											takeSnapshot = true;
										}
										else
										{
											sa.translator.translateDialog(273, 5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										}
									}
									else if (controllerID == TControllerListItem.SCHD_TMR)
									{
										if (this.isSingleOrMaster(indoorObject))
										{
											indoorObject.scheduleTimer = !indoorObject.scheduleTimer;
											takeSnapshot = true;
										}
										else
										{
											sa.translator.translateDialog(641, 5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
										}
									}
                                    else if (controllerID.Equals(TControllerListItem.EX_INTF_ADT))
                                    {
                                        // The helper decides whether the toggle happened and
                                        // reports it through takeSnapshot.
                                        HandleInterfaceAdaptorDrop(indoorObject, out takeSnapshot);
                                    }
									else
									{
										indoorObject.mainController = controllerID;
										takeSnapshot = true;
									}
								}
							}
						}
						else if( (pipingObject.pipingObject) is TSystemController)
						{
							// System controllers are placed on empty canvas cells rather than
							// attached to units.
							Point p = PointToClient(new Point(drgevent.X , drgevent.Y));
							TImageObject imageObject = componentAtXY(p.X, p.Y);
							// Only acts in Edit mode. Other modes ignore the drop.
							if( currInputMode == InputMode.Edit )
							{
								// If another project controller already serves this system's SNet,
								// the drop is refused and internalUndo restores the state taken at
								// the start.
								if(AllowSystemControllerDrop()) 
								{
									// The target cell must be empty.
									if( imageObject != null )
									{
										sa.translator.translateDialog(510,5,MessageBoxButtons.OK, MessageBoxIcon.Hand);
									}
									else
									{
										Point p1 = GridTopLeftAtXY(p.X,p.Y,false);

										if( ((TSystemController)pipingObject.pipingObject).SCtype == TSystemController.CTypeCentralControl )
										{
											// Counts central controls already tied to this system.
											// A new one is added only while fewer than two exist.
											int count = 0;
											for( int i = 0; i < this.System.project.projectControllers.Count; i++)
											{
												TSystemController sc = (TSystemController)this.System.project.projectControllers[i];
												if( sc.systemRef == this.System )
												{
													if( sc.SCtype == TSystemController.CTypeCentralControl)
													{
														count++;
													}
												}
											}

											if(count < 2)
											{
												TSystemController syscont = new TSystemController(this.System.project);
												syscont.SCtype = ((TSystemController)pipingObject.pipingObject).SCtype;
												syscont.x = p1.X;
												syscont.y = p1.Y;
												syscont.ControllerID = this.System.project.getNextAvalibleControllerID();
												syscont.SCtype = TSystemController.CTypeCentralControl;
												syscont.systemRef = this.System;
												this.System.project.projectControllers.Add(syscont);
												takeSnapshot = true;
												refreshControWires();
											}
										}
										else if (((TSystemController)pipingObject.pipingObject).SCtype == TSystemController.CTypeCentralControlGroup)
										{
											TSystemController syscont = new TSystemController(this.System.project);
											syscont.SCtype = ((TSystemController)pipingObject.pipingObject).SCtype;
											syscont.x = p1.X;
											syscont.y = p1.Y;
											syscont.ControllerID = this.System.project.getNextAvalibleControllerID();
											syscont.systemRef = this.System;
											this.System.project.projectControllers.Add(syscont);
											takeSnapshot = true;
											refreshControWires();
										}
										else if (((TSystemController)pipingObject.pipingObject).SCtype == TSystemController.CTypeScheduleTimer)
										{
											// A schedule timer must land on a central control in
											// this system. It is attached as that controller's
											// schedualControl instead of being added to
											// projectControllers.
											TSystemController sc = this.controllerAtXY(p1.X, p1.Y);
											if( sc != null && sc.SCtype == TSystemController.CTypeCentralControl)
											{
												TSystemController schedCont = new TSystemController(this.System.project);
												schedCont.x = sc.x;
												schedCont.y = sc.y;
												schedCont.SCtype = TSystemController.CTypeScheduleTimer;
												sc.schedualControl = schedCont;
												takeSnapshot = true;
											}	
											else
											{
												sa.translator.translateDialog(511,5,MessageBoxButtons.OK, MessageBoxIcon.Hand);
											}
										}
                                        // Split systems are rewired after any controller placement
                                        // in this block, including refused ones.
                                        if (this.System.splitSystem)
                                        {
                                            DoAutomaticWiring();
                                        }
									}
								}
								else
								{
									sa.translator.translateDialog(522,5,MessageBoxButtons.OK, MessageBoxIcon.Hand);
									this.System.project.internalUndo();
									Invalidate();
								}
							}
						}
						else if (drgevent.Data.GetDataPresent(typeof(TIndoor)))
						{
							TIndoor cdInstrument = (TIndoor)drgevent.Data.GetData(typeof(TIndoor));   
										
							PointF point = new PointF(SelectedBox.X, SelectedBox.Y);
							float[] gridLocation = ConvertPointToGridCoordinated(point);

            
							AddComponent(gridLocation[0], gridLocation[1],(TImageObject)cdInstrument);
							takeSnapshot = true;
						}
					}
				}
			}
			finally
			{
				// One undo entry per accepted drop, labelled with a translated string.
				if( takeSnapshot == true )
					CreateSnapshot(sa.translateString(613));
                
				// The reset runs for every drop, so pipe drawing state and the multi-selection
				// never survive a drop.
				SetMaxX();
				this._DrawingPipeWork = false;
				LastPipeLine = null;
				MultiSelectionList.Clear();
				refreshBranches();	
			}
		}

        /// <summary>
        /// Builds an indoor unit at whole-cell coordinates. Math.Round rounds midpoints to even, so
        /// 2.5 gives 2 and 3.5 gives 4.
        /// </summary>
        private TIndoor CreateNewIndoorObjectAfterDrop(float xPos, float yPos, int indoorGroupID)
        {
            TIndoor indoor = new TIndoor();
            indoor.unitNumber = this.System.GetNextAvalibleIDUNumber();
            indoor.XPos = (float) Math.Round(xPos, 0);
            indoor.YPos = (float) Math.Round(yPos, 0);
            // The unit takes the first data object of its group. When the data object exists and
            // supports off-coil control, that setting is copied and the temperature starts at 12.
            indoor.IndoorDataObject = sa.TALVATOData.getFirstIndoorInGroup(indoorGroupID, 3, this.System.splitSystem);
            if (indoor.IndoorDataObject != null)
            {
                indoor.offCoilTemperatureControl = indoor.IndoorDataObject.OffCoilTemperatureControl;
                if (indoor.IndoorDataObject.OffCoilTemperatureControl)
                    indoor.offCoilTemperature = 12;
            } 
            return indoor;
        }

        /// <summary>
        /// Toggles the interface adaptor for single or master units in fsMulti systems whose data
        /// object allows one. Each failed condition shows its own message and leaves the out flag
        /// false.
        /// </summary>
        private void HandleInterfaceAdaptorDrop(TIndoor tmpIDU, out bool isAllowToTakeSnashot)
        {
            
            isAllowToTakeSnashot = false;
            if (this.isSingleOrMaster(tmpIDU))
            {
                if (this.System.fsMulti && tmpIDU.IndoorDataObject != null && tmpIDU.IndoorDataObject.CanHaveInterfaceAdapter())
                {
                    tmpIDU.InterfaceAdaptorForFSM = !tmpIDU.InterfaceAdaptorForFSM;
                    isAllowToTakeSnashot = true;
                }
                else
                {
                    sa.translator.translateDialog(799, 5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                sa.translator.translateDialog(798, 5, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
	
        /// <summary>
        /// Simulates a left double click at the centre of the grid cell under the given point.
        /// Example: with a cell width times zoom of 40 and a client X of 95, X = 2, px = 100, and
        /// the click is moved 5 pixels right.
        /// </summary>
        public void GenerateOnDoubleClick(DragEventArgs beingPlace)
		{
			//get into pipeline mode
			MouseButtons buttons= MouseButtons.Left;

			//move the mouse to the correct grid spot
			Point tempPoint = new Point(beingPlace.X + this.HorizontalScroll.Value, beingPlace.Y + this.VerticalScroll.Value);
			//convert point to a valid client point
			tempPoint = this.PointToClient(tempPoint);

			//get the x value  of the proper off set
			int X = (int) (tempPoint.X /(GRID_SPACE_X*Zoom.Zoom)); 
			// Pixel centre of the cell. The difference from the client point becomes the offset
			// applied to the unscrolled point.
			int px = (int)(X*(GRID_SPACE_X*Zoom.Zoom) + (GRID_SPACE_X*Zoom.Zoom)/2f);

			//get the y value of the proper off set
			int Y = (int) (tempPoint.Y / (GRID_SPACE_Y*Zoom.Zoom)); 
			int py = (int)(Y*(GRID_SPACE_Y*Zoom.Zoom) + (GRID_SPACE_Y*Zoom.Zoom)/2f);

			//create the new point for the equipment drop
			Point tempPoint2 = new Point(beingPlace.X, beingPlace.Y);
			tempPoint2= this.PointToClient(tempPoint2);

			//calculate the correct off set of the drop
			int OffSetX  = px - tempPoint.X;
			int OffSetY = py - tempPoint.Y;
			
			tempPoint2.X = tempPoint2.X + OffSetX;
			tempPoint2.Y = tempPoint2.Y + OffSetY;
			//finally all is right in the world (click the mouse button)
			MouseEventArgs e  = new MouseEventArgs(buttons, DOUBLE_CLICK, 
				tempPoint2.X + MOUSE_PROPPER_DRAG_PIXELS, tempPoint2.Y + MOUSE_PROPPER_DRAG_PIXELS,0);
			// Mouse-down is raised before the double-click, in the same order as a real double
			// click.
			this.OnMouseDown(e);
			this.OnMouseDoubleClick(e);
		}

	
		/// <summary>
		/// Returns false when any project controller already covers this system's SNet number.
		/// Central and MSC types match on SNetNumber, full-system-view controllers match on either
		/// of their numbers or on the first comms adaptor's SNetNumberB, and individual controllers
		/// match through any of their adaptors.
		/// </summary>
		private bool AllowSystemControllerDrop()
		{
			bool allow = true;
			if (this.System.project != null)
			{
				for( int i = 0; i < this.System.project.projectControllers.Count; i++)
				{
					TSystemController sc = (TSystemController)this.System.project.projectControllers[i];
					if( ( sc.SCtype == TSystemController.CTypeCentralControl) || (sc.SCtype == TSystemController.CTypeMSC55) || 
						(sc.SCtype == TSystemController.CTypeMSC561) || (sc.SCtype == TSystemController.CTypeMSC563) )
					{
						if( sc.SNetNumber != this.System.SNetNumber )
						{
							// A central or MSC controller on another SNet does not block the drop.
							continue;
						}
						allow = false;
						break;
					}
					else if( sc.SCtype == TSystemController.CTypeFullSystemView)
					{
						if ((sc.SNetNumber == this.System.SNetNumber) || (sc.SNetNumberB == this.System.SNetNumber))
						{
							allow = false;
							break;
						}
						else
						{
							// Only the first comms adaptor is checked for full-system-view
							// controllers.
							if (sc.commsAdaptors[0] != null)
							{
								if (sc.commsAdaptors[0].SNetNumberB == this.System.SNetNumber)
								{
									allow = false;
									break;
								}
								continue;
							}
							continue;
						}
					}
					else if (sc.SCtype == TSystemController.CTypeIndividual)
					{
						for (int j = 0; j < sc.commsAdaptors.Length; j++)
						{
							if (sc.commsAdaptors[j] != null)
							{
								if ((sc.commsAdaptors[j].SNetNumber == this.System.SNetNumber) || (sc.commsAdaptors[j].SNetNumberB == this.System.SNetNumber))
								{
									allow = false;
									// Leaves only the adaptor loop. The outer loop continues, but
									// nothing sets allow back to true, so the result stays false.
									break;
								}
							}
						}
					}
				}
			}
			return allow;
		}

		/// <summary>
		/// Returns the first controller of this system at exactly the given grid position, or null
		/// if none matches. The coordinates are compared as exact floats.
		/// </summary>
		private TSystemController controllerAtXY(float x, float y)
		{
			TSystemController ccontroller = null;
			for( int i = 0; i < this.System.project.projectControllers.Count; i++)
			{
				TSystemController tempC = (TSystemController)this.System.project.projectControllers[i];
				float locX = tempC.x;
				float locY = tempC.y;
				if(( x == locX ) && (y == locY))
				{
					if( tempC.systemRef == this.System )
					{
						ccontroller	= tempC;
						break;
					}
				}
			}
			return ccontroller;
		}

		#endregion

		/// <summary>
		/// When the indoor count already equals SplitSystemType, the existing indoor data objects
		/// are swapped for ones matching the new outdoor model. Otherwise the layout for that split
		/// type is built; a type outside the switch builds nothing. Both paths finish by refreshing
		/// branches and redrawing.
		/// </summary>
		private void BuildSplitSystemWrapper(TOutdoor outdoor)
		{
			bool OutdoorIsCommitted = (this.System.countIDUinSystem() == this.System.SplitSystemType);
            if (OutdoorIsCommitted)
            {
                SubstituteIndoorDataObjectsForSplits(this.System, outdoor.Model);
            }
            else
            {
                switch (this.System.SplitSystemType)
                {
                    case TalvatoData.SPLIT_TYPE_SINGLE:
                        BuildSplitSystemSingle(outdoor.Model);
                        break;
                    case TalvatoData.SPLIT_TYPE_DOUBLE:
                        BuildSplitSystemDouble(outdoor.Model);
                        break;
                    case TalvatoData.SPLIT_TYPE_TRIPLE:
                        BuildSplitSystemTriple(outdoor.Model);
                        break;
                    case TalvatoData.SPLIT_TYPE_DOUBLETWIN:
                        BuildSplitSystemDoubleTwin(outdoor.Model);
                        break;
                }
            }
			refreshBranches();
			PreDraw();
		}

		/// <summary>
		/// Toggles valve flags on what a pipe feeds, in three tiers. First come drawing objects
		/// whose parent is the pipe. If none match, branches are checked, and then outdoor units,
		/// which only react to ball valves. Toggling means a second drop undoes the first.
		/// </summary>
		private void SetDownStreamFlags(TPipe pipe, object valvType)
		{
			bool isDownStream = false;
			for (int j = 0; j < this.System.DrawingObjects.Count; j++)
			{
				if (pipe == (((TImageObject)this.System.DrawingObjects[j])).parentObject)
				{
					if (valvType is TBallValve)
					{
						if (this.System.DrawingObjects[j] is TIndoor)
						{
							((TIndoor)this.System.DrawingObjects[j]).ball_valve = !((TIndoor)this.System.DrawingObjects[j]).ball_valve;
						}
						else if (this.System.DrawingObjects[j] is TSolenoid)
						{
							((TSolenoid)this.System.DrawingObjects[j]).ball_valve = !((TSolenoid)this.System.DrawingObjects[j]).ball_valve;
						}
					}
					if ((valvType is TRapValve) && (this.System.DrawingObjects[j] is TIndoor))
					{
						((TIndoor)this.System.DrawingObjects[j]).RAP_Valve = !((TIndoor)this.System.DrawingObjects[j]).RAP_Valve;
					}
					// Set for any child of the pipe, even when the valve type changed no flag, so
					// the later tiers are skipped.
					isDownStream = true;
				}
			}
			if (!isDownStream)
			{
				for (int j = 0; j < this.System.Branches.Count; j++)
				{
					if (pipe == (((TBranchImageLocation)this.System.Branches[j]).parentObject as TPipe))
					{
						if (valvType is TBallValve)
						{
							((TBranchImageLocation)this.System.Branches[j]).ball_Valve = !((TBranchImageLocation)this.System.Branches[j]).ball_Valve;
							// Only the first branch on the pipe is toggled.
							break;
						}
						else
						{
							// Any other valve type on a branch just stops the outdoor search.
							isDownStream = true;
						}
					}
				}
			}
			if (!isDownStream)
			{
				for (int j = 0; j < this.System.OutdoorUnits.Count; j++)
				{
					// Outdoor units only react to ball valves, and only the first one on the pipe
					// is toggled.
					if ((((TImageObject)((TOutdoor)this.System.OutdoorUnits[j])).parentObject != null) && (pipe == ((TOutdoor)this.System.OutdoorUnits[j]).parentObject) && (valvType is TBallValve))
					{
						((TOutdoor)this.System.OutdoorUnits[j]).ball_valve = !((TOutdoor)this.System.OutdoorUnits[j]).ball_valve;
						break;
					}
				}
			}
		}
	}
}
