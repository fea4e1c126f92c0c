/*
 * Repairs the wiring groups in System.WiringGroups so they agree with the indoor units in
 * System.DrawingObjects. TidyControlGroupNumbers first removes groups with fewer than two members
 * and ungroups their indoors. It then lets each indoor keep its accessory flags only if
 * isSingleOrMaster allows it, and gives every remaining group a master indoor. After that it drops
 * groups that no indoor references and renumbers the group IDs into 1..count with no duplicates,
 * and three-pipe systems are then regrouped by AutoGroupControl. The canvas also repaints on every
 * scroll, and drawWirelessLine draws a wireless link as a blue sine wave.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using LanriDor.Properties;
using Vrf.Report;

namespace LanriDor
{
	public partial class TCanvas : LanriDor.Components.CanvasBase
	{
		#region 对布线组进行修正

		/// 将成员不足两个的布线组删除
		private void TidyControlGroupNumbers()
		{
			// Groups to drop are collected first and removed in a second loop, so
			// System.WiringGroups is not changed while it is being indexed.
			ArrayList emptyGroup = new ArrayList();
			int groupCount, matchCount;
			TWiringGroup wg;
			int i;

			for (groupCount = 0; groupCount < System.WiringGroups.Count; groupCount++)
			{
                wg = (TWiringGroup)System.WiringGroups[groupCount];
				
				matchCount = 0;
				for (i = 0; i < System.DrawingObjects.Count; i++)
				{
					if (System.DrawingObjects[i] is TIndoor) ///室内机器对象
					{
						TIndoor indoor = (TIndoor)System.DrawingObjects[i];
						// Membership in this pass is counted by groupID, not by reference.
						if (indoor.group != null && indoor.group.groupID == wg.groupID)
						{
							matchCount++;
						}
					}
				}

				// A group with zero or one matching indoor is dropped, so a group holding a single
				// indoor disappears and that indoor becomes ungrouped.
				if (matchCount < 2)
				{
					emptyGroup.Add(wg);
				}
			}

			int e;
            TWiringGroup emptyWG;
			for (e = 0; e < emptyGroup.Count; e++)
			{
                emptyWG = (TWiringGroup)emptyGroup[e];
				System.WiringGroups.Remove(emptyWG);
				for (i = 0; i < System.DrawingObjects.Count; i++)
				{
					if (System.DrawingObjects[i] is TIndoor) ///室内机器对象
					{
						TIndoor indoor = (TIndoor)System.DrawingObjects[i];
						// Every indoor whose group has the dropped groupID is ungrouped, so none
						// of them keeps a reference to a removed group.
						if (indoor.group != null && indoor.group.groupID == emptyWG.groupID)
						{
							indoor.group = null;
						}
					}
				} 
			}

            #region T10 Remote_Sensor ScheduleTimer InterfaceAdaptorForFSM

            // This runs after the ungrouping above, so isSingleOrMaster sees the group as it now
            // stands. A flag that is already true is replaced by the method's result, and a false
            // flag is never turned on here.
            for (i = 0; i < System.DrawingObjects.Count; i++)
            {
                if (System.DrawingObjects[i] is TIndoor)
                {
                    TIndoor indoor = (TIndoor)System.DrawingObjects[i];
                    if (indoor.T10)
                    {
                        indoor.T10 = isSingleOrMaster(indoor);
                    }

                    if (indoor.Remote_Sensor)
                    {
                        indoor.Remote_Sensor = isSingleOrMaster(indoor);
                    }

                    if (indoor.scheduleTimer)
                    {
                        indoor.scheduleTimer = isSingleOrMaster(indoor);
                    }

                    if (indoor.InterfaceAdaptorForFSM)
                    {
                        indoor.InterfaceAdaptorForFSM = isSingleOrMaster(indoor);
                    }
                }
            }

            #endregion

			#region 将布线组的主帅设置为正确值

			/// 将布线组的主帅设置为正确值
            TWiringGroup wiringGroup;
			for (groupCount = 0; groupCount < System.WiringGroups.Count; groupCount++)
			{
                wiringGroup = (TWiringGroup)System.WiringGroups[groupCount];
				// Only groups without a master are filled. The first member in DrawingObjects
				// order with a mainController or subController count above zero becomes master. If
				// no member has one, the group stays without a master until the next pass.
				if (wiringGroup.masterIndoor == null) ///当布线组的主室内机为空时
				{
					for (i = 0; i < System.DrawingObjects.Count; i++)
					{
						if (System.DrawingObjects[i] is TIndoor)
						{
							TIndoor indoor = (TIndoor)System.DrawingObjects[i];
                            if (indoor.group == wiringGroup)
							{
                                if (indoor.mainController > 0 || indoor.subController > 0)
                                {
                                    wiringGroup.masterIndoor = indoor;
                                    break;
                                }
							}
						}
					}
				}
			}

			#endregion

            #region 清除不存在的布线组

            //添加要删除的
            ArrayList willBeDelete = new ArrayList();
            // Membership is matched by reference here. Groups that no indoor points to are queued
            // for deletion. A group whose master is null or not among its members gets its first
            // member as master.
            for (int wgcnt = 0; wgcnt < System.WiringGroups.Count; wgcnt++)
            {
                TWiringGroup wg1 = ((TWiringGroup)(System.WiringGroups[wgcnt]));
                ArrayList indoorsInWG = new ArrayList();
                bool isHaveMaster = false;

                for (i = 0; i < System.DrawingObjects.Count; i++)
                {
                    if (System.DrawingObjects[i] is TIndoor) ///室内机
                    {
                        TIndoor indoor = (TIndoor)System.DrawingObjects[i];
                        if (indoor.group != null && indoor.group == wg1)
                        {
                            indoorsInWG.Add(indoor);
                            if (wg1.masterIndoor != null && wg1.masterIndoor == indoor)
                            {
                                isHaveMaster = true;
                            }
                        }
                    }
                }

                if (indoorsInWG.Count == 0)
                {
                    willBeDelete.Add(wg1);
                }else if (!isHaveMaster)
                {
                    wg1.masterIndoor = (TIndoor)indoorsInWG[0];
                }
                
            }

            //删除
            if (willBeDelete.Count > 0)
            {
                for (int delcnt = 0; delcnt < willBeDelete.Count; delcnt++)
                {
                    TWiringGroup delwg = (TWiringGroup)willBeDelete[delcnt];
                    System.WiringGroups.Remove(delwg);
                }
            }

            #endregion

            #region 纠正布线组ID

            // IDs above the group count or already taken are reset to -1 and then refilled. For
            // example, with three groups numbered 2, 2 and 7, wgCount is 3: the first 2 is kept,
            // the second 2 and the 7 become -1 and then receive 1 and 3, giving 2, 1, 3.
            if (System.WiringGroups.Count > 0)
            {
                int wgCount = System.WiringGroups.Count;
                ArrayList correctwgs = new ArrayList();
                for (int wgcnt = 0; wgcnt < System.WiringGroups.Count; wgcnt++)
                {
                    TWiringGroup wg1 = ((TWiringGroup)(System.WiringGroups[wgcnt]));
                    if (wg1.groupID > wgCount)
                    {
                        wg1.groupID = -1;
                    }else if (correctwgs.Contains(wg1.groupID))
                    {
                        wg1.groupID = -1;
                    }
                    else
                    {
                        correctwgs.Add(wg1.groupID);
                    }
                }

                #region 找出未定义ID的布线组并且填充

                ArrayList usedwgs = new ArrayList();

                for (int wgcnt = 0; wgcnt < System.WiringGroups.Count; wgcnt++)
                {
                    TWiringGroup wg1 = ((TWiringGroup)(System.WiringGroups[wgcnt]));
                    if (wg1.groupID != -1)
                    {
                        usedwgs.Add(wg1.groupID);
                    }
                }

                for (int wgcnt = 0; wgcnt < System.WiringGroups.Count; wgcnt++)
                {
                    TWiringGroup wg1 = ((TWiringGroup)(System.WiringGroups[wgcnt]));
                    if (wg1.groupID == -1)
                    {
                        // Each -1 group takes the smallest ID from 1 to wgCount not yet in
                        // usedwgs. The chosen ID is added to usedwgs at once, so the next -1 group
                        // cannot take the same number.
                        for (int i1 = 1; i1 <= wgCount; i1++)
                        {
                            if (!usedwgs.Contains(i1))
                            {
                                wg1.groupID = i1;
                                usedwgs.Add(i1);
                                break;
                            }
                        }
                    }
                }

                #endregion
            }

            #endregion

            // Automatic grouping runs only after the cleanup, so it sees the corrected groups and
            // IDs.
            if (System.threePipe)
            {
                AutoGroupControl();
            }
        }

		#endregion

        #region 滚动时强制刷新画布

        protected override void OnScroll(ScrollEventArgs se)
        {
            // The canvas is redrawn at once on every scroll event, before the base class handles
            // the scroll.
            this.Refresh();
            base.OnScroll(se);
        }

        #endregion
		
        private void drawWirelessLine(Point p1, Point p2, PaintEventArgs e)
        {
            // Both values scale with zoom, so the wave keeps its shape on screen. At zoom 100 the
            // phase advances 0.5 radians per pixel and the amplitude is 3.5 pixels; at zoom 200
            // they become 0.25 and 7.
            float step = 0.5f*(1f/(Zoom.Zoom/100f));  //画线步骤（是个小数），相当于Y坐标加一
            float A = 3.5f*(Zoom.Zoom/100f);        //三角函数的"A"值（影响曲线的最大偏移）

            // Only vertical links are drawn; when the two X values differ, nothing is painted.
            if (p1.X == p2.X) // 线路为竖线
            {
                int y1;  //起始点Y坐标
                int y2;  //结束点Y坐标
                // The endpoints are ordered so the loop always walks down the screen from the
                // smaller Y to the larger Y.
                if (p1.Y < p2.Y)
                {
                    y1 = p1.Y;
                    y2 = p2.Y;
                }
                else
                {
                    y1 = p2.Y;
                    y2 = p1.Y;
                }

                int x = p1.X;   //曲线X坐标基线
                float temp = 0;    //记录正弦公式中间值
                Point prevP = new Point(0, 0);    //临时记录上一个画的点

                bool isFirst = true;
                for (int j = y1; j <= y2; j++)
                {
                    // The sine offset is rounded to a whole pixel. For example, at zoom 100 the
                    // second point has phase 0.5, which gives 3.5·sin 0.5 ≈ 1.68, so it is drawn
                    // at x+2.
                    int two = x + Convert.ToInt32(A*Math.Sin(temp)); //根据正弦曲线，求曲线X坐标
                    if (isFirst)
                    {
                        // The first point has no previous point, so a zero-length segment is drawn
                        // there.
                        e.Graphics.DrawLine(Pens.Blue, new Point(two, j), new Point(two, j));
                    }
                    else
                    {
                        e.Graphics.DrawLine(Pens.Blue, prevP, new Point(two, j)); //画线
                    }
                    prevP = new Point(two, j);  //暂存当前点
                    isFirst = false;
                    temp += step;

                }
            }
        }		
	}
}
