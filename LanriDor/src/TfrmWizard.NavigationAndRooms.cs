/*
 * Drives a tabbed setup wizard. The Next handler picks the following page from the current page
 * and the radio-button choices, then passes the new page to storePreviousPage. It stays on the
 * current page when validation fails. The page-changed handler fills whichever page is shown
 * (product ranges, controllers, floor combos, model types, split outdoor units or candidate
 * systems) and then refreshes the navigation buttons. PreparePossibleSystems collects indoor units
 * from the room or IDU tables in dataSet1 and lists acceptable outdoor combinations in the Systems
 * table. Per-floor tables are named as a base table name followed by the floor ID, a convention
 * shared by the floor combo handler and the indoor collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using LanguageSelector;
using Vrf.Dxf;
using VrfPrintExtension;

namespace LanriDor
{
	public partial class TfrmWizard : Form
	{
		#region Private Methods
		/// <summary>
		/// Each branch selects the next page and passes it to storePreviousPage. On the floors,
		/// rooms and IDU pages, the page only changes after validation leaves _errorHandler without
		/// errors; otherwise a translated dialog is shown and the wizard stays put.
		/// </summary>
		private void btnNext_Click(object sender, EventArgs e)
		{
			if (tc.SelectedTabPage == tpgSystemType) {
				if (rdbMounting.Checked) {
					// Mounting goes through the image-loading page before the system type page.
					tc.SelectedTabPage = xtraTabPageLoadImage;
				} else {
					tc.SelectedTabPage = pageSystemType;
				}
				storePreviousPage(tc.SelectedTabPage);
			} else if (tc.SelectedTabPage == xtraTabPageLoadImage) {
				tc.SelectedTabPage = pageSystemType;
				storePreviousPage(tc.SelectedTabPage);
			} else if (tc.SelectedTabPage == pageSystemType) {
				// Split systems jump straight to their own last page, skipping the VRF options,
				// layout, rooms and range pages.
				if (rdSplit.Checked) {
					tc.SelectedTabPage = tabSplitSystem;
				} else {
					tc.SelectedTabPage = pageVRFOptions;
				}
				storePreviousPage(tc.SelectedTabPage);
			} else if (tc.SelectedTabPage == pageVRFOptions) {
				// The outdoor group is hidden whenever mounting was chosen on the first page.
				grpOutdoor.Visible = !rdbMounting.Checked;
				tc.SelectedTabPage = pageBuildingLayout;
				storePreviousPage(tc.SelectedTabPage);
			} else if (tc.SelectedTabPage == pageBuildingLayout) {
				if (rdoSimpleLayout.Checked) {
					// rimuoviamo ogni piano se è stato creato con lo strumento avanzato
					dataSet1.Tables[DefaultFloorsTableName].Rows.Clear();
					// Projects opened from ACCalc skip the input-style choice and always use room
					// input.
					if (isOpeningACCalProject) {
						tc.SelectedTabPage = pageRooms;
					} else {
						tc.SelectedTabPage = pageInputStyle;
					}
				} else {
					tc.SelectedTabPage = pageFloors;
				}
				storePreviousPage(tc.SelectedTabPage);
			} else if (tc.SelectedTabPage == pageInputStyle) {
				if (rdInputPerRoom.Checked) {
					tc.SelectedTabPage = pageRooms;
				} else {
					tc.SelectedTabPage = pageIDUList;
				}
				storePreviousPage(tc.SelectedTabPage);
			} else if (tc.SelectedTabPage == pageFloors) {
				// Validation runs before the checks so _errorHandler reflects the current grid
				// contents. An empty floors table is reported before any other grid error.
				ValidateFloorsListGrids();
				//Non è possibile continuare se non c'è nessun piano
				if (dataSet1.Tables[DefaultFloorsTableName].Rows.Count == 0) {
					talvatoApp.translator.translateDialog(408, 409);
				} else if (_errorHandler.HasErrors) {
					talvatoApp.translator.translateDialog(806, 5);
				} else {
					if (isOpeningACCalProject) {
						tc.SelectedTabPage = pageRooms;
					} else {
						tc.SelectedTabPage = pageInputStyle;
					}
					storePreviousPage(tc.SelectedTabPage);
				}
			} else if (tc.SelectedTabPage == pageRooms) {
				// Both the room and IDU input paths end on the product range page.
				ValidateRoomsListGrids();
				if (!_errorHandler.HasErrors) {
					tc.SelectedTabPage = pageProductRange;
					storePreviousPage(tc.SelectedTabPage);
				} else {
					TSApplication.Instance.translator.translateDialog(817, 5);
				}
			} else if (tc.SelectedTabPage == pageIDUList) {
				ValidateIndoorUnitsListGrids();
				if (!_errorHandler.HasErrors) {
					tc.SelectedTabPage = pageProductRange;
					storePreviousPage(tc.SelectedTabPage);
				} else {
					TSApplication.Instance.translator.translateDialog(817, 5);
				}
			} else if (tc.SelectedTabPage == pageProductRange) {
				tc.SelectedTabPage = tabSelectOutdoor;
				storePreviousPage(tc.SelectedTabPage);
			}
		}

		/// <summary>
		/// pos is the index of the page just shown; Previous is disabled only on the system type
		/// page. The wizard ends on tabSplitSystem for split systems and on tabSelectOutdoor
		/// otherwise, and Finish is enabled only there while Next is disabled there.
		/// </summary>
		private void refreshPrevNext(int pos) {
			this.btnPrevious.Enabled = !(pos == tc.TabPages.IndexOf(this.tpgSystemType));
			if (this.rdSplit.Checked) {
				this.btnFinish.Enabled = tc.SelectedTabPage == this.tabSplitSystem;
				this.btnNext.Enabled = !(tc.SelectedTabPage == this.tabSplitSystem);
			} else {
				this.btnFinish.Enabled = tc.SelectedTabPage == this.tabSelectOutdoor;
				this.btnNext.Enabled = !(tc.SelectedTabPage == this.tabSelectOutdoor);
			}
		}

		/// <summary>
		/// Rebuilds the content of the page just shown on every visit, so going back and forward
		/// picks up changed choices. It finishes by updating the buttons for that page.
		/// </summary>
		private void tc_SelectedPageChanged(object sender, TabPageChangedEventArgs e) {
			int pos = tc.TabPages.IndexOf(e.Page);
			if (e.Page == pageProductRange) {
				// The controller list is rebuilt on each visit and the saved controller is
				// restored by its display text.
				cboControllers.Items.Clear();
				loadControllers(_savedSelectedRemoteController);
				comboProductRange.Properties.Items.Clear();

				// Split mode keeps split divisions only. Gas VRF keeps gas divisions whose 3-way
				// flag matches rd3Way. Electric VRF must also match the FS Multi choice, which the
				// gas branch ignores.
				for (int i = 0; i < talvatoApp.TALVATOData.outdoorDivisions.Count; i++) {
					TSOutdoorDivision d = (TSOutdoorDivision)talvatoApp.TALVATOData.outdoorDivisions[i];
					if (rdSplit.Checked) {
						if (d.IsSplit) {
							comboProductRange.Properties.Items.Add(d.divisionName);
						}
					} else if (!d.IsSplit) {
						if (this.rdGasVRF.Checked) {
							if (TSupportedDivisions.isGasVRF(d) && d._3way == this.rd3Way.Checked)
								comboProductRange.Properties.Items.Add(d.divisionName);
						} else if (TSupportedDivisions.isElectricVRF(d) && d._3way == this.rd3Way.Checked && d.IsFSMulti == this.isFSMultiChecked) {
							comboProductRange.Properties.Items.Add(d.divisionName);
						}
					}
				}

				// The first matching range is preselected; with no match the combo is emptied so
				// no stale range remains.
				if (comboProductRange.Properties.Items.Count > 0)
					comboProductRange.SelectedIndex = 0;
				else {
					comboProductRange.DeselectAll();
					comboProductRange.Text = "";
				}

			}
			if (e.Page == pageRooms || e.Page == pageIDUList) {
				LoadIndoorDivisionsInCombobox();

			}
			if (e.Page == pageRooms) {
				comboFloor.Properties.Items.Clear();
				// Resetting to -1 before refilling means setting index 0 below is a real change
				// even if the first floor was selected before.
				comboFloor.SelectedIndex = -1;
				_errorHandler.ClearAllErrors();
				if (!isOpeningACCalProject) {
					if (rdoMultipleFloors.Checked) {
						comboFloor.Visible = true;
						lbRoomsForFloor.Visible = true;
						// Floors are listed in table row order, and the first one becomes the
						// current floor.
						DataTableReader floorsReader = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
						while (floorsReader.Read()) {
							comboFloor.Properties.Items.Add((string)floorsReader["FloorName"]);
						}
						//set initial current floor
						if (comboFloor.Properties.Items.Count > 0) {
							comboFloor.SelectedIndex = 0;
						}
					} else {
						comboFloor.Visible = false;
						lbRoomsForFloor.Visible = false;
					}
				} else {
					if (rdoMultipleFloors.Checked) {
						comboFloor.Visible = true;
						lbRoomsForFloor.Visible = true;

						DataTableReader floorsReader = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
						while (floorsReader.Read()) {
							comboFloor.Properties.Items.Add((string)floorsReader["FloorName"]);
						}
						//set initial current floor
						if (comboFloor.Properties.Items.Count > 0) {
							comboFloor.SelectedIndex = 0;

						}
						// With multiple floors from an ACCalc project, the sorter dialog receives
						// the whole dataset and the project file. In the single-floor branch,
						// LoadACCalcData reads the file directly.
						TfrmACCalcSorter dlg = new TfrmACCalcSorter(dataSet1, ACCalcProjectFile, talvatoApp.translator);
						if (dlg.ShowDialog() == DialogResult.OK) {
							dlg.Dispose();
						}
					} else {
						comboFloor.Visible = false;
						lbRoomsForFloor.Visible = false;
						LoadACCalcData(ACCalcProjectFile);
					}

				}
			} else if (e.Page == pageIDUList) {
				comboFloor2.Properties.Items.Clear();
				comboFloor2.SelectedIndex = -1;
				_errorHandler.ClearAllErrors();
				if (rdoMultipleFloors.Checked) {
					comboFloor2.Visible = true;
					lbUnitsForFloor.Visible = true;
					// Same floor filling as the rooms page, but for the IDU page's own combo and
					// label.
					DataTableReader floorsReader = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
					while (floorsReader.Read()) {
						comboFloor2.Properties.Items.Add((string)floorsReader["FloorName"]);
					}
					//set initial current floor
					if (comboFloor2.Properties.Items.Count > 0)
						comboFloor2.SelectedIndex = 0;
				} else {
					comboFloor2.Visible = false;
					lbUnitsForFloor.Visible = false;
				}
			} else if (e.Page == tabSplitSystem) {
				LoadSplitOUs();
			} else if (e.Page == tabSelectOutdoor) {
				PreparePossibleSystems();
			} else if (e.Page == pageFloors) {
				_errorHandler.ClearAllErrors();
			}
			// Runs after the page-specific loading so the button state reflects the current split
			// choice.
			refreshPrevNext(pos);
		}

		/// <summary>
		/// Both model-type combos receive the same list, drawn only from series 3 divisions. Split
		/// mode takes split divisions; otherwise non-split divisions are taken when their group's
		/// FS Multi flag matches the wizard's choice.
		/// </summary>
		private void LoadIndoorDivisionsInCombobox() {
			comboModelType.Items.Clear();
			comboModelType2.Items.Clear();
			foreach (var item in talvatoApp.TALVATOData.indoorGroups) {
				TSIndoorGroup g = (TSIndoorGroup)item;
				foreach (var item2 in g.divisions) {
					TSIndoorDivision d = (TSIndoorDivision)item2;
					if (d.series == 3) {
						if (rdSplit.Checked) {
							if (d.split) {
								comboModelType.Items.Add(d.divisionName);
								comboModelType2.Items.Add(d.divisionName);
							}
						} else {
							if (!d.split) {
								if (g.IsFSMulti() == this.isFSMultiChecked) {
									comboModelType.Items.Add(d.divisionName);
									comboModelType2.Items.Add(d.divisionName);
								}
							}
						}
					}
				}
			}
		}



		/// <summary>
		/// Rebuilds the Systems table from scratch on each visit to the outdoor selection page, so
		/// old rows never survive a change of indoor input.
		/// </summary>
		private void PreparePossibleSystems() {
			Cursor.Current = Cursors.WaitCursor;
			var indoorsOnProject = GetIndoorsFromFloors();

			if (this.allPossibleSystems != null && allPossibleSystems.Count > 0) {
				this.allPossibleSystems.Clear();
			}

			// The room-input flag tells buildPossibleSystems which input style produced the indoor
			// list.
			allPossibleSystems = buildPossibleSystems(indoorsOnProject, this.rdInputPerRoom.Checked);
			dsSelectOutdoor.Tables["Systems"].Clear();//We need to rebuild the datasource

			bool areThereAhuOrWhe = indoorsOnProject.Any(indoor => indoor.IsAhu || indoor.IsWhe);
			// When any AHU or WHE unit is present, every candidate is passed to SetOuTable with
			// its index and no capacity ratio filter is applied.
			if (areThereAhuOrWhe) {

				//There must be at least an Outdoor unit associated to the bare system thus it is useless to compare coolingWithFanSpeed and capacity
				//Indeed the later being 0 leads to a no system selectable error
				for (int i = 0; i < allPossibleSystems.Count; i++) {
					SetOuTable(dsSelectOutdoor, (TSystem)allPossibleSystems[i], i);
				}

			} else {

				// For each candidate, the sum of indoor cooling at the set fan speed is divided by
				// the sum of outdoor nominal cooling.
				for (int i = 0; i < allPossibleSystems.Count; i++) {
					TSystem testValue = (TSystem)allPossibleSystems[i];
					float coolingWithFanSpeed = 0;
					float capacity = 0;

					//calculate sum of indoor cooling
					for (int j = 0; j < testValue.DrawingObjects.Count; j++) {
						if (testValue.DrawingObjects[j] is TIndoor) {
							TIndoor curIndoor = (TIndoor)testValue.DrawingObjects[j];
							coolingWithFanSpeed = coolingWithFanSpeed + talvatoApp.TALVATOData.GetCoolingWithFanSpeed(curIndoor, curIndoor.FanSpeed, testValue);
						}
					}

					//calculate sum of outdoor capacity
					for (int j = 0; j < testValue.OutdoorUnits.Count; j++) {
						TOutdoor curOutdoor = (TOutdoor)testValue.OutdoorUnits[j];
						capacity = capacity + talvatoApp.TALVATOData.getOutdoorNominalCoolingCapacity(curOutdoor.Model);
					}


					// Candidates with zero outdoor capacity are skipped, which also avoids
					// dividing by zero. Example: 28 kW of indoor cooling over 22.4 kW of outdoor
					// capacity gives a ratio of 1.25, accepted for both kinds. At 30 kW the ratio
					// is about 1.34, accepted only for gas, whose limit is 2.0 against 1.3 for
					// electric.
					if (capacity > 0) {
						float ratio = coolingWithFanSpeed / capacity;
						bool addToAvaliableSystem = false;
						if (testValue.isGasVRF(talvatoApp.TALVATOData) && ratio >= 0.5F && ratio <= 2.0F)
							addToAvaliableSystem = true;
						else if (testValue.isElectricVRF(talvatoApp.TALVATOData) && ratio >= 0.5F && ratio <= 1.3F)
							addToAvaliableSystem = true;
						if (addToAvaliableSystem) {
							DataRow newRow = dsSelectOutdoor.Tables["Systems"].NewRow();
							newRow["CapacityRatio"] = ratio;
							// Only the first three outdoor units get model columns, and HP is
							// summed over those three.
							int HPCount = 0;
							if (testValue.OutdoorUnits.Count > 0) {
								newRow["OU1"] = ((TOutdoor)testValue.OutdoorUnits[0]).Model;
								HPCount = HPCount + talvatoApp.TALVATOData.getOutdoorHP(((TOutdoor)testValue.OutdoorUnits[0]).Model);
							}
							if (testValue.OutdoorUnits.Count > 1) {
								newRow["OU2"] = ((TOutdoor)testValue.OutdoorUnits[1]).Model;
								HPCount = HPCount + talvatoApp.TALVATOData.getOutdoorHP(((TOutdoor)testValue.OutdoorUnits[1]).Model);
							}
							if (testValue.OutdoorUnits.Count > 2) {
								newRow["OU3"] = ((TOutdoor)testValue.OutdoorUnits[2]).Model;
								HPCount = HPCount + talvatoApp.TALVATOData.getOutdoorHP(((TOutdoor)testValue.OutdoorUnits[2]).Model);
							}
							// One or two outdoor units are always preferred, and more than three
							// never are. Three units are preferred only if their HP totals at
							// least 34: for example, 12+12+10 qualifies but 10+10+12=32 does not.
							newRow["Preferred"] = false;
							if ((testValue.OutdoorUnits.Count == 1)) {
								newRow["Preferred"] = true;
							} else if ((testValue.OutdoorUnits.Count == 2)) {
								newRow["Preferred"] = true;
							} else if ((testValue.OutdoorUnits.Count == 3)) {
								int value = talvatoApp.TALVATOData.getOutdoorHP(((TOutdoor)testValue.OutdoorUnits[0]).Model);
								value = value + talvatoApp.TALVATOData.getOutdoorHP(((TOutdoor)testValue.OutdoorUnits[1]).Model);
								value = value + talvatoApp.TALVATOData.getOutdoorHP(((TOutdoor)testValue.OutdoorUnits[2]).Model);
								if (value >= 34) {
									newRow["Preferred"] = true;
								}
							}
							newRow["HP"] = HPCount;
							double nominalCooling = testValue.totalOUNominalCooling(testValue.OutdoorUnits, talvatoApp.TALVATOData);
							newRow["NominalCoolingCapacity"] = nominalCooling;
							// Index keeps the candidate's position in allPossibleSystems so a
							// chosen row can be mapped back to its TSystem.
							newRow["Index"] = i;
							// The row is compared with rows already added, so equivalent
							// candidates appear only once.
							bool newRowIsNotAlreadyPresent = CheckNewRowIsNotAllreadyPresent(newRow, dsSelectOutdoor.Tables["Systems"].Rows);
							if (newRowIsNotAlreadyPresent) {
								dsSelectOutdoor.Tables["Systems"].Rows.Add(newRow);
							}
						}
					}
				}
			}
			// The "nothing available" label shows exactly when no row survived filtering.
			lbNothingAvailable.Visible = dsSelectOutdoor.Tables["Systems"].Rows.Count == 0;
			Cursor.Current = Cursors.Default;
		}
		#endregion

		#region Private And Protected Methods

		/// <summary>
		/// Collects one TIndoor per unit across the project. The table prefix depends on IDU-list
		/// versus room input; each floor's table is that prefix plus the floor ID, and without
		/// floor IDs the prefix table itself is used.
		/// </summary>
		private List<TIndoor> GetIndoorsFromFloors() {
			List<TIndoor> indoorsOnProject = new List<TIndoor>();
			List<int> floorIDs = GetFloorsIDs(dataSet1.Tables[DefaultFloorsTableName]);
			string prefix = rdInputIDUList.Checked ? DefaultIDUTableName : DefaultRoomsTableName;
			if (!object.ReferenceEquals(floorIDs, null) && floorIDs.Count > 0) {
				foreach (int floorId in floorIDs) {
					DataTable floorTable = dataSet1.Tables[prefix + floorId.ToString()];
					List<TIndoor> currentFloorIndoors = rdInputIDUList.Checked ? RetrieveIndoorsFromIDUListFloor(floorTable) : RetrieveIndoorsFromRoomsListFloor(floorTable);
					indoorsOnProject.AddRange(currentFloorIndoors);
				}
			} else {
				DataTable entireProjectIndoorTable = dataSet1.Tables[prefix];
				List<TIndoor> entireProjectIndoors = rdInputIDUList.Checked ? RetrieveIndoorsFromIDUListFloor(entireProjectIndoorTable) : RetrieveIndoorsFromRoomsListFloor(entireProjectIndoorTable);
				indoorsOnProject.AddRange(entireProjectIndoors);
			}
			return indoorsOnProject;
		}

		/// <summary>
		/// Adds one indoor per row that has a model; rows with an empty model are ignored. Only the
		/// data object is set on each unit.
		/// </summary>
		private List<TIndoor> RetrieveIndoorsFromIDUListFloor(DataTable floorTable) {
			List<TIndoor> result = new List<TIndoor>();
			foreach (DataRow row in floorTable.Rows) {

				string model = (string)row["model"];
				if (!string.IsNullOrEmpty(model)) {
					TIndoor indoor = new TIndoor() { IndoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel(model) };
					result.Add(indoor);
				}
			}
			return result;
		}

		/// <summary>
		/// Each row adds IndoorUnitQty units, all using the first indoor of the named division. For
		/// example, qty 3 with one model type gives three identical units, and qty 0 gives none.
		/// </summary>
		private List<TIndoor> RetrieveIndoorsFromRoomsListFloor(DataTable floorTable) {
			List<TIndoor> result = new List<TIndoor>();
			foreach (DataRow row in floorTable.Rows) {
				int qty = (int)row["IndoorUnitQty"];
				string modelType = (string)row["ModelType"];
				if (!string.IsNullOrEmpty(modelType)) {
					for (int j = 1; j <= qty; j++) {
						TSIndoorDivision indoorDiv = TSApplication.Instance.TALVATOData.GetIndoorDivisionByName(modelType);
						TIndoor indoor = new TIndoor() { IndoorDataObject = TSApplication.Instance.TALVATOData.getFirstIndoorInDivision(indoorDiv) };
						result.Add(indoor);
					}
				}
			}
			return result;
		}


		/// <summary>
		/// Returns null rather than an empty list when there are no floor rows or the single-floor
		/// option is chosen. Callers test for null to fall back to the base table.
		/// </summary>
		private List<int> GetFloorsIDs(DataTable floorsTable) {
			List<int> floorIds = null;
			if (floorsTable.Rows.Count > 0 && rdoMultipleFloors.Checked) {
				floorIds = floorsTable.Rows.Cast<DataRow>().Select(floorRow => (int)floorRow["ID"]).ToList();
			}
			return floorIds;
		}

		/// <summary>
		/// Entries 0 and 1 are always present. FS Multi adds IDs 10 and 11; otherwise IDs 2, 3 and
		/// 8 are added. The optional item is restored by setting the combo text to its string form.
		/// </summary>
		private void loadControllers(TControllerListItem listItemToBeInitialized = null) {
			TControllerListItem cItem = new TControllerListItem(0, talvatoApp.translateString(214));
			cboControllers.Items.Add(cItem);
			TControllerListItem cItem2 = new TControllerListItem(1, talvatoApp.translateString(208));
			cboControllers.Items.Add(cItem2);
			if (this.rdFSMulti.Checked) {
				TControllerListItem cItem3 = new TControllerListItem(10, talvatoApp.translateString(786));
				cboControllers.Items.Add(cItem3);
				TControllerListItem cItem4 = new TControllerListItem(11, talvatoApp.translateString(787));
				cboControllers.Items.Add(cItem4);
			} else {
				TControllerListItem cItem3 = new TControllerListItem(2, talvatoApp.translateString(210));
				cboControllers.Items.Add(cItem3);
				TControllerListItem cItem4 = new TControllerListItem(3, talvatoApp.translateString(209));
				cboControllers.Items.Add(cItem4);
				TControllerListItem cItem5 = new TControllerListItem(8, talvatoApp.txt.SeriPara);
				cboControllers.Items.Add(cItem5);
			}
			if (listItemToBeInitialized != null)
				cboControllers.Text = listItemToBeInitialized.ToString();
		}

		private void TfrmWizard_Shown(object sender, EventArgs e) {
			// Hiding the tab headers leaves the wizard buttons as the only way to move between
			// pages.
			tc.ShowTabHeader = DefaultBoolean.False;
			tc.SelectedTabPageIndex = tpgSystemType.TabIndex;
			// The starting page is recorded so the Previous navigation has a first entry.
			this.storePreviousPage(tc.SelectedTabPage);
			// ACCalc projects get their own title and no split option; the import button is hidden
			// in both branches.
			if (isOpeningACCalProject) {
				this.Text = talvatoApp.translator.getString(407);
				btnImportFromACCalc.Visible = false;
				this.rdSplit.Visible = false;
			} else {
				btnImportFromACCalc.Visible = false;
			}
		}

		private void btnAddFloor_Click(object sender, EventArgs e) {
			try {
				// A blank floor row is added and validated at once so the error state includes it.
				// Any exception from the table is shown as a message box.
				DataRow r = dataSet1.Tables[DefaultFloorsTableName].NewRow();
				dataSet1.Tables[DefaultFloorsTableName].Rows.Add(r);
				ValidateFloorsListGrids();
			} catch (Exception ae) {
				MessageBox.Show(ae.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Binds the rooms grid to the table of the floor named in the combo. Floors are matched by
		/// name, so with duplicate names the first row's ID wins; if no floor matches, the binding
		/// is left unchanged.
		/// </summary>
		private void comboFloor_SelectedIndexChanged(object sender, EventArgs e) {
			//find table relative to selected floor
			int selectedFloorID = -1;
			DataTableReader reader = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
			while (reader.Read()) {
				if ((string)reader["FloorName"] == comboFloor.Text) {
					selectedFloorID = (int)reader["ID"];
					break;
				}
			}
			if (!(selectedFloorID == -1)) {
				bool roomTableForSelectedFloorAlreadyExists = false;
				string tableName = DefaultRoomsTableName + selectedFloorID.ToString();
				for (int i = 0; i < dataSet1.Tables.Count; i++) {
					DataTable tb = dataSet1.Tables[i];
					if (tb.TableName == tableName) {
						gcRooms.DataMember = tableName;
						roomTableForSelectedFloorAlreadyExists = true;
						break;
					}
				}
				if (!roomTableForSelectedFloorAlreadyExists) {
					//clone empty Room DataTable
					DataTable newTable = dataSet1.Tables[DefaultRoomsTableName].Clone();
					newTable.TableName = tableName;
					//Add new table to existing floors
					dataSet1.Tables.Add(newTable);
					gcRooms.DataMember = tableName;
				}
			}
		}

		private void simpleButton1_Click(object sender, EventArgs e) {
			// The row goes into whichever floor table the grid is bound to, with a default
			// quantity of one unit.
			DataRow r = dataSet1.Tables[(gcRooms.DataMember)].NewRow();
			r["IndoorUnitQty"] = 1;
			dataSet1.Tables[(gcRooms.DataMember)].Rows.Add(r);
			ValidateRoomsListGrids();
		}

		private void btnCancel_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Adds one room and qty indoor units to the system, placing the units one x step apart
		/// starting at x. Each unit gets a vertical pipe, and a solenoid in 3-way mode, and a
		/// horizontal header pipe joins all of them.
		/// </summary>
		private void processRoom(string roomName, int qty, System.Collections.ArrayList modelTypes, System.Collections.ArrayList models, float roomHeight, float roomLength, float roomWidth, float requiredTotal, float requiredSensible, float requiredHeating, float x, float y, TSystem system, float horizPipeStartX, int floorID, bool selectIndoorOnRequirements) {
			TRoom r = new TRoom();
			r.RoomName = roomName;

			r.coolingDB = system.designConditions.cooling.indoorDryBulb;
			r.coolingRH = system.designConditions.cooling.indoorRH;
			r.coolingWB = system.designConditions.cooling.indoorWetBulb;

			r.heatingDB = system.designConditions.heating.indoorDryBulb;

			r.Height = roomHeight;
			r.Length = roomLength;
			r.Width = roomWidth;
			r.RequiredTotal = requiredTotal;
			r.RequiredSensible = requiredSensible;
			r.RequiredHeating = requiredHeating;
			// A room with an empty name is not added to the system, although its units are still
			// linked to it below.
			if (r.RoomName != string.Empty) {
				system.Rooms.Add(r);
			}
			for (int j = 1; j <= qty; j++) {
				TIndoor curIndoor = new TIndoor();
				// Requirements are split evenly across units; for example, a total of 9 with qty 3
				// gives 3 per unit. With qty 0 the loop never runs, so no division happens.
				curIndoor.requiredCooling = Convert.ToSingle(requiredTotal) / qty;
				curIndoor.requiredSensible = Convert.ToSingle(requiredSensible) / qty;
				curIndoor.requiredHeating = Convert.ToSingle(requiredHeating) / qty;
				// modelTypes and models are indexed per unit with j - 1, so they need at least qty
				// entries. The break leaves only the inner loop, so a matching division in a later
				// group replaces an earlier match.
				if (selectIndoorOnRequirements) {

					for (int i = 0; i < talvatoApp.TALVATOData.indoorGroups.Count; i++) {
						TSIndoorGroup g = (TSIndoorGroup)talvatoApp.TALVATOData.indoorGroups[i];
						for (int j2 = 0; j2 < g.divisions.Count; j2++) {
							TSIndoorDivision d = (TSIndoorDivision)g.divisions[j2];
							if (d.series == 3 && d.split == this.rdSplit.Checked && d.divisionName == (string)modelTypes[j - 1]) {
								curIndoor.IndoorDataObject = TSApplication.Instance.TALVATOData.getFirstIndoorInDivision(d);
								break;
							}
						}
					}

				} else {

					for (int i = 0; i < talvatoApp.TALVATOData.indoorGroups.Count; i++) {
						TSIndoorGroup g = (TSIndoorGroup)talvatoApp.TALVATOData.indoorGroups[i];
						for (int j2 = 0; j2 < g.divisions.Count; j2++) {
							TSIndoorDivision d = (TSIndoorDivision)g.divisions[j2];
							if (d.series == 3 && d.split == this.rdSplit.Checked && d.divisionName == (string)modelTypes[j - 1]) {
								for (int k = 0; k < d.indoorUnits.Count; k++) {
									if (((TSOIndoor)d.indoorUnits[k]).model == (string)models[j - 1]) {
										curIndoor.IndoorDataObject = (TSOIndoor)d.indoorUnits[k];
										break;
									}
								}
							}
						}
					}
				}
				// WHE units are never linked to the room.
				if (!curIndoor.IsWhe) {
					curIndoor.roomInfo = r;
				}
				curIndoor.elevation = 0f;
				curIndoor.offCoilTemperatureControl = curIndoor.IndoorDataObject.OffCoilTemperatureControl;
				// Units with off-coil control start with an off-coil temperature of 12.
				if (curIndoor.IndoorDataObject.OffCoilTemperatureControl) {
					curIndoor.offCoilTemperature = 12f;
				}
				// Elevation comes from the floor row whose ID equals floorID. If no row matches or
				// Elevation is DBNull, the unit stays at 0.
				DataTableReader reader = dataSet1.Tables[DefaultFloorsTableName].CreateDataReader();
				while (reader.Read()) {
					if ((int)reader["ID"] == floorID) {
						if (reader["Elevation"] == DBNull.Value) {
							break;
						}
						curIndoor.elevation = (float)reader["Elevation"];
						break;
					}
				}
				curIndoor.XPos = (float)Math.Round(x, 0);
				curIndoor.YPos = (float)Math.Round(y, 0);
				// With default controls on, the selected controller ID is used, or 1 if nothing is
				// selected; with them off, the controller is 0.
				if (chkDefaultControls.Checked) {
					if ((TControllerListItem)cboControllers.SelectedItem != null) {
						curIndoor.mainController = ((TControllerListItem)cboControllers.SelectedItem).cID;
						curIndoor.SpecifyIndoorUnitSpecificWirelessControler(curIndoor.mainController);
					} else {
						curIndoor.mainController = 1;
					}
				} else {
					curIndoor.mainController = 0;
				}
				curIndoor.unitNumber = (int)system.GetNextAvalibleIDUNumber();
				system.DrawingObjects.Add(curIndoor);
				// The vertical pipe runs at x + 0.5 down to y + 0.5. In 3-way mode it starts at y
				// - 0.1 and a solenoid sits at y + 0.1; otherwise it starts at y + 0.1.
				TPipeLine vPipe1 = new TPipeLine();
				vPipe1.PipeStart.X = x + 0.5F;
				if (rd3Way.Checked) {
					vPipe1.PipeStart.Y = y - 0.1F;
				} else {
					vPipe1.PipeStart.Y = y + 0.1F;
				}
				vPipe1.PipeEnd.X = x + 0.5F;
				vPipe1.PipeEnd.Y = y + 0.5F;
				system.PipeLines.Add(vPipe1);
				if (rd3Way.Checked) {
					TSolenoid soleniod = new TSolenoid();
					soleniod.XPos = x + 0.5F;
					soleniod.YPos = y + 0.1F;
					system.DrawingObjects.Add(soleniod);
				}
				// Each unit takes one x step. For example, x = 2 with qty 2 places units at 2 and
				// 3, with pipes at 2.5 and 3.5, and leaves x at 4.
				x = x + 1;
			}
			// The header runs from horizPipeStartX to the last unit's pipe (x - 0.5, which is 3.5
			// in the example) at the same y offset as the vertical pipes' start.
			TPipeLine hPipe1 = new TPipeLine();
			hPipe1.PipeStart.X = horizPipeStartX;
			if (rd3Way.Checked) {
				hPipe1.PipeStart.Y = y - 0.1F;
			} else {
				hPipe1.PipeStart.Y = y + 0.1F;
			}
			hPipe1.PipeEnd.X = x - 0.5F;
			if (rd3Way.Checked) {
				hPipe1.PipeEnd.Y = y - 0.1F;
			} else {
				hPipe1.PipeEnd.Y = y + 0.1F;
			}
			system.PipeLines.Add(hPipe1);
		}
		#endregion

		#region Utility Methods

		/// <summary>
		/// Returns the distinct room names in first-seen order. A DBNull name becomes an empty
		/// string and is kept once like any other name.
		/// </summary>
		private System.Collections.ArrayList getRoomNames(DataTable tb) {
			System.Collections.ArrayList l = new System.Collections.ArrayList();

			DataTableReader reader = tb.CreateDataReader();
			while (reader.Read()) {
				string v = "";
				if ((reader["RoomName"] != DBNull.Value)) {
					v = (string)reader["RoomName"];
				}
				bool found = false;
				for (int i = 0; i < l.Count; i++) {
					if (((string)l[i]).Equals(v)) {
						found = true;
						break;
					}
				}
				if (!found) {
					l.Add(v);
				}
			}
			return l;
		}
		#endregion
	}
}
