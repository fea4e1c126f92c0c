/*
 * Displays controller records as WinForms tree nodes and keeps the tree and its data in step. Each
 * node wraps a TCCData record, and that record's owner points back to the node. updateStats walks
 * a subtree, combining each record's own counts with the downward counts passed in from its
 * ancestors, then rewrites each label. handleDragTo sends a drop to a per-type handler or to
 * moveTo; moveTo always attaches a clone and detaches the original unless it is a template. Static
 * helpers scan a TreeView children-first to tidy and verify nodes, find nodes, and rebuild system
 * nodes from a list of systems.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Vrf.Core;
using LanriDor;
using LanriDor.Classes.ProjectOverviewNodes;
using LanriDor.Components;
using LanriDor.Properties;
using TSApplication = LanriDor.TSApplication;
using TSystem = LanriDor.TSystem;

namespace ValnoVo
{
	/// <summary>
	/// Base node for every controller entry; subclasses may override the three virtual flags and
	/// canDrop.
	/// </summary>
	public class TCCNode : TreeNode
	{
		public static TSApplication.TTranslatedText txt { get; set; }
		public TCCData ccData { get; set; }
		/// <summary>
		/// Set by updateStats to this subtree's totals plus the downward stats from ancestors;
		/// summaryText and the error checks read it.
		/// </summary>
		public statsSummary summaryStats { get; set; }
		/// <summary>
		/// Assigned by verifyTCCNode with this node's messages from the last verify pass.
		/// </summary>
		public List<string> errors { get; set; }
		/// <summary>
		/// Shared by all nodes and trees; verifyTreeView clears it and then appends every node's
		/// errors to it.
		/// </summary>
		public static List<string> errList = new List<string>();

		/// <summary>
		/// The data must be complete here, because updateSummaryStats reads ccData and rewrites
		/// Text straight away.
		/// </summary>
		public TCCNode(TCCData pCCData)
			: base(pCCData.Name)
		{
			ccData = pCCData;
			Name = pCCData.Name;
			ImageIndex = SelectedImageIndex = ccData.IMAGE_INDEX;

			pCCData.owner = this; // you need to know who owns this node
			// A new node has no children yet, so its stats come only from its own data and empty
			// downward stats.
			updateSummaryStats();
		}

		#region Properties
		public virtual bool CanRemove { get { return true; } }
		public virtual bool NeedToSave { get { return true; } }
		public virtual bool HasContextMenu { get { return true; } }
		#endregion

		#region Construction
		/// <summary>
		/// Starts a new recursion with empty downward stats; called on a root node, it refreshes
		/// the stats and labels of the whole subtree.
		/// </summary>
		public void updateSummaryStats()
		{
			summaryStats = updateStats(new statsSummary());
		}

		/// <summary>
		/// Leaves ccData null and, unlike the other constructor, does not set owner or compute
		/// stats; the caller must assign ccData before using the node.
		/// </summary>
		public TCCNode()
		{

		}

		/// <summary>
		/// Each call builds fresh specialised data for the type and wraps it in the matching node
		/// subclass.
		/// </summary>
		public static TCCNode CreateInstance(TCCData.eCCType type)
		{
			switch (type)
			{
				case TCCData.eCCType.AMY:
					return new PAimsNode(TCCData.newSpecialisedTCCData(type));

				case TCCData.eCCType.PAIMSModuleController:
					var data = TCCData.newSpecialisedTCCData(type);
					TCCNode node = new PAimsModuleNode();
					// Set after construction, so owner is not linked and stats are not computed
					// for this node here.
					node.ccData = data;
					return node;

				case TCCData.eCCType.COMMS_ADAPTOR_AUTO:
					// The cast assumes the factory returns a TCCData_CA_Auto for this type; if
					// not, it throws InvalidCastException.
					return new CommunicationAdapterNode((TCCData_CA_Auto) TCCData.newSpecialisedTCCData(type));

				default:
					return new TCCNode(TCCData.newSpecialisedTCCData(type));
			}
		}

		/// <summary>
		/// Counts are added only when OU plus IU is above zero; e.g. text "S1", series "X", 3 OUs,
		/// 10 IUs, 2 uncontrolled gives "S1 (X) [3 OU, 10/2 IU]".
		/// </summary>
		public string summaryText()
		{
			string lText = ccData.ToString();
			if (summaryStats != null)
			{
				if (summaryStats.numOUs + summaryStats.numIUs > 0)
				{
					lText += GetSystemNodeSeriesName(ccData);
					lText += string.Format(" [{0} OU, {1}/{2} IU]", summaryStats.numOUs, summaryStats.numIUs, summaryStats.numIUsUncontrolled);
				}
			}
			return lText;
		}

		/// <summary>
		/// Returns " (name)" only for system data with a non-empty type name; otherwise it returns
		/// an empty string.
		/// </summary>
		private string GetSystemNodeSeriesName(TCCData node)
		{
			string seriesName = string.Empty;

			var systemNode = node as TCCData_System;
			if (systemNode != null)
			{
				string lDtailStr = systemNode.systemObj.LegacyModel.GetSystemTypeName();
				if (!string.IsNullOrEmpty(lDtailStr))
				{
					seriesName = string.Format(" ({0})", lDtailStr);
				}
			}

			return seriesName;
		}

		public void addChild(TCCNode pChild)
		{
			Nodes.Add(pChild);
			// don't need to update summaryStats because we add IU childs to the CC we don't calc them from child
		}

		#region Cloneable
		/// <summary>
		/// The data is cloned separately and its owner is pointed at the clone, so the copy's
		/// record refers back to the copy and not to the original.
		/// </summary>
		public override object Clone()
		{
			TCCNode lClone = null;
			lClone = (TCCNode)base.Clone();
			lClone.ccData = (TCCData)ccData.Clone();
			lClone.ccData.owner = lClone;

			// TreeView is used without a null check, so the node being cloned must be attached to
			// a tree.
			if (!TreeView.IsDisposed)
			{
				if (IsVisible)
				{
					lClone.EnsureVisible();
				}
				if (IsExpanded)
				{
					lClone.Expand();
					// copy expanded state
					if (ccData is TCCData_System)
					{
						foreach (var newNode in lClone.Nodes.OfType<IndoorNode>())
						{
							// Matches each cloned indoor node to its original by IndoorUnit
							// equality; the Cast requires every child of this node to be a
							// TCCNode.
							var oldNode = Nodes.Cast<TCCNode>().FirstOrDefault(old => old is IndoorNode && ((IndoorNodeData)old.ccData).IndoorUnit.Equals(newNode.ccData.IndoorUnit));
							if (oldNode != null && oldNode.IsExpanded)
							{
								newNode.Expand();
							}
						}
					}
				}
			}

			return lClone;
		}
		#endregion
		/// <summary>
		/// After this call ccData is null, so most other members of this node can no longer be used
		/// on it.
		/// </summary>
		public void Remove()
		{
			if (ccData != null)
			{
				ccData.Remove();
			}
			// Under Mono, detaching the selected expanded node collapses it first, and the
			// AfterCollapse handler saves the tree with this node still in it, so the data is
			// dropped only once the node is detached.
			if (TreeView != null && !TreeView.IsDisposed)
			{
				base.Remove();
			}
			ccData = null;
		}
		#endregion

		#region Drag Drop Handling
		/// <summary>
		/// The checks run in order and the first match wins: link onto system, selector onto
		/// system, intelligent and web controllers, which ignore the destination, then link onto
		/// adaptor, then the general move. A null destination means the tree root.
		/// </summary>
		public virtual void handleDragTo(TCCNode destinationNode, TreeView treeView)
		{
			if (ccData.CCType == TCCData.eCCType.LINK && destinationNode != null && destinationNode.ccData.CCType == TCCData.eCCType.SYSTEM)
			{
				// Finds the link above the system; if there is none, a new link is made at the
				// root and the system is moved under it. The original destinationNode is then
				// detached.
				TCCNode systemNode = destinationNode.findOrCreateAncestorNode(ccData.CCType, treeView);

				// Only a drag within the same tree copies the link's children and removes the
				// dragged link; from another tree only the found or created link is kept.
				if (TreeView.Equals(treeView))
				{
					foreach (TCCNode key in Nodes)
					{
						systemNode.addChild((TCCNode)key.Clone());
					}

					Remove();
				}

				systemNode.Expand();
				return; // done
			}

			if (ccData.CCType == TCCData.eCCType.COOL_HEAT_SELECTOR && destinationNode != null && destinationNode.ccData.CCType == TCCData.eCCType.SYSTEM)
			{
				HandleCoolHeatSelectorDrop(destinationNode, treeView);
				return; // done
			}

			if (ccData.CCType == TCCData.eCCType.INTELLIGENT_CONTROLLER)
			{
				HandleIntelligentControllerDrop(treeView);
				return;
			}

			if (ccData.CCType == TCCData.eCCType.WEB_CONTROLLER)
			{
				HandleWebControllerDrop(treeView);
				return;
			}

			if (ccData.CCType == TCCData.eCCType.LINK && destinationNode != null && destinationNode.ccData.CCType == TCCData.eCCType.COMMS_ADAPTOR_AUTO)
			{
				// Dropping a link onto the adaptor that already holds it changes nothing.
				if (destinationNode.Nodes.Contains(this))
				{
					return; //Return if would recreate same structure
				}

				const int MaxLinksForCA = 2;

				// When the adaptor already has two links, a new adaptor is named from the count of
				// adaptor children under the BIG_CC ancestor, e.g. two existing gives "CA 3". The
				// destination must have such an ancestor, because a null result is used without a
				// check.
				if (destinationNode.Nodes.Count >= MaxLinksForCA)
				{
					TCCNode lAutoSelectCAParentNode = destinationNode.findAncestorNode(TCCData.eCCClass.BIG_CC,
						treeView);
					var lAutoSelectCANode =
						new CommunicationAdapterNode(
							new TCCData_CA_Auto("CA " +
												(lAutoSelectCAParentNode.Nodes.OfType<CommunicationAdapterNode>()
													.Count() + 1),
												pIsTemplate: false));
					lAutoSelectCAParentNode.addChild(lAutoSelectCANode);
					moveTo(lAutoSelectCANode, treeView);
				}
				else
				{
					moveTo(destinationNode, treeView);
				}
				return;
			}
			// Small controllers and systems dropped onto a system are sent to an FSM or SC group
			// above it; if none exists, one is created at the root and the system moves under it.
			if (ccData.CCClass == TCCData.eCCClass.SMALL_CC || ccData.CCType == TCCData.eCCType.SYSTEM)
			{
				if (destinationNode != null && destinationNode.ccData.CCType == TCCData.eCCType.SYSTEM)
				{
					TCCData.eCCType newDestinationControllerGroupType = TCCData.CheckDragItemForFSM(ccData)
						? TCCData.eCCType.FSM_GROUP
						: TCCData.eCCType.SC_GROUP;
					destinationNode = destinationNode.findOrCreateAncestorNode(newDestinationControllerGroupType , treeView);
				}
			}
			moveTo(destinationNode, treeView);
		}

		private void HandleIntelligentControllerDrop(TreeView treeView)
		{
			// The clone is taken before Remove, which detaches the node and nulls its data.
			TCCNode newIcMasterNode = (TCCNode)Clone();

			// A template drop creates a new controller with fresh input and output links; a drop
			// from the tree moves the existing one to the root.
			if (ccData.isTemplate)
			{
				TCCNode inputLink = new TCCNode(TCCData.newSpecialisedTCCData(TCCData.eCCType.LINK));
				TCCNode outputLink = new TCCNode(TCCData.newSpecialisedTCCData(TCCData.eCCType.LINK));

				newIcMasterNode.addChild(inputLink);
				newIcMasterNode.addChild(outputLink);
			}
			else
			{
				Remove();
			}

			treeView.Nodes.Add(newIcMasterNode);
			newIcMasterNode.EnsureVisible();
			newIcMasterNode.Expand();
			TfrmMain.Current.SetProjectChangedState();
		}

		private void HandleWebControllerDrop(TreeView treeView)
		{
			TCCNode newWebNode = (TCCNode)Clone();

			// Same pattern as the intelligent controller, with a single new link.
			if (ccData.isTemplate)
			{
				TCCNode link = new TCCNode(TCCData.newSpecialisedTCCData(TCCData.eCCType.LINK));
				newWebNode.addChild(link);
			}
			else
			{
				Remove();
			}

			treeView.Nodes.Add(newWebNode);
			newWebNode.EnsureVisible();
			newWebNode.Expand();
			TfrmMain.Current.SetProjectChangedState();
		}

		/// <summary>
		/// A template finds or creates a selector above the system. A placed selector takes the
		/// system under it, but only when the system has no selector ancestor already.
		/// </summary>
		private void HandleCoolHeatSelectorDrop(TCCNode pDestNode, TreeView pTv)
		{
			if (ccData.isTemplate)
			{
				pDestNode.findOrCreateAncestorNode(ccData.CCType, pTv);
			}
			else if (pDestNode.findParentsByType(ccData.CCType).Count == 0)
			{
				pDestNode.moveTo(this, pTv);
			}
		}

		/// <summary>
		/// The search starts with this node itself. When nothing matches, a clone of this node is
		/// moved under a new node at the root; this instance is then detached unless it is a
		/// template, and callers must use the returned node.
		/// </summary>
		private TCCNode findOrCreateAncestorNode(TCCData.eCCType pType, TreeView pTv)
		{
			TCCNode _temp = this;
			// reverse linear search up tree for matching ancestor
			while (_temp.ccData.CCType != pType && _temp.Parent != null)
			{
				_temp = _temp.Parent as TCCNode;
			}
			// if not found, create one attached to the root
			if (_temp.ccData.CCType != pType)
			{
				_temp = new TCCNode(TCCData.newSpecialisedTCCData(pType));
				moveTo(_temp, pTv);
				pTv.Nodes.Add(_temp);
			}

			return _temp;
		}

		/// <summary>
		/// Same upward walk, matching by class; returns null when the root is reached with no
		/// match.
		/// </summary>
		private TCCNode findAncestorNode(TCCData.eCCClass pClass, TreeView pTv)
		{
			TCCNode lTempNode = this;
			// reverse linear search up tree for matching ancestor
			while (lTempNode.ccData.CCClass != pClass && lTempNode.Parent != null)
			{
				lTempNode = lTempNode.Parent as TCCNode;
			}

			if (lTempNode.ccData.CCClass != pClass)
				lTempNode = null;
			
			return lTempNode;
		}

		/// <summary>
		/// Moves by cloning. base.Remove detaches the original without calling ccData.Remove,
		/// because the clone carries a copy of the record; templates stay in place and only a copy
		/// is added.
		/// </summary>
		public void moveTo(TCCNode pDestNode, TreeView pTV)
		{
			TCCNode moved = (TCCNode)Clone();

			if (!ccData.isTemplate)
			{
				base.Remove();
			}
			if (pDestNode != null)
			{ 
				pDestNode.addChild(moved);
			}
			else
			{
				pTV.Nodes.Add(moved);
			}
			moved.EnsureVisible();

			TfrmMain.Current.SetProjectChangedState();
		}

		/// <summary>
		/// Before this node goes, every SYSTEM node in its subtree, including itself, is copied to
		/// the root, so systems outlive a deleted controller. With a null tree they are removed
		/// with it, and the second Remove on an already removed system does nothing because ccData
		/// is null and the node is detached.
		/// </summary>
		public void doRemove(TreeView pTV)
		{
			if (ccData.isTemplate)
			{
				// dont touch templates
			}
			else
			{
				List<TCCNode> lNodeList = findAllByType(TCCData.eCCType.SYSTEM);
				if (pTV != null)
				{
					foreach (TCCNode systemNode in lNodeList)
					{
						TCCNode systemCopy = systemNode.Clone() as TCCNode;
						pTV.Nodes.Add(systemCopy);
						systemNode.Remove();
					}
				}
				Remove();
			}
		}

		[Obsolete("Deprecated remove when done.")]
		public void doRemoveOLD(TreeView pTV)
		{
			if (ccData.isTemplate)
			{
				// dont touch templates
			}
			else
			{
				foreach (object item in Nodes)
				{
					if (item is TCCNode)
					{
						(item as TCCNode).doRemove(pTV);
					}
				}

				if (pTV != null)
				{
					if (ccData.CCType == TCCData.eCCType.SYSTEM)
					{
						TCCNode lClone = (TCCNode)this.Clone();
						pTV.Nodes.Add(lClone);
					}
				}
				base.Remove();
			}
		}

		/// <summary>
		/// Each child gets the incoming downward stats plus this node's downward part, and each
		/// child's returned totals are added to ret. The stored summary adds the incoming downward
		/// stats, but the return value does not, so the parent never counts ancestor stats twice.
		/// E.g. root A with child B: B shows B plus A's downward part and returns B; the root shows
		/// A plus B.
		/// </summary>
		private statsSummary updateStats(statsSummary pDownwardStats)
		{
			ccData.updateSummaryStats();
			statsSummary ret = (statsSummary)ccData.summaryStats.Clone();
			// add all downward AmyIs that we are NOT
			statsSummary me = (statsSummary)ret.Clone();
			statsSummary newDown = pDownwardStats + me.selectDownwards();

			foreach (object item in Nodes)
			{
				if (item is TCCNode)
				{
					statsSummary newStats = (item as TCCNode).updateStats(newDown);
					ret += newStats;
				}
			}

			// some CCs have special rules eg Web Controller, tweeks its stats
			ccData.adjustNodeStats(ret, this);
			// our new downwards becomes for the next guy up the tree
			summaryStats = ret + pDownwardStats;
			updateText();
			return ret;
		}

		/// <summary>
		/// Has a side effect: Text is rebuilt from the current stats.
		/// </summary>
		public override string ToString()
		{
			updateText();
			return Text;
		}

		public void updateText()
		{
			Text = summaryText();
		}

		/// <summary>
		/// A null target means the root and is allowed only when the data can be a root. Drops onto
		/// templates, onto this node or into its own subtree, and pairs rejected by the data rules
		/// are refused.
		/// </summary>
		public virtual bool canDrop(TCCNode pTo)
		{
			bool ok = true;
			if (pTo == null)
			{
				if (!ccData.canBeRoot)
				{
					ok = false;
				}
			}
			else
			{
				// other checks
				if (pTo.ccData.isTemplate)
				{
					ok = false;
				}
				else
				{
					if (isSubNodeOf(pTo, this))
					{
						ok = false;
					}
					else
					{
						if (!TCCData.ccCanDragTo(pTo.ccData, ccData))
						{
							ok = false;
						}
					}
				}
			}
			return ok;
		}
		#endregion

		#region Static Tree Manipulation Methods
		// Note: these are TCCNode-only

		public static void updateTreeView(TreeView pTV)
		{
			// Tidying comes first, then stats are rebuilt from each root, then verification runs,
			// so the checks see fresh stats.
			if (pTV != null)
			{
				tidyTreeView(pTV, null);
				foreach (object item in pTV.Nodes)
				{
					if (item is TCCNode)
					{
						// updateStats should really be done on the root nodes
						// since it does a outward recursive manner it will update the entire tree
						// assuming all nodes are connected to the roots via parents
						// therefore this vastly simplifies the redraw code
						(item as TCCNode).updateSummaryStats();
					}
				}

				// Verify errors are only written to the console here; nodes are also coloured by
				// verifyTCCNode.
				verifyTreeView(pTV, 
					delegate(string s)
					{
						// display the error list for now
						Console.WriteLine(@"Node Verify Error: " + s);
					});
			}
		}

		/// <summary>
		/// Post-order: children are visited before their parent, so result lists run children
		/// first. A null match function matches every node, and non-TCCNode children arrive as null
		/// and are skipped.
		/// </summary>
		private static void scanTCCNodes(TCCNode pNode, TCCNodeScanMatchFunc pMatchFunc, TCCNodeScanActionFunc pActionFunc, TCCNodeScanErrorFunc pErrorFunc, List<TCCNode> pResultSet)
		{
			if (pNode != null)
			{
				foreach (object item in pNode.Nodes)
				{
					scanTCCNodes(item as TCCNode, pMatchFunc, pActionFunc, pErrorFunc, pResultSet);
				}
				if (pMatchFunc == null || pMatchFunc(pNode))
				{
					if (pActionFunc != null)
					{
						pActionFunc(pNode, pErrorFunc, pResultSet);
					}
					if (pResultSet != null)
					{
						pResultSet.Add(pNode);
					}
				}
			}
		}

		/// <summary>
		/// Only top-level TCCNode roots start a scan; their descendants are reached by recursion.
		/// </summary>
		private static void scanTreeView(TreeView pTV, TCCNodeScanMatchFunc pMatchFunc, TCCNodeScanActionFunc pFunc, TCCNodeScanErrorFunc pErrorFunc, List<TCCNode> pResultSet)
		{
			if (pTV != null)
			{
				foreach (object item in pTV.Nodes)
				{
					if (item is TCCNode)
					{
						scanTCCNodes(item as TCCNode, pMatchFunc, pFunc, pErrorFunc, pResultSet);
					}
				}
			}
		}

		private static void verifyTCCNode(TCCNode pNode, TCCNodeScanErrorFunc pErrorFunc, List<TCCNode> pResultSet)
		{
			// Errors are judged against the node's current summaryStats, so stats must be up to
			// date before this runs.
			List<string> lErrors = pNode.ccData.getErrors(pNode.summaryStats);

			foreach (var lErrorString in lErrors)
			{
				pErrorFunc(lErrorString);
			}

			var dbMappedData = pNode.ccData as ITCCData_DBMapped;
			if (dbMappedData != null)
			{
				var dataObject = dbMappedData.DataObject;
				if (dataObject.IsFormer)
				{
					// The translated format string receives the model as {0} and the controller
					// type name as {1}.
					var formerErrorString = String.Format(TSApplication.Instance.translateString(1891), dataObject.Model, dataObject.CCTypeName);
					lErrors.Add(formerErrorString);
					pErrorFunc(formerErrorString);
				}
			}

			// Nodes with errors turn red and are scrolled into view with their parent expanded;
			// nodes without errors get their colour reset.
			if (lErrors.Count > 0)
			{
				pNode.BackColor = System.Drawing.Color.Red;
			}
			else
			{
				pNode.BackColor = System.Drawing.Color.Transparent;
			}
			errList.AddRange(lErrors);
			pNode.errors = lErrors;

			if (pNode.errors.Count > 0)
			{
				if (pNode.Parent != null)
				{
					pNode.Parent.Expand();
				}
				pNode.EnsureVisible();
			}
		}
		/// <summary>
		/// Clearing first makes errList hold only the errors from this pass.
		/// </summary>
		public static void verifyTreeView(TreeView pTV, TCCNodeScanErrorFunc pErrorFunc)
		{
			errList.Clear();
			scanTreeView(pTV,
				null,
				verifyTCCNode,
				pErrorFunc, null);
		}

		private static void tidyTCCNode(TCCNode pNode, TCCNodeScanErrorFunc pErrorFunc, List<TCCNode> pResultSet)
		{
			pNode.ccData.doTidy();
		}
		/// <summary>
		/// Calls doTidy on every node's data, children before parents.
		/// </summary>
		public static void tidyTreeView(TreeView pTV, TCCNodeScanErrorFunc pErrorFunc)
		{
			scanTreeView(pTV,
				null,
				tidyTCCNode,
				pErrorFunc, null);
		}

		/// <summary>
		/// The result includes this node when it matches, and lists children before parents.
		/// </summary>
		public List<TCCNode> findAllByType(TCCData.eCCType pType)
		{
			List<TCCNode> ret = new List<TCCNode>();
			scanTCCNodes(this, delegate(TCCNode n) { return n.ccData.CCType == pType; }, null, null, ret);

			return ret;
		}

		public static List<TCCNode> findAllByType(TreeView pTV, TCCData.eCCType pType)
		{
			List<TCCNode> ret = new List<TCCNode>();
			// Every root is cast to TCCNode; roots whose data has been cleared are skipped.
			foreach (TCCNode node in pTV.Nodes)
			{
				if (node.ccData != null)
				{
					var matches = node.findAllByType(pType);
					ret.AddRange(matches);
				}
			}
			return ret;
		}

		/// <summary>
		/// Returns the first system whose legacy model id matches, searching roots in order, or
		/// null when none matches.
		/// </summary>
		public static TCCNode findSystemById(TreeView pTV, int systemId)
		{
			TCCNode retNode = null;
			foreach (TCCNode node in pTV.Nodes)
			{
				retNode = node.ScanForSingleNode(n => n.ccData.CCType == TCCData.eCCType.SYSTEM &&
				                                      n.ccData is TCCData_System &&
				                                      ((TCCData_System) n.ccData).systemObj != null &&
				                                      ((TCCData_System) n.ccData).systemObj.LegacyModel.id == systemId);
				if (retNode != null)
					break;
			}
			return retNode;
		}

		/// <summary>
		/// Pre-order, unlike scanTCCNodes: the node is tested before its children, and the first
		/// hit stops the search.
		/// </summary>
		private TCCNode ScanForSingleNode(TCCNodeScanMatchFunc pMatchFunc)
		{
			if (pMatchFunc != null)
			{
				if (pMatchFunc(this))
				{
					return this;
				}
				TCCNode retNode = null;
				foreach (TCCNode childNode in Nodes)
				{
					retNode = childNode.ScanForSingleNode(pMatchFunc);
					if (retNode != null)
						break;
				}
				return retNode;
			}
			return null;
		}

		/// <summary>
		/// Lists every matching ancestor, nearest first; this node itself is not included.
		/// </summary>
		public List<TCCNode> findParentsByType(TCCData.eCCType pType)
		{
			List<TCCNode> ret = new List<TCCNode>();
			TCCNode lTempNode = this.Parent as TCCNode;
			while (lTempNode != null)
			{
				if (lTempNode.ccData.CCType == pType)
				{
					ret.Add(lTempNode);
				}
				lTempNode = lTempNode.Parent as TCCNode;
			}

			return ret;
		}
		#endregion

		private delegate bool TCCNodeScanMatchFunc(TCCNode pNode);
		private delegate void TCCNodeScanActionFunc(TCCNode pNode, TCCNodeScanErrorFunc pErrorFunc, List<TCCNode> pResultSet);
		public delegate void TCCNodeScanErrorFunc(string pError);

		/// <summary>
		/// Reconciles system nodes with the given list. Nodes whose model is missing are removed;
		/// the rebuild that follows then returns early for them because their data is now null.
		/// Systems with no node are added at the root.
		/// </summary>
		public static void updateSystems(TreeView pTV, IEnumerable<SystemModel> pSysList)
		{
			if (pTV.IsDisposed)
			{
				return;
			}
			List<TCCNode> systemNodes = findAllByType(pTV, TCCData.eCCType.SYSTEM);
			var currentSystems = new List<SystemModel>();

			// iterate over all existing system nodes
			foreach (TCCNode lSysNode in systemNodes)
			{
				SystemModel lSysObj = ((TCCData_System)lSysNode.ccData).systemObj;
				if (!pSysList.Contains(lSysObj))
				{
					// delete any sys node that doesn't exist in the supplied system list
					lSysNode.doRemove(null);
				}
				else
				{
					// remember the systems that exist in both lists
					currentSystems.Add(lSysObj);
				}

				// Children are always rebuilt from the model: indoor units first, then interface
				// adaptors.
				lSysNode.Nodes.Clear();
				BuildIndoorNodes(lSysNode, pTV);
				BuildInterfaceAdapterNodes(lSysNode, pTV);
			}

			// iterate over all existing systems
			foreach (SystemModel lSysObj in pSysList)
			{
				if (!currentSystems.Contains(lSysObj))
				{
					// add any new systems that aren't represented in the tree list
					pTV.Nodes.Add(new TCCNode(new TCCData_System("System " + lSysObj.LegacyModel.SystemName, lSysObj)));
				}
			}
		}

		private static void BuildInterfaceAdapterNodes(TCCNode systemNode, TreeView pTV)
		{
			var systemTccData = (TCCData_System)systemNode.ccData;
			if (systemTccData == null || pTV.ImageList == null)
			{
				return;
			}

			TSystem lSysObj = systemTccData.systemObj.LegacyModel;
			// Adaptors are numbered from 1 in list order, and the number prefixes the label, e.g.
			// "1 " plus the adaptor text.
			foreach (var pair in systemTccData.systemObj.InterfaceAdaptors.Select((a, i) => new {Num = i+1, Adapter = a}))
			{
				var adaptorNode = InterfaceAdapterNode.CreateInstance(pair.Adapter);
				adaptorNode.Text = pair.Num + " " + adaptorNode.Text;
				systemNode.Nodes.Add(adaptorNode);
			}
		}

		private static void BuildIndoorNodes(TCCNode systemNode, TreeView pTV)
		{
			var systemTccData = (TCCData_System)systemNode.ccData;
			if (systemTccData == null || pTV.ImageList == null)
			{
				return;
			}

			TSystem lSysObj = systemTccData.systemObj.LegacyModel;
			foreach (var iu in lSysObj.DrawingObjects.OfType<TIndoor>().ToList())
			{
				// The image is looked up by the group id as a key; IndexOfKey gives -1 when the
				// key is missing.
				int lGroupIndex = pTV.ImageList.Images.IndexOfKey(iu.IndoorDataObject.division.group.id.ToString());
				var indoorNode = IndoorNode.CreateInstance(iu.Model, iu, lSysObj, lGroupIndex);
				systemNode.Nodes.Add(indoorNode);

				BuildControllerNodesForIndoorNodes(indoorNode);
			}
		}

		/// <summary>
		/// Controller children not returned by GetControllerNodes are removed, and returned
		/// controllers that are not yet children are added.
		/// </summary>
		private static void BuildControllerNodesForIndoorNodes(IndoorNode indoorNode)
		{
			var existedControllerNodes = indoorNode.Nodes.OfType<ControllerNode>().ToList();
			var existedControllers = indoorNode.GetControllerNodes().ToList();

			foreach (var controller in existedControllerNodes.Where(controller => !existedControllers.Contains(controller)).ToList())
			{
				controller.doRemove(null);
			}

			foreach (var controller in existedControllers.Where(controller => !existedControllerNodes.Contains(controller)).ToList())
			{
				indoorNode.addChild(controller);
			}
		}

		/// <summary>
		/// All flags are reset first. A system is then flagged if it sits directly under a link
		/// whose direct children include a small controller with capacity, or anywhere under a root
		/// big controller with capacity. Warnings and tab icons are refreshed at the end.
		/// </summary>
		public static void UpdateSystemControllers(TreeView pTV)
		{
			var systemNodes = findAllByType(pTV, TCCData.eCCType.SYSTEM);
			foreach (TCCNode node in systemNodes)
			{
				var sys = node.ccData as TCCData_System;
				if (sys != null)
				{
					sys.systemObj.HasCentralController = false;
				}
			}

			var linkNodes = findAllByType(pTV, TCCData.eCCType.LINK);
			foreach (var node in linkNodes)
			{
				var hasSmallCC = node.Nodes.Cast<TCCNode>().Any(tccNode => tccNode.ccData.CCClass == TCCData.eCCClass.SMALL_CC && tccNode.ccData.summaryStats.smallCCCapacity > 0);
				if (hasSmallCC)
				{
					foreach (var subNode in node.Nodes.Cast<TCCNode>().Where(node1 => node1.ccData.CCType == TCCData.eCCType.SYSTEM))
					{
						var sys = subNode.ccData as TCCData_System;
						if (sys != null)
						{
							sys.systemObj.HasCentralController = true;
						}
					}
				}
			}

			var bigCCNodes = pTV.Nodes.OfType<TCCNode>().Where(node => node.ccData != null && node.ccData.CCClass == TCCData.eCCClass.BIG_CC && node.ccData.summaryStats.bigCCCapacity > 0);
			var SCNodes = new List<TCCNode>();
			foreach (var node in bigCCNodes)
			{
				scanTCCNodes(node, n => n.ccData != null && n.ccData.CCType == TCCData.eCCType.SYSTEM, null, null, SCNodes);
			}
			foreach (var node in SCNodes)
			{
				var sys = node.ccData as TCCData_System;
				if (sys != null)
				{
					sys.systemObj.HasCentralController = true;
				}
			}

			foreach (var node in systemNodes)
			{
				var sys = node.ccData as TCCData_System;
				if (sys != null)
				{
					SystemModel.UpdateControllerWarnings(sys.systemObj);
				}
			}

			DrawingPanel.UpdateAllSystemTabIcons();
		}

		/// <summary>
		/// True when both nodes are the same or the first lies anywhere below the second.
		/// </summary>
		private static bool isSubNodeOf(TreeNode pSearchForNode, TreeNode pSearchFromNode)
		{
			if (pSearchForNode == pSearchFromNode)
			{
				return true;
			}
			if (pSearchForNode != null && pSearchFromNode != null)
			{
				foreach (object item in pSearchFromNode.Nodes)
				{
					TreeNode itemNode = item as TreeNode;
					if (isSubNodeOf(pSearchForNode, itemNode))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Removes with a null tree, so systems inside these subtrees are removed too instead of
		/// being moved to the root.
		/// </summary>
		public static void deleteAll(List<TCCNode> pNodeList)
		{
			foreach (TCCNode lNode in pNodeList)
			{
				lNode.doRemove(null);
			}
		}
	}
}
