/*
 * Collects and groups equipment for the print preview's parts lists, and builds the indoor unit
 * table and drawing bricks. Controller counts come from the tree view: GetProjectControllers picks
 * a scope, then asks GetControllersNodeList for the nodes of each controller type and groups them
 * into TSystemControllerGroup entries in a fixed type order. The other grouping helpers walk the
 * model's ArrayLists with a linear search, adding to a quantity when a model is already listed and
 * appending a new entry otherwise, so output order follows first appearance. printIDUList fills a
 * three-level TPrintTable whose row strings use the column keys declared on its bands, and the
 * GetDrawing overloads wrap a drawing in a DrawingBrick with a translated title.
 */
namespace LanriDor {
	using System;
	using System.Collections.Generic;
	using System.Linq;


	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections;



	using DevExpress.XtraPrinting;
	using DevExpress.XtraPrinting.Native;
	using Vrf.Core;
	using System.Drawing.Printing;
	using ValnoVo;
	using LanriDor.Components;
	using LanriDor.Design;
	using Vrf.Presentation;
	using Apitron.PDF.Rasterizer;
	using DevExpress.XtraBars;
	using DevExpress.XtraTreeList.Nodes;

	public partial class TfrmPrintPreview: Form {

		/// <summary>
		/// Returns TSystemControllerGroup entries for the whole tree or for one system's part of
		/// it. Only the first entry of systems sets the scope, and when print-all is off the scope
		/// is the parent of that system's node. If systems[0] is not a TSystem or its node is not
		/// found, parent stays null while searchAll is false, so every lookup yields nothing and
		/// the result is empty.
		/// </summary>
		public ArrayList GetProjectControllers(TreeView pTV, ArrayList systems, bool isPrintAllSystem) {
			var result = new ArrayList();

			var parent = default(TCCNode);
			var searchAll = true;

			// An empty systems list keeps searchAll true even when isPrintAllSystem is false, so
			// the whole tree is searched.
			if (!isPrintAllSystem && systems.Count > 0) {
				searchAll = false;
				var system = systems[0] as TSystem;
				if (system != null) {
					var systemNode = TCCNode.findSystemById(pTV, system.id);
					if (systemNode != null) {
						parent = systemNode.Parent as TCCNode;
					}
				}
			}

			// The call order fixes the order of groups in the result: AMY controllers first, then
			// PAIMS modules, then the remaining types as listed.
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.AMY);


			// For the whole tree, PAIMS modules are grouped and counted. For one system, each
			// module under the first AMY controller gets its own entry with quantity 1.
			if (searchAll) {
				FillInGroupedPaimsModuleControllers(pTV, parent, searchAll, result);
			} else {
				FillInGroupedPaimsModuleForSingleSystem(pTV, parent, result);
			}


			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.INTELLIGENT_CONTROLLER);
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.OU_SP);
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.SYSTEM_CONTROLLER);
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.IU_SP);
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.LONWORKS);
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.ON_OFF);
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.SCHEDULE_TIMER);
			// Both comms adaptor types are gathered into one list before grouping, so an AUTO node
			// and a PM node with the same part model share one entry.
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.COMMS_ADAPTOR_AUTO, TCCData.eCCType.COMMS_ADAPTOR_PM);
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.COOL_HEAT_SELECTOR);
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.WEB_CONTROLLER);
			GetGroupedProjectControllers(pTV, parent, searchAll, result, TCCData.eCCType.EMERGENCY_SHUTDOWN);

			return result;
		}

		/// <summary>
		/// Groups the nodes of the given types by ccData.partModel. Each group becomes one entry
		/// whose count is the group size and whose data is the first node's ccData. GroupBy keeps
		/// keys in order of first appearance, e.g. models A, B, A give A×2 then B×1.
		/// </summary>
		static void GetGroupedProjectControllers(TreeView pTV, TCCNode node, bool searchAll, ArrayList result, params TCCData.eCCType[] types) {
			List<TCCNode> controlls = GetControllersNodeList(pTV, node, searchAll, types);
			if (controlls.Count > 0) {
				var grouped = controlls.GroupBy(c => c.ccData.partModel);

				foreach (var grp in grouped) {
					result.Add(new TSystemControllerGroup(grp.Count(), grp.First().ccData));
				}
			}
		}


		/// <summary>
		/// Collects nodes for each type in turn. With searchAll the whole tree view is searched.
		/// Otherwise the nodes found below node and those found among its parents are both
		/// appended, and a null node adds nothing. Results are appended as found, without removing
		/// repeats.
		/// </summary>
		static List<TCCNode> GetControllersNodeList(TreeView pTV, TCCNode node, bool searchAll, params TCCData.eCCType[] types) {
			List<TCCNode> controlls = new List<TCCNode>();
			foreach (var type in types) {
				if (searchAll) {
					controlls.AddRange(TCCNode.findAllByType(pTV, type));
					continue;
				} 

				if (node != null) {
					controlls.AddRange(node.findAllByType(type));
					controlls.AddRange(node.findParentsByType(type));
				}
				
			}
			return controlls;
		}

		/// <summary>
		/// Groups PAIMS module nodes by ccData.Type rather than by part model. The Cast runs lazily
		/// while GroupBy enumerates, so a returned node that is not a PAimsModuleNode throws
		/// InvalidCastException at that point.
		/// </summary>
		static void FillInGroupedPaimsModuleControllers(TreeView treeView, TCCNode node, bool searchAll, ArrayList result) {

			var allPaimsCntrls = GetControllersNodeList(treeView, node, searchAll, TCCData.eCCType.PAIMSModuleController)
				.Cast<PAimsModuleNode>();

			var grouped = allPaimsCntrls.GroupBy(n => n.ccData.Type);

			foreach (var grp in grouped) {
				var sample = grp.First();
				result.Add(new TSystemControllerGroup(grp.Count(), sample.ccData));
			}
		}

		/// <summary>
		/// Uses only the first AMY controller found in scope and lists its direct child nodes that
		/// are PAimsModuleNode. Each gets one entry with quantity 1, without grouping. With no AMY
		/// controller nothing is added.
		/// </summary>
		static void FillInGroupedPaimsModuleForSingleSystem(TreeView treeView, TCCNode node, ArrayList result) {
			var controllers = GetControllersNodeList(treeView, node, false, TCCData.eCCType.AMY);
			if (controllers.Count > 0) {
				var paimsModules = controllers[0].Nodes.OfType<PAimsModuleNode>();
				foreach (var paimsModule in paimsModules) {
					result.Add(new TSystemControllerGroup(1, paimsModule.ccData));
				}
			}
		}


	
		/// <summary>
		/// Adds this system's controllers to pStartList and returns that same list, so entries
		/// already in it are counted into rather than duplicated; every existing entry must be a
		/// TSystemControllerGroup or the cast throws. Candidates are the project controllers plus,
		/// when set, the system's fixed-reference controllers, and only those whose systemRef
		/// equals system are counted.
		/// </summary>
		private System.Collections.ArrayList GetSystemControllers(TProject project, TSystem system, System.Collections.ArrayList pStartList) {
			System.Collections.ArrayList systemGroupedInfoBase = pStartList;
			List<TSystemController> projectSystemControllers = system.ControllersWithFixedReferenceToSystem != null
				? project.projectControllers.Cast<TSystemController>().Concat(system.ControllersWithFixedReferenceToSystem).ToList()
				: project.projectControllers.Cast<TSystemController>().ToList();
			for (int item = 0; item < projectSystemControllers.Count; item++) {
				TSystemController tsc = projectSystemControllers[item];
				if (tsc.systemRef == system) {
					string controllerPartDescription = string.Empty;
					// The model name is the return value and the part description comes back
					// through the ref argument. The description is stored only when a new group is
					// created.
					var model = _sa.TALVATOData.getSystemControllerModel(tsc.SCtype, ref controllerPartDescription);

					bool modelFound = false;
					for (int j = 0; j < systemGroupedInfoBase.Count; j++) {
						TSystemControllerGroup info = (TSystemControllerGroup)systemGroupedInfoBase[j];
						if (info.model == model) {
							info.qty++;
							// Writing the group back into the list keeps the increment if
							// TSystemControllerGroup is a value type, since a cast out of an
							// ArrayList would then yield a copy.
							systemGroupedInfoBase[j] = info;
							modelFound = true;
							break;
						}
					}
					if (!modelFound) {
						var info = new TSystemControllerGroup();
						info.qty = 1;
						info.model = model;
						info.desc = controllerPartDescription;
						systemGroupedInfoBase.Add(info);
					}

					// A controller's schedule control is counted as a further unit under its own
					// model, using the same find-or-add search. The description is cleared first
					// so it holds only this lookup's result.
					if (tsc.schedualControl != null) {
						controllerPartDescription = string.Empty;
						var scModel = _sa.TALVATOData.getSystemControllerModel(tsc.schedualControl.SCtype, ref controllerPartDescription);

						modelFound = false;
						for (int j = 0; j < systemGroupedInfoBase.Count; j++) {
							TSystemControllerGroup info = (TSystemControllerGroup)systemGroupedInfoBase[j];
							if (info.model == scModel) {
								info.qty++;
								systemGroupedInfoBase[j] = info;
								modelFound = true;
								break;
							}
						}
						if (!modelFound) {
							systemGroupedInfoBase.Add(new TSystemControllerGroup() {
								qty = 1,
								model = scModel,
								desc = controllerPartDescription
							});
						}

					}
				}
			}

			return systemGroupedInfoBase;
		}

		/// <summary>
		/// Counts panels by ModelName over the indoor units that have one; entries that are not
		/// TIndoor or have no Panel are skipped. Here found means "no match yet": it starts true
		/// and turns false when an existing group is incremented. E.g. panels P, P, Q give P×2,
		/// Q×1.
		/// </summary>
		private ArrayList GetGroupedPanels(ArrayList indoorUnits) {
			ArrayList result = new ArrayList();
			for (int i = 0; i < indoorUnits.Count; i++) {
				if (!(indoorUnits[i] is TIndoor)) {
					continue;
				}

				var panel = ((TIndoor)(indoorUnits[i])).Panel;
				if (panel == null) {
					continue;
				}

				string modelName = panel.ModelName;
				bool found = true;
				for (int j = 0; j < result.Count; j++) {
					TPanelGroup info = (TPanelGroup)result[j];
					if (info.model == modelName) {
						found = false;
						info.qty++;
						result[j] = info;
						break;
					}
				}

				if (found) {
					TPanelGroup info = new TPanelGroup();
					info.model = modelName;
					info.qty = 1;
					result.Add(info);
				}
			}
			return result;
		}

		/// <summary>
		/// Same find-or-add count, keyed on TOutdoor.Model. unitRef keeps the first unit seen of
		/// each model, and later units of that model only raise qty.
		/// </summary>
		private System.Collections.ArrayList GetGroupedOutdoorUnits(System.Collections.ArrayList outdoorUnits) {
			System.Collections.ArrayList result = new System.Collections.ArrayList();
			for (int i = 0; i < outdoorUnits.Count; i++) {
				if (!(outdoorUnits[i] is TOutdoor))
					continue;

				TOutdoor unit = (TOutdoor)outdoorUnits[i];
				bool found = true;
				for (int j = 0; j < result.Count; j++) {
					TOutdoorGroup info = (TOutdoorGroup)result[j];
					if (info.model == unit.Model) {
						found = false;
						info.qty++;
						result[j] = info;
						break;
					}
				}

				if (found) {
					TOutdoorGroup info = new TOutdoorGroup();
					info.model = unit.Model;
					info.qty = 1;
					info.unitRef = unit;
					result.Add(info);
				}
			}
			return result;
		}

		/// <summary>
		/// Counts visible header branches by headerModel, where a paired header adds 2 instead of
		/// 1; e.g. one paired and one single header of the same model give qty 3. branchRef is the
		/// first matching branch. Hidden entries, non-header entries and entries that are not
		/// TBranchImageLocation are skipped.
		/// </summary>
		private System.Collections.ArrayList GetGroupedHeaders(System.Collections.ArrayList branches) {
			System.Collections.ArrayList result = new ArrayList();
			for (int i = 0; i < branches.Count; i++) {
				if (branches[i] is TBranchImageLocation) {
					TBranchImageLocation bil = (TBranchImageLocation)branches[i];
					if (bil.visible && bil.isHeader) {
						bool found = true;
						for (int j = 0; j < result.Count; j++) {
							TBranchGroup info = (TBranchGroup)result[j];
							if (info.model == bil.headerModel) {
								found = false;
								if (bil.headerIsPaired) {
									info.qty += 2;
								} else
									info.qty++;
								result[j] = info;
								break;
							}
						}
						if (found) {
							result.Add(
								new TBranchGroup() { model = bil.headerModel, qty = bil.headerIsPaired ? 2 : 1, branchRef = bil }
								);
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Builds PrintListFormat rows with thumbnails: branches grouped by branchModelID, then a
		/// single row for solenoids. Every Branches item is cast directly to TBranchImageLocation
		/// and every DrawingObjects item to TImageObject, so any other type throws
		/// InvalidCastException.
		/// </summary>
		private System.Collections.ArrayList systemEquipmentList(TSystem system) {
			System.Collections.ArrayList result = new ArrayList();
			for (int i = 0; i < system.Branches.Count; i++) {
				TBranchImageLocation branchInfo = (TBranchImageLocation)system.Branches[i];
				bool found = false;
				for (int j = 0; j < result.Count; j++) {
					// The type checks skip rows holding other equipment, so a branch is merged
					// only with a branch of the same branchModelID.
					if ((result[j] is PrintListFormat)) {
						if ((((PrintListFormat)result[j]).equipItem is TBranchImageLocation)) {
							if (((TBranchImageLocation)((PrintListFormat)result[j]).equipItem).branchModelID == branchInfo.branchModelID) {
								PrintListFormat info = (PrintListFormat)result[j];
								info.qty++;
								found = true;
								result[j] = info;
								break;
							}
						}
					}
				}

				if (!found) {
					PrintListFormat info = new PrintListFormat();
					info.equipItem = branchInfo;
					info.qty = 1;
					info.itemImage = TImages.Branch_Right_Thumb;
					result.Add(info);
				}
			}

			for (int i = 0; i < system.DrawingObjects.Count; i++) {
				bool found = false;
				TImageObject imgObj = (TImageObject)system.DrawingObjects[i];
				// Solenoids are matched on type alone, so all of them, whatever their model, are
				// counted into the first solenoid row, which keeps the first solenoid as
				// equipItem.
				if (imgObj is TSolenoid) {
					for (int j = 0; j < result.Count; j++) {
						if ((((PrintListFormat)result[j]).equipItem is TSolenoid)) {
							found = true;
							PrintListFormat info = (PrintListFormat)result[j];
							info.qty++;
							result[j] = info;
							break;
						}
					}
					if (!found) {
						PrintListFormat info = new PrintListFormat();
						info.qty = 1;
						info.equipItem = imgObj;
						info.itemImage = TImages.solnoid_diag_thumb;
						result.Add(info);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns each distinct pipe size once, in order of first use. The size lookup depends on
		/// the pipe size id and on whether the pipe is 3-way, and pipes whose size is not found are
		/// left out. Repeats are detected with == on TSPipeSize.
		/// </summary>
		public System.Collections.ArrayList systemPipeSizes(TSystem system) {
			System.Collections.ArrayList pSizes = new System.Collections.ArrayList();
			for (int i = 0; i < system.Pipes.Count; i++) {
				TPipe pipe = (TPipe)system.Pipes[i];
				TSPipeSize ps = _sa.TALVATOData.getPipeSizeFromID(Convert.ToInt32(pipe.pipeSizeID), system.isPipe3Way(pipe));
				if (ps != null) {
					bool found = false;
					for (int j = 0; j < pSizes.Count; j++) {
						if ((TSPipeSize)pSizes[j] == ps) {
							found = true;
							break;
						}
					}
					if (!found) {
						pSizes.Add(ps);
					}
				}
			}

			return pSizes;
		}

		/// <summary>
		/// Builds and prints the indoor unit table: one level-1 row per system holding a multi-line
		/// summary, one level-2 row per indoor unit, and two level-3 rows under each unit for
		/// cooling and heating. Row data is a key=value string joined by '|', whose keys must match
		/// those given to addColumn, e.g. unitno=3|height=1.5|length=12.0|room_model=...
		/// </summary>
		private void printIDUList(DevExpress.XtraPrinting.CreateAreaEventArgs e, List<SystemModel> systemModels) {
			ArrayList systems = new ArrayList(systemModels.Select(systemModel => systemModel.LegacyModel).ToList());
			BrickGraphics gr = this.GetGraphics(e);
			// Landscape pages use TableFont; portrait pages use TableFontPortrait6.
			if (gr.PrintingSystem.PageSettings.Landscape) {
				gr.Font = TableFont;
			} else {
				gr.Font = TableFontPortrait6;
			}

			TPrintTable table = new TPrintTable();
			table.cellPadding = 2.5f;

			table.showBandHeader = true;
			var systemBand = table.addBand(_sa.translateString(16));
			systemBand.bandTitleAlignment = "C";
			systemBand.bandTitleVAlignment = "C";

			var unitNoPand = table.addBand(_sa.translateString(29));
			unitNoPand.bandTitleAlignment = "C";
			unitNoPand.bandTitleVAlignment = "C";

			var indoorModelBand = table.addBand(_sa.translateString(31));
			indoorModelBand.bandTitleAlignment = "C";
			indoorModelBand.bandTitleVAlignment = "C";

			var modeBand = table.addBand(string.Empty);
			modeBand.bandTitleAlignment = "C";
			modeBand.bandTitleVAlignment = "C";

			var nominalBand = table.addBand(_sa.translateString(33));
			nominalBand.bandTitleAlignment = "C";
			nominalBand.bandTitleVAlignment = "C";

			var correctedBand = table.addBand(_sa.translateString(35));
			correctedBand.bandTitleAlignment = "C";
			correctedBand.bandTitleVAlignment = "C";

			var conditionBand = table.addBand(_sa.translateString(38));
			conditionBand.bandTitleAlignment = "C";
			conditionBand.bandTitleVAlignment = "C";

			var furtherBand = table.addBand(_sa.translateString(40));
			furtherBand.bandTitleAlignment = "C";
			furtherBand.bandTitleVAlignment = "C";

			// furtherBand is not set here, so its height and length columns keep their own
			// translated titles.
			systemBand.overwriteColumnTitle = true;
			unitNoPand.overwriteColumnTitle = true;
			indoorModelBand.overwriteColumnTitle = true;
			modeBand.overwriteColumnTitle = true;
			nominalBand.overwriteColumnTitle = true;
			correctedBand.overwriteColumnTitle = true;
			conditionBand.overwriteColumnTitle = true;



			// The 1, 2 or 3 passed to addColumn matches the level of the data row that fills the
			// column: system is filled by the level-1 row, unit number, height, length and
			// room/model by level-2 rows, and mode, nominal, corrected and conditions by level-3
			// rows.
			systemBand.addColumn("", "system", 1, 3.2f);
			var unitNoCol = unitNoPand.addColumn("", "unitno", 2, 0.8f);
			unitNoCol.alignment = "C";
			unitNoCol.Valignment = "C";

			var heightCol = furtherBand.addColumn(_sa.translateString(420), "height", 2, 1.5f);
			heightCol.alignment = "C";
			heightCol.Valignment = "C";
			heightCol.columnTitleAlignment = "C";
			heightCol.columnTitleVAlignment = "C";

			var lenColumn = furtherBand.addColumn(_sa.translateString(41), "length", 2, 1.5f);
			lenColumn.alignment = "C";
			lenColumn.Valignment = "C";
			lenColumn.columnTitleAlignment = "C";
			lenColumn.columnTitleVAlignment = "C";

			indoorModelBand.addColumn("", "room_model", 2, 2.3f);
			modeBand.addColumn("", "cooling_heating", 3, 0.9f);

			var nominalColumn = nominalBand.addColumn("", "nominal", 3, 1.5f);
			nominalColumn.alignment = "C";

			var correctColumn = correctedBand.addColumn("", "corrected", 3, 1.5f);
			correctColumn.alignment = "C";

			conditionBand.addColumn("", "conditions", 3, 1.8f);


			for (int j = 0; j < systems.Count; j++) {
				TSystem system = (TSystem)systems[j];

				// The summary starts with the system= key and then appends text lines: outdoor
				// models and capacity ratio when there are outdoor units, the outdoor design
				// conditions, refrigerant figures for non-split systems, and the distributed
				// capacity totals.
				string leftDescriptions = "system=" + system.SystemName;

				if (system.OutdoorUnits.Count > 0) {
					leftDescriptions = leftDescriptions + "\n\n  " + _sa.translateString(439) + " :";
					for (int u = 0; u < system.OutdoorUnits.Count; u++) {
						TOutdoor unit = (TOutdoor)system.OutdoorUnits[u];
						leftDescriptions = leftDescriptions + "\n    " + unit.Model;
					}

					leftDescriptions = leftDescriptions + "\n\n  " + _sa.translateString(626) + "\n    " + system.capacityRatio.ToString("0.0") + " %";
				}

				leftDescriptions = leftDescriptions + "\n\n  " + _sa.translateString(627);
				leftDescriptions = leftDescriptions + "\n    " + _sa.translateString(202) + " : " + system.designConditions.cooling.outdoorDryBulb.ToString("0.0") + " ˚C";
				leftDescriptions = leftDescriptions + "\n    " + _sa.translateString(204) + " : " + system.designConditions.heating.outdoorDryBulb.ToString("0.0") + " ˚C; " + system.designConditions.heating.outdoorRH.ToString() + " %";

				// Per-system totals over indoor and outdoor units. tnc, tnh and osc sum the indoor
				// units' distributed cooling, heating and sensible values, and they are the totals
				// written into the summary.
				float tc = 0f;
				float tcWithoutExtension = 0f;
				float onc = 0f;
				float oc = 0f;
				float tnc = 0f;
				float nc = 0f;
				float sc = 0f;
				float osc = 0f;
				float tnh = 0f;
				float onh = 0f;
				float nh = 0f;

				for (int i = 0; i < system.DrawingObjects.Count; i++) {
					if (system.DrawingObjects[i] is TIndoor) {
						var indoor = (TIndoor)system.DrawingObjects[i];
						// Cooling for these totals is taken at high fan speed, while each unit's
						// own row below uses the unit's FanSpeed. Extension units are left out of
						// tcWithoutExtension only.
						var indoorCooling = _sa.TALVATOData.GetCoolingWithFanSpeed(indoor, TFanSpeed.High, system);
						tc += indoorCooling;
						if (!indoor.IsExtension()) {
							tcWithoutExtension += indoorCooling;
						}

						oc += indoor.correctedCooling;
						onh += indoor.correctedHeating;
						sc += indoor.correctedSensible;
						tnc += indoor.distributedCooling;
						tnh += indoor.distributedHeating;
						osc += indoor.distributedSensible;
					}
				}

				for (int i = 0; i < system.OutdoorUnits.Count; i++) {
					TOutdoor unit = (TOutdoor)system.OutdoorUnits[i];
					onc += _sa.TALVATOData.getOutdoorNominalCoolingCapacity(unit.Model);
					nc += unit.CorrectedCooling;
					nh += unit.CorrectedHeating;
				}

				if (onc != 0.0f) {
					float totalCoolingRatio = tc / onc;
					float totalCoolingRatioWithoutExtension = tcWithoutExtension / onc;
				}

				// Refrigerant figures are shown only for systems that are not split systems. The
				// pipe charge, the summed shipment charges of the outdoor units and the smallest
				// room go into CalcLimitDensity. The pipe charge is printed to 2 decimals in kg
				// and the density to 4 decimals in kg/m3.
				if (!system.splitSystem) {
					float systemVolume = TRefCalc.CalcRefForAllPipeDiameters(system, system.getSystemType(_sa.TALVATOData), _sa.TALVATOData);

					float chargeVolume = 0f;
					for (int i = 0; i < system.OutdoorUnits.Count; i++) {
						TOutdoor oUnit = (TOutdoor)system.OutdoorUnits[i];
						chargeVolume += _sa.TALVATOData.GetShippmentChargeForOU(oUnit.Model);
					}

					var ld = TRefCalc.CalcLimitDensity(systemVolume, chargeVolume, system.GetSmallestRoom());

					string limitDensity = ld.ToString("0.0000") + " kg/m3";
					string systemCharge = systemVolume.ToString("0.00") + " kg";

					leftDescriptions = leftDescriptions + "\n\n  " + _sa.translateString(318) + " : " + systemCharge;
					leftDescriptions = leftDescriptions + "\n  " + _sa.translateString(317) + " : " + limitDensity;
				}

				leftDescriptions = leftDescriptions + "\n\n  " + _sa.translateString(198);
				leftDescriptions = leftDescriptions + "\n    " + _sa.translateString(202) + " : " + tnc.ToString("0.00") + " kW";
				leftDescriptions = leftDescriptions + "\n    " + _sa.translateString(204) + " : " + tnh.ToString("0.00") + " kW";


				leftDescriptions = leftDescriptions + "\n\n  " + _sa.translateString(199);
				leftDescriptions = leftDescriptions + "\n    " + _sa.translateString(202) + " : " + tnc.ToString("0.00") + " kW";
				leftDescriptions = leftDescriptions + "\n    " + _sa.translateString(203) + " : " + osc.ToString("0.00") + " kW";
				leftDescriptions = leftDescriptions + "\n    " + _sa.translateString(204) + " : " + tnh.ToString("0.00") + " kW";

				leftDescriptions = leftDescriptions + System.Environment.NewLine + System.Environment.NewLine;

				int tableRowID = table.addDataRowLEVEL1(leftDescriptions);

				// Sorts the system's own DrawingObjects list in place, so the new order remains
				// after printing and also sets the order of the unit rows.
				var comparer = new IndoorUnitsSpecialComparerAvoidSolenoids();
				system.DrawingObjects.Sort(comparer);

				int indoorUnitIndex = 0;
				for (int i = 0; i < system.DrawingObjects.Count; i++) {
					if (system.DrawingObjects[i] is TIndoor) {

						indoorUnitIndex++;
						TIndoor indoorUnit = (TIndoor)system.DrawingObjects[i];

						string roomDescription = string.Empty;
						// Conditions default to the system's indoor design values and are replaced
						// by the room's values when the unit has room info.
						float rh = system.designConditions.cooling.indoorRH;
						float coolDB = system.designConditions.cooling.indoorDryBulb;
						float heatDB = system.designConditions.heating.indoorDryBulb;
						if (indoorUnit.roomInfo != null) {

							TRoom room = indoorUnit.roomInfo;
							rh = room.coolingRH;
							coolDB = room.coolingDB;
							heatDB = room.heatingDB;

							roomDescription = room.RoomName;
						}
						// The room name goes above the model on its own line; with no room or an
						// empty name, only the model is shown. A null RoomName fails the empty
						// check and yields a leading newline before the model.
						if (roomDescription == "") {
							roomDescription = indoorUnit.IndoorDataObject.model;
						} else {
							roomDescription = roomDescription + "\n" + indoorUnit.IndoorDataObject.model;
						}

						string lenIDU = system.getEquivalentLengthToIDU(indoorUnit).ToString("0.0");

						string condsCool = coolDB.ToString("0.0") + " ˚C; " + rh.ToString() + " %";
						string condsHeat = heatDB.ToString("0.0") + " ˚C";
						int rowIndoorID = table.addDataRowLEVEL2("unitno=" + indoorUnit.unitNumber.ToString()
							+ "|height=" + indoorUnit.elevation.ToString("0.0")
							+ "|length=" + lenIDU
							+ "|room_model=" + roomDescription,
							tableRowID);

						// Adds two level-3 rows under the unit row. The cooling row shows
						// corrected total / sensible and indoor DB with RH; the heating row shows
						// corrected heating and indoor DB only. Nominal values use the unit's
						// current fan speed.
						table.addDataRowLEVEL3("cooling_heating="
							+ _sa.translateString(202)
							+ "|nominal=" + _sa.TALVATOData.GetCoolingWithFanSpeed(indoorUnit, indoorUnit.FanSpeed, system).ToString("0.0")
							+ "|conditions=" + condsCool
							+ "|corrected=" + indoorUnit.correctedCooling.ToString("0.0") + " / " + indoorUnit.correctedSensible.ToString("0.0"),
							rowIndoorID);

						table.addDataRowLEVEL3("cooling_heating="
							+ _sa.translateString(204)
							+ "|nominal=" + _sa.TALVATOData.GetHeatingWithFanSpeed(indoorUnit, indoorUnit.FanSpeed, system).ToString("0.0")
							+ "|conditions=" + condsHeat
							+ "|corrected=" + indoorUnit.correctedHeating.ToString("0.0"),
							rowIndoorID);
					}
				}
			}

			// Print receives 0.5%, 0.5% and 99% of the client page width; e.g. a width of 800
			// gives 4, 4 and 792.
			table.Print(gr.ClientPageSize.Width * 0.005f, gr.ClientPageSize.Width * 0.005f, gr.ClientPageSize.Width * 0.99f, e);
		}

		#region printHelpers

		/// <summary>
		/// Draws s one line per \n, starting at (x, y), with each line in a rectangle the size of
		/// its measured text. Every line break moves y down by the height of "X", so spacing is
		/// fixed whatever the line holds, and empty lines still take a step. A \r before a \n stays
		/// in the drawn line. Text after the last break is drawn only if it is not empty.
		/// </summary>
		private void printMultiLineString(DevExpress.XtraPrinting.CreateAreaEventArgs e, float x, float y, string s) {
			BrickGraphics gr = this.GetGraphics(e);
			while (s.Contains("\n")) {
				int li = s.IndexOf("\n");
				string ls = s.Substring(0, li);
				gr.DrawString(ls, Color.Black, new RectangleF(x, y, gr.MeasureString(ls).Width, gr.MeasureString(ls).Height), BorderSide.None);
				s = s.Substring(li + 1, s.Length - li - 1);
				y = y + (gr.MeasureString("X").Height);
			}

			if (s.Length > 0) {
				gr.DrawString(s, Color.Black, new RectangleF(x, y, gr.MeasureString(s).Width, gr.MeasureString(s).Height), BorderSide.None);
			}
		}

		/// <summary>
		/// Draws the brick from GetDrawing into the current area. The page counts it computes are
		/// not used here.
		/// </summary>
		private void PrintDrawing(VrfDrawing drawing, ActiveSchema printSchema, DevExpress.XtraPrinting.CreateAreaEventArgs e, SizeF pageSize) {
			BrickGraphics gr = this.GetGraphics(e);

			int verticalPages;
			int horizontalPages;
			var brick = GetDrawing(drawing, printSchema, e, pageSize, out verticalPages, out horizontalPages);

			gr.DrawBrick(brick);

			GraphicsUnit pageUnit = gr.PageUnit;
			gr.PageUnit = pageUnit;
		}

		/// <summary>
		/// Wraps a drawing in a DrawingBrick placed at the rectangle from GetPrintingRectangle,
		/// which also sets both page counts and replaces the initial values of 1. A drawing that is
		/// not a MountingDrawing is titled as a floor plan, and the schema picks the technical text
		/// or the other text. A mounting drawing gets its system part name with floor appended.
		/// Titles and legend come from translateString.
		/// </summary>
		internal DrawingBrick GetDrawing(VrfDrawing drawing, ActiveSchema printSchema, DevExpress.XtraPrinting.CreateAreaEventArgs e, SizeF pageSize, out int verticalPagesCount, out int horizontalPagesCount) {
			verticalPagesCount = 1;
			horizontalPagesCount = 1;
			var rect = GetPrintingRectangle(drawing, e, pageSize, out verticalPagesCount, out horizontalPagesCount);

			var mounting = drawing as MountingDrawing;
			bool isFloorplan = mounting == null;
			var title = printSchema == ActiveSchema.Technical ? _sa.translateString(isFloorplan ? 1007 : 996) : _sa.translateString(isFloorplan ? 1015 : 997);

			if (mounting != null) {
				title = title + " - " + mounting.SystemPart.NameWithFloor;
			}

			var legend = _sa.translateString(146);
			DrawingBrick res = new DrawingBrick(drawing, printSchema, pageSize, verticalPagesCount, horizontalPagesCount, title, legend);
			res.Rect = rect;
			return res;
		}

		/// <summary>
		/// Builds the same brick as the other overload, but takes its texts from
		/// GetPrintTranslateString, and the page counts stay inside the brick instead of being
		/// returned.
		/// </summary>
		internal DrawingBrick GetDrawing(VrfDrawing drawing, ActiveSchema printSchema, DevExpress.XtraPrinting.CreateAreaEventArgs e, SizeF pageSize) {
			int verticalPages;
			int horizontalPages;
			var rect = GetPrintingRectangle(drawing, e, pageSize, out verticalPages, out horizontalPages);

			var mounting = drawing as MountingDrawing;
			bool isFloorplan = mounting == null;
			var title = printSchema == ActiveSchema.Technical
				? _sa.GetPrintTranslateString(isFloorplan ? 1007 : 996)
				: _sa.GetPrintTranslateString(isFloorplan ? 1015 : 997);

			var legend = _sa.GetPrintTranslateString(146);

			if (mounting != null) {
				title = title + " - " + mounting.SystemPart.NameWithFloor;
			}

			DrawingBrick res = new DrawingBrick(
				drawing,
				printSchema,
				pageSize,
				verticalPages,
				horizontalPages,
				title,
				legend);
			res.Rect = rect;
			return res;
		}
		#endregion

	}
}
