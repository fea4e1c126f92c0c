using System;
using System.Drawing;
using System.Collections;

using SystemLibrary;
using DevExpress.XtraBars;
using DevExpress.XtraPrinting;
using System.Resources;

namespace LanriDor
{
	public partial class TCanvas : LanriDor.Components.CanvasBase
	{
		
		#region Methods

		/// <summary>
		/// Returns the first pipe within 3 screen pixels of (x, y) and paints it red as a side
		/// effect. Only vertical or horizontal pipes can match, so a diagonal pipe is never found.
		/// </summary>
		private TPipeLine findPipeLineAtXY(int x, int y)
		{
			TPipeLine foundLine = null;

			TSystem currSys = this.System;
			for(int i=0;i<currSys.PipeLines.Count;i++)
			{
				TPipeLine pLine = (TPipeLine)currSys.PipeLines[i];
			
				// Grid coordinates become screen pixels with the same scale and margin used for
				// drawing. For example, a pipe start of 2.5 with a grid space of 20 and zoom 1
				// sits at 50 plus MarginBuffer.
				int pLineXStart = Convert.ToInt32(pLine.PipeStart.X * (GRID_SPACE_X * Zoom.Zoom)) + MarginBuffer;
				int pLineYStart = Convert.ToInt32(pLine.PipeStart.Y * (GRID_SPACE_Y * Zoom.Zoom)) + MarginBuffer;
				int pLineXEnd = Convert.ToInt32(pLine.PipeEnd.X * (GRID_SPACE_X * Zoom.Zoom)) + MarginBuffer;
				int pLineYEnd = Convert.ToInt32(pLine.PipeEnd.Y * (GRID_SPACE_Y * Zoom.Zoom)) + MarginBuffer;
			
				// The ends are ordered so the span test works whichever way the pipe was drawn.
				int xSmall,xLarge;
				if(pLineXEnd > pLineXStart)
				{
					xSmall = pLineXStart;
					xLarge = pLineXEnd;
				}
				else
				{
					xSmall = pLineXEnd;
					xLarge = pLineXStart;
				}
				
				int ySmall,yLarge;
				if(pLineYEnd > pLineYStart)
				{
					ySmall = pLineYStart;
					yLarge = pLineYEnd;
				}
				else
				{
					ySmall = pLineYEnd;
					yLarge = pLineYStart;
				}

				if(pLineXStart == pLineXEnd)//if the control line is vertical on the screen
				{
					int linepos = pLineXStart;

					// This allows 3 pixels either side of the line across its width, but nothing
					// beyond its ends along its length.
					if (x >= linepos -3 && x <= linepos + 3 && y >= ySmall && y <= yLarge)
					{
						foundLine = pLine;
						break;
					}
				}
				else
				if(pLineYStart == pLineYEnd)//if the control line is horizontal on the screen
				{
					int linepos = pLineYStart;

					if (y >= linepos - 3 && y <= linepos + 3 && x >= xSmall && x <= xLarge )
					{
						foundLine = pLine;
						break;
					}
				}
			}//end of for loop

			if(foundLine != null)
			{
				//draw it highlighted (red)
				foundLine.PaintColour = Color.Red;
			}

			return foundLine;
		}
		
		/// <summary>
		/// This is the same hit test as findPipeLineAtXY, applied to one given pipe, and it does
		/// not change the pipe's colour.
		/// </summary>
		private bool isPipeLineAtXY(TPipeLine PipeLine, int x, int y)
		{
			bool foundLine = false;
			
			TPipeLine pLine = PipeLine;
			int pLineXStart = Convert.ToInt32(pLine.PipeStart.X * (GRID_SPACE_X * Zoom.Zoom)) + MarginBuffer;
			int pLineYStart = Convert.ToInt32(pLine.PipeStart.Y * (GRID_SPACE_Y * Zoom.Zoom)) + MarginBuffer;
			int pLineXEnd = Convert.ToInt32(pLine.PipeEnd.X * (GRID_SPACE_X * Zoom.Zoom)) + MarginBuffer;
			int pLineYEnd = Convert.ToInt32(pLine.PipeEnd.Y * (GRID_SPACE_Y * Zoom.Zoom)) + MarginBuffer;
			
			int xSmall,xLarge;
			if(pLineXEnd > pLineXStart)
			{
				xSmall = pLineXStart;
				xLarge = pLineXEnd;
			}
			else
			{
				xSmall = pLineXEnd;
				xLarge = pLineXStart;
			}
			
			int ySmall,yLarge;
			if(pLineYEnd > pLineYStart)
			{
				ySmall = pLineYStart;
				yLarge = pLineYEnd;
			}
			else
			{
				ySmall = pLineYEnd;
				yLarge = pLineYStart;
			}
			
			if(pLineXStart == pLineXEnd)//if the control line is vertical on the screen
			{
				int linepos = pLineXStart;
				
				if (x >= linepos -3 && x <= linepos + 3 && y >= ySmall && y <= yLarge)
				{
					foundLine = true;					
				}
			}
			else
			if(pLineYStart == pLineYEnd)//if the control line is horizontal on the screen
			{
				int linepos = pLineYStart;
				
				if (y >= linepos - 3 && y <= linepos + 3 && x >= xSmall && x <= xLarge )
				{
					foundLine = true;
				}
			}
			
			return foundLine;
		}

		/// <summary>
		/// Decides whether the point is a crossing of at least four wire arms. A zero-length probe
		/// wire at the point collects the wires that touch it.
		/// </summary>
		private bool checkForCross(float mouseX, float mouseY, TControlWire extraLine)
		{
			//render the floats to 1 decimal place as there was a bug where blocks would not join the line at the 5/10 of a m area
			//I think this was to do with how float precision happened and it differing between the line and the block

			mouseX = Convert.ToSingle(Math.Round(mouseX,1));
			// Both the point and the wire ends are rounded to one decimal place, so values that
			// differ only by float error still compare equal.
			mouseY = Convert.ToSingle(Math.Round(mouseY,1));

			//reset to the new mouse pos
			TControlWire tempWire = new TControlWire();
			tempWire.wireStart.X = mouseX;
			tempWire.wireStart.Y = mouseY;
			tempWire.wireEnd.X = mouseX;
			tempWire.wireEnd.Y = mouseY;
			ArrayList intersectedWires = new ArrayList();

			//add in wires crossing the temp wire			
			for(int i=0;i<this.System.ControlWires.Count;i++)
			{
				TControlWire cw = (TControlWire)this.System.ControlWires[i];
				
				if(this.System.wiresIntersect(tempWire,cw))
				{
					intersectedWires.Add(cw);
				}
			}
			//add an extra wire if it has been passed in
			if(extraLine != null)
			{
				if(this.System.wiresIntersect(tempWire,extraLine))
				{
					intersectedWires.Add(extraLine);
				}
			}
			//if a wire appears 2 times either side of this point, then I am at a block join, therefore a cross
			int cwH = 0;
			int cwH_low = 0;
			int cwV = 0;
			int cwV_Left = 0;

			for(int i=0;i<intersectedWires.Count;i++)
			{
				TControlWire cw = (TControlWire)intersectedWires[i];
				if(Convert.ToSingle(Math.Round(cw.wireStart.Y,1))>mouseY || Convert.ToSingle(Math.Round(cw.wireEnd.Y,1))>mouseY)
				{
					cwH++;
				}
				if(Convert.ToSingle(Math.Round(cw.wireStart.Y,1))<mouseY || Convert.ToSingle(Math.Round(cw.wireEnd.Y,1))<mouseY)
				{
					cwH_low++;
				}
				if(Convert.ToSingle(Math.Round(cw.wireStart.X,1))<mouseX || Convert.ToSingle(Math.Round(cw.wireEnd.X,1))<mouseX)
				{
					cwV++;
				}
				if(Convert.ToSingle(Math.Round(cw.wireStart.X,1))>mouseX || Convert.ToSingle(Math.Round(cw.wireEnd.X,1))>mouseX)
				{
					cwV_Left++;
				}
			}

			// Reaching more than 3 needs all four directions. For example, one wire running
			// through the point left to right gives 2, and one running through top to bottom gives
			// 2 more, for a total of 4, which is a cross. A T-junction gives 3 and a corner gives
			// 2, so neither counts as a cross.
			if((cwH + cwH_low + cwV + cwV_Left) > 3)
				return true;

			return false;
		}

		/// <summary>
		/// This is the pipe version of the wire crossing test and uses the same counting rule,
		/// where more than 3 arms means a cross.
		/// </summary>
		private bool checkForCross(float mouseX, float mouseY, TPipeLine extraLine)
		{
			//render the floats to 1 decimal place as there was a bug where blocks would not join the line at the 5/10 of a m area
			//I think this was to do with how float precision happened and it differing between the line and the block

			mouseX = Convert.ToSingle(Math.Round(mouseX,1));
			mouseY = Convert.ToSingle(Math.Round(mouseY,1));

			//reset to the new mouse pos
			TPipeLine tempPipe = new TPipeLine();
			tempPipe.PipeStart.X = mouseX;
			tempPipe.PipeStart.Y = mouseY;
			tempPipe.PipeEnd.X = mouseX;
			tempPipe.PipeEnd.Y = mouseY;
			ArrayList intersectedPipes = new ArrayList();

			//add in pipes crossing the temp pipe			
			for(int i=0;i<this.System.PipeLines.Count;i++)
			{
				TPipeLine pl = (TPipeLine)this.System.PipeLines[i];
				
				if(this.System.linesIntersect(tempPipe,pl))
				{
					intersectedPipes.Add(pl);
				}
			}
			//add an extra wire if it has been passed in
			if(extraLine != null)
			{
				if(this.System.linesIntersect(tempPipe,extraLine))
				{
					intersectedPipes.Add(extraLine);
				}
			}
			//if a wire appears 2 times either side of this point, then I am at a block join, therefore a cross
			int cwH=0;
			int cwH_low = 0;
			int cwV = 0;
			int cwV_Left = 0;

			for(int i=0;i<intersectedPipes.Count;i++)
			{
				TPipeLine pl = (TPipeLine)intersectedPipes[i];
				if(Convert.ToSingle(Math.Round(pl.PipeStart.Y,1))>mouseY || Convert.ToSingle(Math.Round(pl.PipeEnd.Y,1))>mouseY)
				{
					cwH++;
				}
				if(Convert.ToSingle(Math.Round(pl.PipeStart.Y,1))<mouseY || Convert.ToSingle(Math.Round(pl.PipeEnd.Y,1))<mouseY)
				{
					cwH_low++;
				}
				if(Convert.ToSingle(Math.Round(pl.PipeStart.X,1))<mouseX || Convert.ToSingle(Math.Round(pl.PipeEnd.X,1))<mouseX)
				{
					cwV++;
				}
				if(Convert.ToSingle(Math.Round(pl.PipeStart.X,1))>mouseX || Convert.ToSingle(Math.Round(pl.PipeEnd.X,1))>mouseX)
				{
					cwV_Left++;
				}
			}

			if((cwH + cwH_low + cwV + cwV_Left) > 3)
				return true;

			return false;
		}

		/// <summary>
		/// Only the new line's start point is checked, against either end of each existing pipe.
		/// The new line's end point is never compared.
		/// </summary>
		private bool identicalPipeLineExists(TPipeLine newLine)
		{
			for(int i=0;i<this.System.PipeLines.Count;i++)
			{
				TPipeLine pLine = (TPipeLine)this.System.PipeLines[i];
				if((newLine.PipeStart.X == pLine.PipeStart.X && newLine.PipeStart.Y == pLine.PipeStart.Y) || 
					(newLine.PipeStart.X == pLine.PipeEnd.X && newLine.PipeStart.Y == pLine.PipeEnd.Y))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// For each indoor unit or controller whose connection row lies on this wire, a short
		/// vertical stub is added from the wire down to the unit. The stub runs from Y+0.1 to Y+0.5
		/// at the unit's centre X+0.5.
		/// </summary>
		private void CheckForControlWireConnectivity(TControlWire wire)
		{
			//add in indoor unit control joins if needed
			//go through each system object. If it the same X or Y position as a wire I have added, and the wire crosses its pos, then
			//add a new wire to the branch at the controller pos.
			for(int i = 0;i < this.System.DrawingObjects.Count;i++)
			{
				if(this.System.DrawingObjects[i] is TIndoor)
				{
					bool matchFound = false;
					TIndoor indoor = (TIndoor)this.System.DrawingObjects[i];
					// Values are compared as text to two decimals so that float error between the
					// wire and the unit position does not stop a match.
					if((indoor.YPos + 0.1f).ToString("0.00") == wire.wireStart.Y.ToString("0.00")
						|| (indoor.YPos + 0.1f).ToString("0.00") == wire.wireEnd.Y.ToString("0.00"))
					{
						// The unit centre must lie within the wire's X span, inclusive of the
						// ends, whichever direction the wire runs.
						if((indoor.XPos + 0.5f >= wire.wireStart.X && indoor.XPos + 0.5f <=wire.wireEnd.X) ||
							indoor.XPos + 0.5f >= wire.wireEnd.X && indoor.XPos + 0.5f <=wire.wireStart.X)
						{
							matchFound = true;
						}
					}

					if(matchFound)
					{
						//wire needs to be drawn to the indoor from the line
						if(indoor.XPos + 0.5f != wire.wireStart.X && indoor.XPos + 0.5f != wire.wireEnd.X)
						{
							TControlWire newWire = new TControlWire();
							newWire.wireStart = new PointF(indoor.XPos + 0.5f,indoor.YPos + 0.1f);
							newWire.wireEnd = new PointF(indoor.XPos + 0.5f,indoor.YPos + 0.5f);
						
							bool duplicateFound = false;

							// The stub is not added if it overlaps or crosses any existing wire,
							// or if it matches an existing wire or the wire that triggered the
							// check.
							for(int j=0;j < this.System.ControlWires.Count;j++)
							{
								if(this.System.wiresOverLapOrCross(newWire, this.System.ControlWires[j] as TControlWire) || 
									this.System.wiresAreSame(newWire, this.System.ControlWires[j] as TControlWire) ||
									this.System.wiresAreSame(wire, newWire))
								{
									duplicateFound = true;
									break;
								}
							}

							if(!duplicateFound)
								this.System.ControlWires.Add(newWire);
						}
						else
						{
							//is at the end of a line
							TControlWire newWire = new TControlWire();
							newWire.wireStart = new PointF(indoor.XPos + 0.5f,indoor.YPos + 0.1f);
							newWire.wireEnd = new PointF(indoor.XPos + 0.5f,indoor.YPos + 0.5f);
						
							bool duplicateFound = false;

							for(int j=0;j < this.System.ControlWires.Count;j++)
							{
								if(this.System.wiresOverLapOrCross(newWire, this.System.ControlWires[j] as TControlWire) || 
									this.System.wiresAreSame(newWire, this.System.ControlWires[j] as TControlWire) || 
									this.System.wiresAreSame(wire, newWire))
								{
									duplicateFound = true;
									break;
								}
							}

							if(!duplicateFound)
								this.System.ControlWires.Add(newWire);
						}
					}
				}
			}
		
			//also check for a controller to indoor unit having an identical position. ie, this is connectivity
			for(int i = 0;i < this.System.project.projectControllers.Count;i++)
			{
				if(this.System.project.projectControllers[i] is TSystemController)
				{
					bool matchFound = false;
					TSystemController contr = (TSystemController)this.System.project.projectControllers[i];

					// Only controllers attached to this system are joined.
					if(contr.systemRef!=null && contr.systemRef == this.System)
					{
						//check the controller is between the 2 points of the current wire			
						if((contr.y + 0.1f).ToString("0.00") == wire.wireStart.Y.ToString("0.00")
							|| (contr.y + 0.1f).ToString("0.00") == wire.wireEnd.Y.ToString("0.00"))
						{
							if((contr.x + 0.5f >= wire.wireStart.X && contr.x + 0.5f <=wire.wireEnd.X) ||
								contr.x + 0.5f >= wire.wireEnd.X && contr.x + 0.5f <=wire.wireStart.X)
							{
								matchFound = true;
							}
						}
						
						if(matchFound)
						{
							//wire needs to be drawn to the controller from the line
							if(contr.x + 0.5f != wire.wireStart.X && contr.x + 0.5f != wire.wireEnd.X)
							{
								TControlWire newWire = new TControlWire();
								newWire.wireStart = new PointF(contr.x + 0.5f,contr.y + 0.1f);
								newWire.wireEnd = new PointF(contr.x + 0.5f,contr.y + 0.5f);
								
								bool duplicateFound = false;

								for(int j=0;j < this.System.ControlWires.Count;j++)
								{
									if(this.System.wiresOverLapOrCross(newWire, this.System.ControlWires[j] as TControlWire) || 
										this.System.wiresAreSame(newWire, this.System.ControlWires[j] as TControlWire) || 
										this.System.wiresAreSame(wire, newWire))
									{
										duplicateFound = true;
										break;
									}
								}

								if(!duplicateFound)
									this.System.ControlWires.Add(newWire);
							}
							else
							{
								//is at the end of a line
								TControlWire newWire = new TControlWire();
								newWire.wireStart = new PointF(contr.x + 0.5f,contr.y + 0.1f);
								newWire.wireEnd = new PointF(contr.x + 0.5f,contr.y + 0.5f);
								
								bool duplicateFound = false;

								for(int j=0;j < this.System.ControlWires.Count;j++)
								{
									if(this.System.wiresOverLapOrCross(newWire, this.System.ControlWires[j] as TControlWire) || 
										this.System.wiresAreSame(newWire, this.System.ControlWires[j] as TControlWire) || 
										this.System.wiresAreSame(wire, newWire))
									{
										duplicateFound = true;
										break;
									}
								}

								if(!duplicateFound)
									this.System.ControlWires.Add(newWire);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// A wire counts as a duplicate only when its start and end points both match exactly, in
		/// the same order. A reversed copy is not treated as a duplicate.
		/// </summary>
		private bool checkForDuplicateWire(TControlWire newWire)
		{
			bool duplicateFound = false;
			for(int i=0;i<this.System.ControlWires.Count;i++)
			{
				TControlWire controlWire = (TControlWire)this.System.ControlWires[i];
				
				if(controlWire.wireStart.X == newWire.wireStart.X
				   && controlWire.wireStart.Y == newWire.wireStart.Y
				   && controlWire.wireEnd.X == newWire.wireEnd.X
				   && controlWire.wireEnd.Y == newWire.wireEnd.Y)
				{
					duplicateFound = true;
					break;
				}
			}			
			return duplicateFound;
		}

		/// <summary>
		/// Joins indoor units to a newly added pipe by adding a vertical drop pipe to each unit
		/// whose pipe row the new pipe passes through. Vertical pipes are ignored.
		/// </summary>
		private void CheckIndoorUnitConnectivity(TPipeLine newLine)
		{
			if(newLine.PipeEnd.X == newLine.PipeStart.X)//only on verticals
				return;

			TSystem currSys = this.System;

			//add in indoor unit control joins if needed
			//go through each system object. If it the same X or Y position as a wire I have added, and the wire crosses its pos, then
			//add a new wire to the branch at the controller pos.
			if(this.System.threePipe)
			{
				for(int i = 0;i < currSys.DrawingObjects.Count;i++)
				{
					if(currSys.DrawingObjects[i] is TIndoor)
					{
						bool matchFound = false;
						TIndoor indoor = (TIndoor)currSys.DrawingObjects[i];
						// Values are compared as text to one decimal place to absorb float error.
						if((indoor.YPos - 0.1f).ToString("0.0") == newLine.PipeStart.Y.ToString("0.0")
							|| (indoor.YPos - 0.1f).ToString("0.0") == newLine.PipeEnd.Y.ToString("0.0"))
						{
							if((indoor.XPos + 0.5f >= newLine.PipeStart.X && indoor.XPos + 0.5f <=newLine.PipeEnd.X))
							{
								matchFound = true;
							}
							if(indoor.XPos + 0.5f >= newLine.PipeEnd.X && indoor.XPos + 0.5f <=newLine.PipeStart.X)
							{
								matchFound = true;
							}

							if(matchFound)
							{
								//pipe needs to be drawn to the indoor from the line
								bool duplicateFound = false;

								//convert to a temp line to test for crossing existing pipes:
								TPipeLine cwLine = new TPipeLine();
								cwLine.PipeStart = new PointF(indoor.XPos + 0.5f, indoor.YPos + 0.5f);
								cwLine.PipeEnd = new PointF(indoor.XPos + 0.5f, indoor.YPos - 0.1f);
						
								// A drop is skipped if its start point already starts or ends a
								// pipe, or if it overlaps, crosses or matches any pipe, including
								// the new pipe.
								bool identicalLineFound = identicalPipeLineExists(cwLine);
								for(int j=0;j < currSys.PipeLines.Count;j++)
								{
									if(currSys.linesOverLapOrCross(cwLine, currSys.PipeLines[j] as TPipeLine) || 
										currSys.linesAreSame(newLine, cwLine) ||
										currSys.linesAreSame(cwLine, currSys.PipeLines[j] as TPipeLine))
									{
										duplicateFound = true;
										break;
									}
								}
								// continue moves on to the next drawing object, so this unit gets
								// neither a pipe nor a valve.
								if(duplicateFound || identicalLineFound)
									continue;

								//add a 3 pipe valve:
								addPipeLine(cwLine);

								TSolenoid newSolenoid = new TSolenoid();
								newSolenoid.XPos = cwLine.PipeStart.X;
								newSolenoid.YPos = indoor.YPos + 0.1f;
								currSys.DrawingObjects.Add(newSolenoid);
							}
						}
						else if((indoor.YPos + 1.1f).ToString("0.0") == newLine.PipeStart.Y.ToString("0.0")
							|| (indoor.YPos + 1.1f).ToString("0.0") == newLine.PipeEnd.Y.ToString("0.0"))
						{
							if((indoor.XPos + 0.5f >= newLine.PipeStart.X && indoor.XPos + 0.5f <=newLine.PipeEnd.X) ||
								indoor.XPos + 0.5f >= newLine.PipeEnd.X && indoor.XPos + 0.5f <=newLine.PipeStart.X)
							{
								matchFound = true;
							}
							
							if(matchFound)
							{
								//pipe needs to be drawn to the indoor from the line
								TPipeLine cwLine = new TPipeLine();
								cwLine.PipeStart = new PointF(indoor.XPos + 0.5f, indoor.YPos + 0.5f);
								cwLine.PipeEnd = new PointF(indoor.XPos + 0.5f, indoor.YPos + 1.1f);

								bool duplicateFound = false;
								bool identicalLineFound = identicalPipeLineExists(cwLine);
								for(int j=0;j < currSys.PipeLines.Count;j++)
								{
									if(currSys.linesOverLapOrCross(cwLine, currSys.PipeLines[j] as TPipeLine) || 
										currSys.linesAreSame(newLine, cwLine) ||
										currSys.linesAreSame(cwLine, currSys.PipeLines[j] as TPipeLine))

										{
										duplicateFound = true;
										break;
									}
								}

								if(!duplicateFound && !identicalLineFound)
								{
									//add a 3 pipe valve:
									addPipeLine(cwLine);

									TSolenoid newSolenoid = new TSolenoid();
									newSolenoid.XPos = cwLine.PipeStart.X;
									// The lower drop's valve sits at YPos+0.9, just inside the
									// unit edge, which mirrors the upper valve at YPos+0.1.
									newSolenoid.YPos = indoor.YPos + 0.9f;
									currSys.DrawingObjects.Add(newSolenoid);
								}
							}
						}
					}
				}
			}
			else
			{
				for(int i = 0; i < currSys.DrawingObjects.Count; i++)
				{
					if(currSys.DrawingObjects[i] is TIndoor)
					{
						bool matchFound = false;
						TIndoor indoor = (TIndoor)currSys.DrawingObjects[i];
						if((indoor.YPos + 0.1f).ToString("0.0") == newLine.PipeStart.Y.ToString("0.0")
							|| (indoor.YPos + 0.1f).ToString("0.0") == newLine.PipeEnd.Y.ToString("0.0"))
						{
							if((indoor.XPos + 0.5f >= newLine.PipeStart.X && indoor.XPos + 0.5f <=newLine.PipeEnd.X) ||
								indoor.XPos + 0.5f >= newLine.PipeEnd.X && indoor.XPos + 0.5f <=newLine.PipeStart.X)
							{
								matchFound = true;
							}

							if(matchFound)
							{
								//pipe needs to be drawn to the indoor from the line
								bool duplicateFound = false;

								TPipeLine cwLine = new TPipeLine();
								cwLine.PipeStart = new PointF(indoor.XPos + 0.5f, indoor.YPos + 0.5f);
								cwLine.PipeEnd = new PointF(indoor.XPos + 0.5f, indoor.YPos + 0.1f);
						
								bool identicalLineFound = identicalPipeLineExists(cwLine);

								for(int j=0;j < currSys.PipeLines.Count;j++)
								{
									if(currSys.linesOverLapOrCross(cwLine, currSys.PipeLines[j] as TPipeLine) || 
										currSys.linesAreSame(newLine, cwLine) ||
										currSys.linesAreSame(cwLine, currSys.PipeLines[j] as TPipeLine))
									{
										duplicateFound = true;
										break;
									}
								}

								if(duplicateFound || identicalLineFound)
									continue;

								//pipe needs to be drawn to the indoor from the line
								addPipeLine(cwLine);
							}
						}
						else if((indoor.YPos + 0.9f).ToString("0.0") == newLine.PipeStart.Y.ToString("0.0")
							|| (indoor.YPos + 0.9f).ToString("0.0") == newLine.PipeEnd.Y.ToString("0.0"))
						{
							if((indoor.XPos + 0.5f >= newLine.PipeStart.X && indoor.XPos + 0.5f <=newLine.PipeEnd.X) ||
								indoor.XPos + 0.5f >= newLine.PipeEnd.X && indoor.XPos + 0.5f <=newLine.PipeStart.X)
							{
								matchFound = true;
							}
							
							if(matchFound)
							{
								//pipe needs to be drawn to the indoor from the line
								bool duplicateFound = false;
								TPipeLine cwLine = new TPipeLine();
								cwLine.PipeStart = new PointF(indoor.XPos + 0.5f, indoor.YPos + 0.5f);
								cwLine.PipeEnd = new PointF(indoor.XPos + 0.5f, indoor.YPos + 0.9f);
						
								bool identicalLineFound = identicalPipeLineExists(cwLine);

								for(int j=0;j < currSys.PipeLines.Count;j++)
								{
									if(currSys.linesOverLapOrCross(cwLine, currSys.PipeLines[j] as TPipeLine) || 
										currSys.linesAreSame(newLine, cwLine) ||
										currSys.linesAreSame(cwLine, currSys.PipeLines[j] as TPipeLine))
									{
										duplicateFound = true;
										break;
									}
								}
								if(!duplicateFound && !identicalLineFound)
								{
									//pipe needs to be drawn to the indoor from the line
									addPipeLine(cwLine);
								}
							}
						}
					}
				}
			}
		}

		private void doWireWarningChecks()
		{
			//for all controll wires, I need to have V being true, or I need to get to a 'start' through wires that are all V, otherwise
			//I need an 'F2' warning flagging

			LoopBranchesToSetWarings();
		}

		/// <summary>
		/// There are two passes. First, checkWireRecursive is run on the parent block of every
		/// branch that is not V, only for its side effect of setting Warning; its return value is
		/// not used. Second, each branch now marked Warning passes the flag to every branch below
		/// it.
		/// </summary>
		private void LoopBranchesToSetWarings()
		{
			for(int i = 0;i <this.System.WiringBranches.Count;i++)
			{
				TWiringBranch branchToCheck = (TWiringBranch)this.System.WiringBranches[i];
				
				if(!branchToCheck.V && branchToCheck.parentObject != null)
				{
					checkWireRecursive((TWiringBlock)branchToCheck.parentObject);
				}
			}
					
	
			for(int i=0;i<this.System.WiringBranches.Count;i++)
			{
				TWiringBranch wB = (TWiringBranch)this.System.WiringBranches[i];
				if(wB.Warning)
				{
					//get all blocks below it:
					for(int j=0;j<this.System.WiringBlocks.Count;j++)
					{
						TWiringBlock wb = (TWiringBlock)this.System.WiringBlocks[j];
						
						// Only blocks whose parent is the warned branch start the downstream walk.
						if(wb.parentObject == wB)
						{
							setDownstreamWarningFlag(wb);
						}
					}
				}
			}
						
		}

		/// <summary>
		/// Marks every branch under this block with Warning, and then recurses through the blocks
		/// hanging off those branches. This walk relies on the parent links forming a tree, because
		/// a cycle would recurse without end.
		/// </summary>
		private void setDownstreamWarningFlag(TWiringBlock currentWB)
		{
			for(int i = 0;i < this.System.WiringBranches.Count;i++)
			{
				TWiringBranch branch = (TWiringBranch)this.System.WiringBranches[i];
				if(branch.parentObject == currentWB)
				{
					branch.Warning = true;
					
					for(int j=0;j<this.System.WiringBlocks.Count;j++)
					{
						TWiringBlock blk = (TWiringBlock)this.System.WiringBlocks[j];
						
						if(blk.parentObject == branch)
						{
							setDownstreamWarningFlag(blk);
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns every branch under this block that is not V. Where both child blocks of a branch
		/// have such branches beneath them, all of those branches are marked Warning.
		/// </summary>
		public ArrayList checkWireRecursive(TWiringBlock currWire)
		{
			ArrayList wiresToReturn = new ArrayList();
			
			for(int i = 0;i < this.System.WiringBranches.Count;i++)
			{
				TWiringBranch wBranch = (TWiringBranch)this.System.WiringBranches[i];
				
				if(wBranch.parentObject == currWire)
				{
					// Only two child results are kept for each branch. A third or later child
					// block overwrites the second result.
					int iLoop = 1;
					
					ArrayList firstBranchOnly = new ArrayList();
					ArrayList secondBranchOnly = new ArrayList();
					
					for(int j = 0;j < this.System.WiringBlocks.Count;j++)
					{
						TWiringBlock wBlock = (TWiringBlock)this.System.WiringBlocks[j];
					
						if(wBlock.parentObject == wBranch)
						{
							if(iLoop == 1)
							{
								firstBranchOnly = checkWireRecursive(wBlock);
							}
							else
							{
								secondBranchOnly = checkWireRecursive(wBlock);
							}
							iLoop++;
						}
					}

					if(!wBranch.V)
					{
						wiresToReturn.Add(wBranch);
					}

					for(int j=0;j < firstBranchOnly.Count;j++)
					{
						TWiringBranch wb = (TWiringBranch)firstBranchOnly[j];

						wiresToReturn.Add(wb);
						
						// A warning is raised only when non-V branches exist on both sides. If
						// only one side has them, they are passed upward without being flagged.
						if(firstBranchOnly.Count>0 && secondBranchOnly.Count>0)
						{
							wb.Warning = true;
						}
					}
					
					for(int j=0;j < secondBranchOnly.Count;j++)
					{
						TWiringBranch wb = (TWiringBranch)secondBranchOnly[j];

						wiresToReturn.Add(wb);
						
						if(firstBranchOnly.Count>0 && secondBranchOnly.Count>0)
						{
							wb.Warning = true;
						}
					}
				}
			}
			return wiresToReturn;
		}
		#endregion
	}
}
