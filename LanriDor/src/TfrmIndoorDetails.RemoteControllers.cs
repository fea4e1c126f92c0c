/*
 * Drives the remote-controller part of the indoor details form. Picking a main or sub controller
 * type filters the RC model set rows by the indoor's set, the type and the side, then fills either
 * the model combo or, for types 3, 10 and 11, a wireless-type combo whose choice selects the
 * matching entry in the model combo. Model changes rebuild the remote sensor combo, and
 * CheckSensorAndSubController keeps sensor and sub controller apart, taking the wire group and any
 * main model that forbids subs into account. The cached fields hold the last accepted type and
 * model so that a declined confirmation can roll back, and _isFormLoad decides whether stored
 * view-model values are restored or defaults are applied. Fresh-air intake handling, room list
 * header drawing and disposal share the same form state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Vrf.Core;
using Vrf.Presentation.ViewModels;

namespace LanriDor {
	public partial class TfrmIndoorDetails : Form {
		/// <summary>
		/// Outside form load, the handler returns early when the chosen type equals the cached one,
		/// unless the indoor type is changing. If the previous model was included, it asks for
		/// confirmation before rebuilding the model and wireless combos.
		/// </summary>
		void OnCboRemoteIndexChanged(ComboBoxEdit cboRemote, ComboBoxEdit comboModel, ComboBoxEdit comboWirelessType, bool isMain) {
			if (!_isFormLoad) {
				// This is a reference comparison against the last accepted type;
				// _onIndoorTypeChanged forces a rebuild even when the type is unchanged.
				if ((cboRemote.SelectedItem == (isMain ? _cboMainControllerCachedValue : _cboSubControllerCachedValue)) && !_onIndoorTypeChanged)
					return;

				TSRemoteControllerModel prev = isMain
					? (TSRemoteControllerModel)_comboMainModelCachedValue
					: (TSRemoteControllerModel)_comboSubModelCachedValue;
				// No prompt is shown while the indoor model itself is changing, because that path
				// rebuilds the controllers anyway.
				if (prev != null && prev.IsIncluded && !_onIndoorModelChanged) {
					var caption = TSApplication.Instance.translateString(8);
					// Button2 (Cancel) is the default button, so pressing Enter keeps the previous
					// selection.
					if (MessageBox.Show(TSApplication.Instance.translateString(1844), caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
						!= DialogResult.OK) {
						if (isMain)
							cboMainRemote.SelectedItem = _cboMainControllerCachedValue;
						else
							cboSubRemote.SelectedItem = _cboSubControllerCachedValue;
						// Restoring both the type and the model before returning leaves the caches
						// and the combos consistent with the last accepted state.
						comboModel.SelectedItem = prev;
						return;
					}
				}
			}
			// With no type selected the id is 0, so only rows with TypeId 0 survive the filter
			// below.
			int controllerTypeId = cboRemote.SelectedItem != null ? ((TSRemoteControllerType)cboRemote.SelectedItem).Id : 0;
			var rowsFromRCModelSets = TSApplication.Instance.TALVATOData.RCModelSets.Where(x => x.SetId == _indoorViewModel.Data.RCModelSetId && x.TypeId == controllerTypeId && ((isMain && x.IsAvailableForMain) || (!isMain && x.IsAvailableForSub))).ToList();
			var lbWirelessType = isMain ? lbWirelessType1 : lbWirelessType2;
			// For these types the model combo is hidden but still filled, because
			// OnComboWirelessTypeIndexChanged picks its entry by index from the wireless
			// selection.
			switch (controllerTypeId) {
				case 3:
				case 10:
				case 11:
					lbWirelessType.Text = TSApplication.Instance.translateString(561);
					comboWirelessType.Visible = true;
					comboWirelessType.Enabled = true;
					comboModel.Visible = false;
					LoadComboModel(comboModel, rowsFromRCModelSets, isMain);
					LoadComboWirelessType(comboWirelessType, RCUtils.GetSpecialisedWirelessFromRowSet(rowsFromRCModelSets), isMain ? _indoorViewModel.SpecialisedWirelessMain : _indoorViewModel.SpecialisedWirelessSub);
					break;
				default:
					lbWirelessType.Text = TSApplication.Instance.translateString(1801);
					// Other types have no wireless choice, so stale wireless entries are removed
					// and only the model combo is shown.
					comboWirelessType.Properties.Items.Clear();
					comboWirelessType.Visible = false;
					comboModel.Visible = true;
					comboModel.Enabled = true;
					LoadComboModel(comboModel, rowsFromRCModelSets, isMain);
					break;
			}
		}

		/// <summary>
		/// Fills the model combo from the filtered rows. On form load it preselects the stored
		/// model id; otherwise it falls back to the row marked as the default choice. An empty
		/// result disables the combo and clears the cached model.
		/// </summary>
		private void LoadComboModel(ComboBoxEdit comboModel, List<TSRCModelSet> rowsFromRCModelSets, bool isMain) {
			int selectedModelId = !_isFormLoad ? 0 : (isMain ? _indoorViewModel.MainControllerModel : _indoorViewModel.SubControllerModel);
			comboModel.Properties.Items.Clear();
			ComboBoxEdit selectedSpTypeComboBox = isMain ? comboMainWirelessType : comboSubWirelessType;
			comboModel.Properties.Items.Clear();
			// Clearing the wireless selection first lets LoadComboWirelessType, which callers run
			// afterwards, set it again from scratch.
			selectedSpTypeComboBox.SelectedItem = null;

			TSRemoteControllerModel defaultModel = null;

			bool isModelPresent = false;

			foreach (TSRCModelSet model in rowsFromRCModelSets) {
				// Rows with ModelId 0 carry no model, and the side check repeats the caller's
				// filter.
				if (model.ModelId == 0 || !((model.IsAvailableForMain && isMain) || (model.IsAvailableForSub && !isMain)))
					continue;

				TSRemoteControllerModel remoteControllerModel = RCUtils.GetModelById(model.ModelId);
				if (remoteControllerModel == null) {
					continue;
				}

				// The same model can appear in several rows, so it is added only once.
				if (!comboModel.Properties.Items.Contains(remoteControllerModel)) {
					comboModel.Properties.Items.Add(remoteControllerModel);
				}

				// If several rows are flagged as default, the last one in row order wins.
				if (model.IsDefaultChoiceModel) {
					defaultModel = remoteControllerModel;
				}

				// selectedModelId is 0 outside load, and the _isFormLoad guard keeps selection
				// here to load time only.
				if (remoteControllerModel.Id == selectedModelId && _isFormLoad) {
					comboModel.SelectedItem = remoteControllerModel;
					isModelPresent = true;
				}
			}

			// When the stored model is not offered, clearing the cache keeps the later change
			// handler from prompting about a model that is no longer shown. The default may be
			// null.
			if (!isModelPresent) {
				if (isMain)
					_comboMainModelCachedValue = null;
				else
					_comboSubModelCachedValue = null;
				comboModel.SelectedItem = defaultModel;
			}

			if (comboModel.Properties.Items.Count == 0) {
				comboModel.SelectedIndex = 0;
				comboModel.Enabled = false;
				// During load the main model combo skips the sensor refresh; the sub combo and any
				// later change still run it.
				if (!_isFormLoad || (comboModel != comboMainModel)) {
					populateRemoteSensor();
				}

				if (isMain)
					_comboMainModelCachedValue = null;
				else
					_comboSubModelCachedValue = null;
				return;
			}
		}

		/// <summary>
		/// OnComboModelIndexChanged reads the old cached model as "previous", so the caches are
		/// updated only after it and the sensor check have run.
		/// </summary>
		private void OnComboMainModelIndexChanged(object sender, EventArgs e) {
			OnComboModelIndexChanged(comboMainModel);
			CheckSensorAndSubController(true);
			_comboMainModelCachedValue = comboMainModel.SelectedItem;
			_cboMainControllerCachedValue = cboMainRemote.SelectedItem;
		}

		private void OnComboSubModelIndexChanged(object sender, EventArgs e) {
			OnComboModelIndexChanged(comboSubModel);
			CheckSensorAndSubController(false);
			_comboSubModelCachedValue = comboSubModel.SelectedItem;
			_cboSubControllerCachedValue = cboSubRemote.SelectedItem;
		}

		/// <summary>
		/// Prompts when the user moves away from an included model and restores the type and model
		/// on Cancel. The sensor list is refreshed either way.
		/// </summary>
		private void OnComboModelIndexChanged(ComboBoxEdit comboModel) {
			bool isMain = (comboModel == comboMainModel);
			TSRemoteControllerModel prev = isMain
				? (TSRemoteControllerModel)_comboMainModelCachedValue
				: (TSRemoteControllerModel)_comboSubModelCachedValue;
			if (prev != null && prev.IsIncluded && (comboModel.SelectedItem != prev) && !_onIndoorModelChanged) {
				var caption = TSApplication.Instance.translateString(8);
				if (System.Windows.Forms.MessageBox.Show(TSApplication.Instance.translateString(1844), caption, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button2)
					!= System.Windows.Forms.DialogResult.OK) {
					if (isMain)
						cboMainRemote.SelectedItem = _cboMainControllerCachedValue;
					else
						cboSubRemote.SelectedItem = _cboSubControllerCachedValue;
					comboModel.SelectedItem = prev;
				}
			}
			populateRemoteSensor();
		}

		/// <summary>
		/// On load, the entry whose IsSpecialisedWireless flag matches the stored flag is selected.
		/// Otherwise the other side's choice decides: if it is specialised, a non-specialised entry
		/// is picked; if not, the default-choice entry is picked. Later rows override earlier ones.
		/// Example: main is specialised, so sub gets a non-specialised entry even when the default
		/// row is specialised.
		/// </summary>
		private void LoadComboWirelessType(ComboBoxEdit comboWirelessType, List<RCSpecialisedWireless> rows, bool previouslySelectedWirelessType) {
			comboWirelessType.Properties.Items.Clear();

			if (rows == null)
				return;

			foreach (RCSpecialisedWireless wirelessType in rows) {
				comboWirelessType.Properties.Items.Add(wirelessType);
				if (_isFormLoad) {
					if (wirelessType.IsSpecialisedWireless == previouslySelectedWirelessType) {
						comboWirelessType.SelectedItem = wirelessType;
					}
				} else {
					// This reads the other side's combo at the moment this one is rebuilt, so the
					// order in which main and sub are loaded changes the result.
					var otherComboWirelessType = comboWirelessType == comboMainWirelessType ? comboSubWirelessType : comboMainWirelessType;
					var otherSelectedWirelessType = otherComboWirelessType.SelectedItem != null && ((RCSpecialisedWireless)otherComboWirelessType.SelectedItem).IsSpecialisedWireless;

					if (wirelessType.IsDefaultChoice && !otherSelectedWirelessType) {
						comboWirelessType.SelectedItem = wirelessType;
					}
					if (otherSelectedWirelessType && !wirelessType.IsSpecialisedWireless) {
						comboWirelessType.SelectedItem = wirelessType;
					}
				}
			}
		}

		private void OnComboMainWirelessTypeIndexChanged(object sender, EventArgs e) {
			OnComboWirelessTypeIndexChanged(comboMainWirelessType, comboMainModel);
			CheckSensorAndSubController(true);
		}

		private void OnComboSubWirelessTypeIndexChanged(object sender, EventArgs e) {
			OnComboWirelessTypeIndexChanged(comboSubWirelessType, comboSubModel);
			CheckSensorAndSubController(false);
		}

		/// <summary>
		/// Maps the wireless entry to its model and selects the matching index in the model combo,
		/// with the last match winning. Clearing the selection empties the model combo.
		/// </summary>
		private void OnComboWirelessTypeIndexChanged(ComboBoxEdit comboWirelessType, ComboBoxEdit comboModel) {
			RCSpecialisedWireless wirelessType = (RCSpecialisedWireless)comboWirelessType.SelectedItem;

			if (wirelessType != null) {
				TSRemoteControllerModel rcModel = RCUtils.GetModelById(wirelessType.ModelId);
				for (int i = 0; i < comboModel.Properties.Items.Count; i++) {
					if (((TSRemoteControllerModel)comboModel.Properties.Items[i]).Id == rcModel.Id) {
						comboModel.SelectedIndex = i;
					}
				}
			} else {
				comboModel.Properties.Items.Clear();
			}
		}

		/// <summary>
		/// Rebuilds the sensor list with a "none" entry (Id 0) at index 0, followed by the sensors
		/// allowed for the current main and sub model ids. It keeps the previous choice when it is
		/// still offered, otherwise it uses the default.
		/// </summary>
		private void populateRemoteSensor() {
			RCRemoteSensor selectedRemoteSensor = (RCRemoteSensor)comboRemoteSensor.SelectedItem;
			comboRemoteSensor.Properties.Items.Clear();

			var noneSensor = new RCRemoteSensor() {
				Id = 0,
				ModelName = string.Empty,
				Priority = 0,
				NameTranslationId = 1804,
			};

			// Reusing the previously selected Id 0 instance lets the Contains check further down
			// find it again.
			if (selectedRemoteSensor != null && selectedRemoteSensor.Id == 0) {
				comboRemoteSensor.Properties.Items.Add(selectedRemoteSensor);
			} else {
				comboRemoteSensor.Properties.Items.Add(noneSensor);
			}

			TSRemoteControllerModel mainRemote = (comboMainModel.SelectedItem == null) ? null : ((TSRemoteControllerModel)comboMainModel.SelectedItem);
			TSRemoteControllerModel subRemote = (comboSubModel.SelectedItem == null) ? null : ((TSRemoteControllerModel)comboSubModel.SelectedItem);

			int mainRemoteId = mainRemote == null ? 0 : mainRemote.Id;
			int subRemoteId = subRemote == null ? 0 : subRemote.Id;

			IEnumerable<RCRemoteSensor> sensors;
			// Either controller model can forbid a remote sensor, which leaves only the "none"
			// entry.
			if (RCUtils.IsRemoteSensorForbiddenDueToMain(_indoorViewModel.Model, mainRemoteId) || RCUtils.IsRemoteSensorForbiddenDueToSub(_indoorViewModel.Model, subRemoteId)) {
				sensors = Enumerable.Empty<RCRemoteSensor>();
			} else {
				// Grouped indoors get a group-wide sensor list; single indoors are looked up by
				// their RC model set.
				if (_indoorViewModel.HasGroup) {
					sensors = RCUtils.GetAvailableRemoteSensorsForGroup(_indoorViewModel.Model.WireGroup, _indoorViewModel.Model, mainRemoteId, subRemoteId);
				} else {
					sensors = RCUtils.GetAvailableRemoteSensors(_indoorViewModel.Data.RCModelSetId, mainRemoteId, subRemoteId);
				}
			}

			RCRemoteSensor defaultSensor = RCUtils.GetDefaultRemoteSensor(sensors);

			// WHE units never get a sensor list, even when sensors are available.
			if (!_indoorViewModel.IsWheUnit && sensors.Count() != 0) {
				comboRemoteSensor.Enabled = true;
				foreach (RCRemoteSensor remote in sensors.OrderBy(x => x.Order)) {
					comboRemoteSensor.Properties.Items.Add(remote);
					// On load, only a stored sensor flagged as in use is restored.
					if (_isFormLoad && _indoorViewModel.RemoteSensor && _indoorViewModel.RemoteSensorModel == remote.Id) {
						comboRemoteSensor.SelectedItem = remote;
					}
				}

				if (!_isFormLoad) {
					if ((selectedRemoteSensor != null) && comboRemoteSensor.Properties.Items.Contains(selectedRemoteSensor)) {
						comboRemoteSensor.SelectedItem = selectedRemoteSensor;
					} else if (defaultSensor != null) {
						comboRemoteSensor.SelectedItem = defaultSensor;
					}
				}

				if (comboRemoteSensor.SelectedItem == null) {
					comboRemoteSensor.SelectedIndex = 0;
				}
				return;
			}

			// On load, a stored sensor that is no longer offered is still shown at index 1 and
			// kept enabled, so the saved value is not silently dropped.
			if (_isFormLoad && _indoorViewModel.RemoteSensor) {
				RCRemoteSensor storedSensor = RCUtils.GetRemoteSensorModelById(_indoorViewModel.RemoteSensorModel);
				comboRemoteSensor.Properties.Items.Add(storedSensor);
				comboRemoteSensor.SelectedIndex = 1;
				comboRemoteSensor.Enabled = true;
			} else {
				comboRemoteSensor.SelectedIndex = 0;
				comboRemoteSensor.Enabled = false;
			}
		}

		private void comboRemoteSensor_SelectedIndexChanged(object sender, EventArgs e) {
			CheckSensorAndSubController(false);
		}

		/// <summary>
		/// Keeps the remote sensor and the sub controller mutually exclusive, using index 0 of each
		/// combo as the "none" position. It applies group limits and clears or locks the sub when
		/// the main model forbids subs.
		/// </summary>
		private void CheckSensorAndSubController(bool isMainChanged) {
			// When both are already set, they are left as they are during load or on a main-side
			// change.
			if (comboRemoteSensor.SelectedIndex != 0 && (cboSubRemote.SelectedIndex != 0) && ((_isFormLoad || isMainChanged)))
				return;

			if (!_indoorViewModel.Model.LegacyModel.IsHydrokit) {
				cboSubRemote.Enabled = true; 
			}

			if (_indoorViewModel.HasGroup) {
				// When another indoor in the group has a sub controller and this one has no
				// sensor, the sensor is locked to none. Otherwise, when another member uses a
				// remote sensor and this one has no sub, the sub is locked to none.
				if (comboRemoteSensor.SelectedIndex == 0 && _indoorViewModel.WireGroup.Items.Any(indoor => indoor.SubController != 0 && (indoor != _indoorViewModel))) {
					comboRemoteSensor.SelectedIndex = 0;
					comboRemoteSensor.Enabled = false;
				} else
					if (_indoorViewModel.WireGroup.Items.Any(indoor => indoor.RemoteSensor && (indoor != _indoorViewModel)) && cboSubRemote.SelectedIndex == 0) {
						cboSubRemote.SelectedIndex = 0;
						cboSubRemote.Enabled = false;
					}
			}

			// A sub controller wins over a sensor; only when no sub is set does a chosen sensor
			// disable the sub.
			if (cboSubRemote.SelectedIndex != 0) {
				comboRemoteSensor.SelectedIndex = 0;
				comboRemoteSensor.Enabled = false;
			} else if (comboRemoteSensor.SelectedIndex != 0) {
				cboSubRemote.SelectedIndex = 0;
				cboSubRemote.Enabled = false;
			}
			if (comboMainModel.SelectedItem != null) {
				TSRemoteControllerModel remoteControllerModel =
					RCUtils.GetModelById(((TSRemoteControllerModel)comboMainModel.SelectedItem).Id);
				if (remoteControllerModel != null && remoteControllerModel.IsSubRemoteControllersForbidden) {
					// An included sub model, or a sub restored during load, only locks the sub
					// model combo; otherwise the sub is reset to none and disabled.
					if (comboSubModel.SelectedItem != null && RCUtils.GetModelById(((TSRemoteControllerModel)comboSubModel.SelectedItem).Id).IsIncluded
						|| cboSubRemote.SelectedIndex != 0 && _isFormLoad) {
						comboSubModel.Enabled = false;
					} else {
						cboSubRemote.SelectedIndex = 0;
						cboSubRemote.Enabled = false;
					}
				}
			}
		}

		/// <summary>
		/// Keeps the current model when a row for this set, type and side still offers it;
		/// otherwise it replaces the model through SetDefaultModel.
		/// </summary>
		void CheckControllerModel(ComboBoxEdit comboModel) {
			bool isMain = IsMain(comboModel);
			var cboRemote = isMain ? cboMainRemote : cboSubRemote;

			if (comboModel.SelectedItem == null || cboRemote.SelectedItem == null)
				return;

			var controllerTypeId = ((TSRemoteControllerType)cboRemote.SelectedItem).Id;
			var rowsFromRCModelSets = TSApplication.Instance.TALVATOData.RCModelSets.Where(x => (x.SetId == _indoorViewModel.Data.RCModelSetId && (x.TypeId == controllerTypeId) && ((isMain && x.IsAvailableForMain) || (!isMain && x.IsAvailableForSub)))).ToList();
			int modelId = ((TSRemoteControllerModel)comboModel.SelectedItem).Id;
			if (rowsFromRCModelSets.Any(r => r.ModelId == modelId)) {
				return;
			}

			SetDefaultModel(comboModel, controllerTypeId);
		}

		private bool IsMain(ComboBoxEdit c) {
			return (c == comboMainModel || c == cboMainRemote);
		}

		/// <summary>
		/// Reloads the model combo, then overrides LoadComboModel's default with the type's default
		/// model id for this indoor model and side.
		/// </summary>
		void SetDefaultModel(ComboBoxEdit comboModel, int controllerTypeId) {
			bool isMain = IsMain(comboModel);
			var rowsFromRCModelSets = TSApplication.Instance.TALVATOData.RCModelSets.Where(x => (x.SetId == _indoorViewModel.Data.RCModelSetId && (x.TypeId == controllerTypeId) && ((isMain && x.IsAvailableForMain) || (!isMain && x.IsAvailableForSub)))).ToList();
			LoadComboModel(comboModel, rowsFromRCModelSets, isMain);
			int modelId = RCUtils.GetDefaultModelIdByType(controllerTypeId, _indoorViewModel.Model, isMain);
			TSRemoteControllerModel newModel = RCUtils.GetModelById(modelId);
			comboModel.SelectedItem = newModel;
			if (controllerTypeId == TControllerTypes.wireless) {
				ComboBoxEdit cboSpecialWireless = isMain ? comboMainWirelessType : comboSubWirelessType;
				// The wireless combo is rebuilt with a flag that says whether the default model
				// has a specialised wireless row, which drives the flag match during load.
				bool selectedWirelessWasPresent = rowsFromRCModelSets.Any(r => r.ModelId == modelId && r.IsSpecialisedWireless);
				LoadComboWirelessType(cboSpecialWireless, RCUtils.GetSpecialisedWirelessFromRowSet(rowsFromRCModelSets), selectedWirelessWasPresent);
			}
		}

		/// <summary>
		/// The two header items are drawn in bold with translated captions; Handled stops the
		/// default drawing, and all other items draw normally.
		/// </summary>
		private void cboRoomList_DrawItem(object sender, ListBoxDrawItemEventArgs e) {
			if (e.Item == ComboBoxProjectRooms) {
				var caption = TSApplication.Instance.translateString(1790);
				e.Graphics.DrawString(caption, new Font(cboRoomList.Font, FontStyle.Bold),
					System.Drawing.Brushes.Black, e.Bounds);
				e.Handled = true;
			} else if (e.Item == ComboBoxSystemRooms) {
				var caption = TSApplication.Instance.translateString(1791);
				e.Graphics.DrawString(caption, new Font(cboRoomList.Font, FontStyle.Bold),
					System.Drawing.Brushes.Black, e.Bounds);
				e.Handled = true;
			}
		}

		/// <summary>
		/// A main or sub type that equals the previous set's default is moved to the new set's
		/// default, while a user-picked type is kept. The new default type must be among the combo
		/// items, because First requires a match.
		/// </summary>
		private void resetControllerIfDefaultWasSelected(TSOIndoor prevIndoor, TSOIndoor newIndoor) {
			// Main
			var currentMain = (TSRemoteControllerType)cboMainRemote.SelectedItem;
			if (currentMain != null) {
				var currentDefaultTypeOfMainInCurrentSet = RCUtils.GetDefaultTypeId(prevIndoor.RCModelSetId, true);
				if (currentMain.Id == currentDefaultTypeOfMainInCurrentSet) {
					cboMainRemote.SelectedItem = cboMainRemote.Properties.Items
						.OfType<TSRemoteControllerType>()
						.First(controller => controller.Id ==
											 RCUtils.GetDefaultTypeId(newIndoor.RCModelSetId, true));
				}
			}

			// Sub
			var currentSub = (TSRemoteControllerType)cboSubRemote.SelectedItem;
			if (currentSub != null) {
				var currentDefaultTypeOfSubInCurrentSet = RCUtils.GetDefaultTypeId(prevIndoor.RCModelSetId, false);
				if (currentSub.Id == currentDefaultTypeOfSubInCurrentSet) {
					cboSubRemote.SelectedItem = cboSubRemote.Properties.Items
						.OfType<TSRemoteControllerType>()
						.First(controller => controller.Id ==
											 RCUtils.GetDefaultTypeId(newIndoor.RCModelSetId, false));
				}
			}
		}

		/// <summary>
		/// Enables the checkbox only when the indoor can use fresh-air intake, restoring the stored
		/// value on load; otherwise it is unchecked and disabled. Outside load, the checkbox state
		/// is written back, except for AHU units.
		/// </summary>
		private void SetFreshAirIntakeModeCheckEdit() {
			if (_indoorViewModel.Data.CanUseFreshAirIntakeMode) {
				checkEditFreshAirIntakeMode.Enabled = true;
				if (_isFormLoad) {
					checkEditFreshAirIntakeMode.Checked = _indoorViewModel.UseFreshAir;	
				}
			} else {
				checkEditFreshAirIntakeMode.Enabled = false;
				checkEditFreshAirIntakeMode.Checked = false;
			}

			if (!_isFormLoad && !_indoorViewModel.IsAhuUnit) {
				_indoorViewModel.UseFreshAir = checkEditFreshAirIntakeMode.Checked;
			}
		}

		/// <summary>
		/// Fan speed is updated first. When fresh air is enabled, the RAP valve follows it:
		/// checking fresh air outside load checks and enables the valve, and unchecking always
		/// clears and disables it.
		/// </summary>
		private void chkFreshAirIntakeMode_CheckedChanged(object sender, EventArgs e) {
			UpdateFanSpeed();
			
			// Rap valve
			if (checkEditFreshAirIntakeMode.Enabled) {
				if (checkEditFreshAirIntakeMode.Checked) {
					if (!_isFormLoad) {
						checkEditRapValve.Checked = true;
						checkEditRapValve.Enabled = true;
					}
				} else {
					checkEditRapValve.Checked = false;
					checkEditRapValve.Enabled = false;
				}
			}

			if (!_isFormLoad) {
				if (_indoorViewModel.Data.CanUseFreshAirIntakeMode) {
					_indoorViewModel.UseFreshAir = checkEditFreshAirIntakeMode.Checked;
				}

				if (chkOffCoil.Checked) {
					// The off-coil default depends on fresh-air mode, so it is recomputed and
					// revalidated, after which the capacity and corrected duties are refreshed.
					tbOffCoil.Text = _indoorViewModel.Model.GetDefaultOffCoilTemperature(checkEditFreshAirIntakeMode.Checked).ToString();
					tbOffCoil.IsModified = true;
					tbOffCoil.DoValidate();
				}
				GetModelCap((TSOIndoor)cboModels.SelectedItem);
				updateCorrectedDuties();
			}
		}

		/// <summary>
		/// Disposes the designer components only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
