/*
 * Routes the main window's menu and toolbar commands to handlers that toggle what a system drawing
 * shows, export equipment lists, convert systems between two and three pipes, and sum pipe lengths
 * by diameter. Commands are stored in _commands by key, and RefreshAll asks every stored command
 * to recheck whether it can run. Most handlers take the command parameter and cast it to the panel
 * or view model the matching IsActive* or Can* test accepts. Each pipe conversion records its
 * steps as undoable actions inside one ActionManager transaction and commits it only after the
 * outdoor-range dialog returns OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Windows.Input;
using DevExpress.XtraBars;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Vrf.Actions;
using Vrf.Actions.Input;
using Vrf.Core;
using Vrf.Persistence;
using Vrf.Presentation.Actions.Mounting;
using Vrf.Presentation.Actions.Principle;
using Vrf.Presentation.ViewModels;
using Vrf.Presentation.ViewModels.Mounting;
using Vrf.Presentation.ViewModels.Principle;
using Vrf.Report;
using VrfPrintExtension;
using LanriDor.Classes;
using LanriDor.Forms;
using MouseButtons = System.Windows.Forms.MouseButtons;
using LanriDor.Components;

namespace LanriDor
{
	public partial class TfrmMain
	{
		#region Nested types, delegates, events

		#endregion

		#region Ctors, dtors

		/// <summary>
		/// Finds the tab whose TfrmSystem child holds this exact view model, compared by reference,
		/// and copies the system name into its text and tooltip. The loop stops at the first match,
		/// and nothing changes when no tab matches.
		/// </summary>
		private void UpdateSystemTabName(object parameter)
		{
			var systemViewModel = (SystemViewModelBase)parameter;

			foreach (XtraMdiTabPage tab in mdiManager.Pages)
			{
				// MDI children that are not TfrmSystem become null here and are skipped by the
				// test below.
				var frm = tab.MdiChild is TfrmSystem ? (TfrmSystem)tab.MdiChild : null;
				if (frm != null && frm.SystemViewModel == systemViewModel)
				{
					tab.Text = systemViewModel.SystemName;
					tab.Tooltip = systemViewModel.SystemName;
					return;
				}
			}
		}

		/// <summary>
		/// A null command is rejected at once so that RefreshAll and GetCommand never meet a null
		/// entry.
		/// </summary>
		private void RegisterCommand(Commands key, DelegateCommand command)
		{
			if (command == null)
			{
				throw new ArgumentNullException("command");
			}

			_commands.Add(key, command);
		}

		/// <summary>
		/// Looks up a command by key. The key must have been passed to RegisterCommand before this
		/// is called.
		/// </summary>
		private ICommand GetCommand(Commands key)
		{
			return _commands[key];
		}

		/// <summary>
		/// Makes each registered command raise CanExecuteChanged so that bound buttons re-evaluate
		/// their enabled state against the current parameter.
		/// </summary>
		private void RefreshAll()
		{
			foreach (DelegateCommand command in _commands.Values)
			{
				command.RaiseCanExecuteChanged();
			}
		}
		#endregion

		#region Nested types, delegates, events



		#endregion
		#region Private command implementations

		#region Background color changing

		/// <summary>
		/// Opens a colour dialog seeded with the saved custom colours and the part's current
		/// colour. It applies and stores the choice only when the user confirms, so Cancel leaves
		/// both the drawing and the settings unchanged.
		/// </summary>
		private void ExecuteChangeBackgroundColor(object parameter)
		{
			var part = (Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart) parameter;

			using (var colorDialog = new ColorDialog())
			{
				// CustomColors holds OLE (BGR) integers, which is why the default is built with
				// ColorTranslator.ToOle.
				int[] savedColors = TIndicationSettings.BackgroundColors;

				//Set the first saved color to default color
				int defaultTalvatoColor = ColorTranslator.ToOle(Color.FromArgb(33, 40, 48));

				if ((savedColors != null) && (savedColors.Length > 0))
				{
					// A negative first slot is treated as unset and gets the default colour. Slots
					// after the first are passed through as they are.
					if (savedColors[0] < 0)
					{
						savedColors[0] = defaultTalvatoColor;
					}

					colorDialog.CustomColors = savedColors;
				}
				else
				{
					// With no saved colours, the dialog offers only the default colour.
					colorDialog.CustomColors = new[] {defaultTalvatoColor};
				}

				colorDialog.Color = part.BackgroundColor;

				// SetBackgroundColor receives only the colour, not the part, so it works on
				// whatever part it selects itself.
				if (colorDialog.ShowDialog() == DialogResult.OK)
				{
					SetBackgroundColor(colorDialog.Color);

					// Saves all custom colours from the dialog, including any the user added, so
					// they are offered again next time.
					TIndicationSettings.BackgroundColors = colorDialog.CustomColors;
				}
			}
		}

		/// <summary>
		/// The same type test guards the cast at the top of ExecuteChangeBackgroundColor.
		/// </summary>
		private static bool CanChangeBackgroundColor(object parameter)
		{
			return parameter is Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart;
		}

		#endregion

		#region Labels' states changing

		/// <summary>
		/// Every label toggle below follows the same three steps: flip a flag on the panel's system
		/// view model, set the button caption to one of two translated strings chosen by the new
		/// value, and refresh the drawing so the change appears at once. The cast throws unless the
		/// parameter is a DrawingPanel, which is the test IsActiveDrawingPanel makes.
		/// </summary>
		private void ExecuteChangePipeCodesState(object parameter)
		{
			DrawingPanel panel = (DrawingPanel) parameter;

			SystemViewModelBase systemViewModel = panel.SystemViewModel;
			systemViewModel.PaintPipeCodes = !systemViewModel.PaintPipeCodes;

			// The caption follows the new state, so the button text always matches the flag just
			// set.
			barPipesCodes.Caption = TSApplication.Instance.translateString(systemViewModel.PaintPipeCodes ? 63 : 95);

			panel.Drawing.Refresh();
		}

		private void ExecuteChangePipeLengthsState(object parameter)
		{
			DrawingPanel panel = (DrawingPanel) parameter;

			SystemViewModelBase systemViewModel = panel.SystemViewModel;
			systemViewModel.PaintPipeLengths = !systemViewModel.PaintPipeLengths;

			barLengths.Caption = TSApplication.Instance.translateString(systemViewModel.PaintPipeLengths ? 1022 : 1023);

			panel.Drawing.Refresh();
		}

		private void ExecuteChangeBranchModelsState(object parameter)
		{
			DrawingPanel panel = (DrawingPanel) parameter;

			SystemViewModelBase systemViewModel = panel.SystemViewModel;
			systemViewModel.ShowBranchModels = !systemViewModel.ShowBranchModels;

			barBranchesModels.Caption = TSApplication.Instance.translateString(systemViewModel.ShowBranchModels ? 61 : 93);

			panel.Drawing.Refresh();
		}

		private void ExecuteChangeRoomNamesState(object parameter)
		{
			DrawingPanel panel = (DrawingPanel) parameter;

			SystemViewModelBase systemViewModel = panel.SystemViewModel;
			systemViewModel.PaintRoomNames = !systemViewModel.PaintRoomNames;

			barRoomNames.Caption =
				TSApplication.Instance.translateString(systemViewModel.PaintRoomNames ? 365 : 364);

			panel.Drawing.Refresh();
		}

		private void ExecuteChangeShowIndoorUnitNameState(object parameter)
		{
			DrawingPanel panel = (DrawingPanel)parameter;

			SystemViewModelBase systemViewModel = panel.SystemViewModel;
			systemViewModel.PaintIndoorUnitNames = !systemViewModel.PaintIndoorUnitNames;

			barShowIndoorUnitName.Caption =
				TSApplication.Instance.translateString(systemViewModel.PaintIndoorUnitNames ? 1738 : 1735);

			panel.Drawing.Refresh();
		}

		#endregion

		#region Highlight communications

		/// <summary>
		/// Toggles the highlighting of zero-length communications on a principle panel. The cast
		/// requires a PrinciplePanel, the test IsActivePrinciplePanel makes.
		/// </summary>
		private void ExecuteHighlightCommunications(object parameter)
		{
			PrinciplePanel panel = (PrinciplePanel) parameter;

			var systemViewModel = panel.SystemViewModel;
			systemViewModel.HighlightZeroLengthCommunication = !systemViewModel.HighlightZeroLengthCommunication;

			// The caption is chosen from the already flipped flag, so this call must come after
			// the toggle.
			ChangeHighlightButtonCaption(systemViewModel);

			panel.Drawing.Refresh();
		}

		#endregion

		#region CanExecute* implementations

		private static bool IsActiveDrawingPanel(object parameter)
		{
			return parameter is DrawingPanel;
		}

		private static bool IsActivePrinciplePanel(object parameter)
		{
			return parameter is PrinciplePanel;
		}

		#endregion

		#region Execute implementations

		/// <summary>
		/// Shows the price list modally and disposes it when it closes. The parameter is ignored.
		/// </summary>
		private void ExecutePriceList(object parameter)
		{
			using (var priceListForm = new TfrmPriceList(TALVATOApplication))
			{
				priceListForm.ShowDialog();
			}
		}

		/// <summary>
		/// Exports the equipment list of the whole project to .xls or .csv and then offers to open
		/// the file. It stops early when there is no project, when PrintLocker refuses, when the
		/// dialog is cancelled, or when an existing target file cannot be opened exclusively.
		/// </summary>
		private void ExecuteExportEquipmentListForProject(object parameter)
		{
			if (CurrentProject == null)
			{
				TSApplication.Instance.translator.translateDialog(281, 7,
				                                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// Makes sure the project overview tab exists and is active before the list is built.
			ActivateOrCreateProjectOverviewTab(CurrentProject, false);

			// The print and export check covers every system of the active project, unlike the
			// per-system export below, which checks one system.
			if (!PrintLocker.IsAllowPrintAndExportOrReject(TALVATOApplication.ActiveProject.systems, TALVATOApplication.translator))
			{
				return;
			}

			using (var fileDialog = new SaveFileDialog
			                        	{
			                        		Title = TALVATOApplication.translateString(1420),
			                        		Filter = "Excel Spreadsheets (*.xls) |*.xls|CSV (*.csv) |*.csv"
			                        	})
			{
				if (fileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				var fileName = fileDialog.FileName;

				// IsFileLocked also returns true for a missing file, so it is called only after
				// File.Exists confirms the file is there.
				if (File.Exists(fileName))
				{
					var file = new FileInfo(fileName);
					if (IsFileLocked(file))
					{
						MessageBox.Show(TALVATOApplication.translateString(804));
						return;
					}
				}


				var equipmentList = new TEquipmentList(TALVATOApplication);
				// dsEquipment is a shared field that each export overwrites, and the grid below is
				// bound to it.
				dsEquipment = equipmentList.BuildList(ValnoVo.TfrmControlsTreeView.controlsTreeView);

				// The extension picks the writer. An extension matching neither constant writes
				// nothing, and saveResult stays true.
				var fileExtension = Path.GetExtension(fileName).Trim();
				var saveResult = true;

				if (string.Equals(fileExtension, ExcelExtension, StringComparison.OrdinalIgnoreCase))
				{
					// The xls file is written through the grid: bind it to the dataset's "Table1"
					// member, build columns from the first table, then export. ExportToXls returns
					// no status, so saveResult stays true on this path.
					gridControl1.DataSource = dsEquipment;
					gridControl1.DataMember = "Table1";

					gridView1.PopulateColumns(dsEquipment.Tables[0]);
					gridView1.ExportToXls(fileName);
				}
				else if (string.Equals(fileExtension, CSVExtension, StringComparison.OrdinalIgnoreCase))
				{
					// A false result means ExportToCSV already reported an IOException, so the
					// prompt to open the file is skipped.
					saveResult = ExportToCSV(fileName, dsEquipment.Tables[0]);
				}

				// The open prompt appears only when the save succeeded, the file now exists, and
				// the user answers Yes.
				if (saveResult && File.Exists(fileName) && (TALVATOApplication.translator.translateDialog(1638,
				                                                                                        1420,
				                                                                                        MessageBoxButtons.YesNo,
				                                                                                        MessageBoxIcon.Question) == DialogResult.Yes))
				{
					try
					{
						// Start hands the file name to the system, so the program associated with
						// the extension opens it. Disposing the Process object afterwards does not
						// close that program.
						using (var process = new Process())
						{
							var startInfo = new ProcessStartInfo {FileName = fileName};
							process.StartInfo = startInfo;
							process.Start();
						}
					}
					catch (System.ComponentModel.Win32Exception)
					{
						// A Win32Exception from Start is shown as a translated error dialog rather
						// than propagating out of the command.
						TSApplication.Instance.translator.translateDialog(1003,
						                                                   5, MessageBoxButtons.OK,
						                                                   MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Same flow as the project export, but it also needs an active system tab, checks print
		/// permission for that system alone, and builds the list for that system only.
		/// </summary>
		private void ExecuteExportEquipmentListForSystem(object parameter)
		{
			if (CurrentProject == null)
			{
				TSApplication.Instance.translator.translateDialog(281, 7,
				                                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// The second guard uses its own message, so a missing project and a missing system tab
			// are reported differently.
			if (ActiveSystemTab == null)
			{
				TSApplication.Instance.translator.translateDialog(1800, 7,
				                                                  MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			ActivateOrCreateProjectOverviewTab(CurrentProject, false);

			// Only the active system's legacy model is passed to the print and export check.
			if (!PrintLocker.IsAllowPrintAndExportOrReject(ActiveSystemTab.SystemViewModel.Model.LegacyModel, TALVATOApplication.translator))
			{
				return;
			}

			using (var fileDialog = new SaveFileDialog
			                        	{
			                        		Title = TALVATOApplication.translateString(1420),
			                        		Filter = "Excel Spreadsheets (*.xls) |*.xls|CSV (*.csv) |*.csv"
			                        	})
			{
				if (fileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}

				var fileName = fileDialog.FileName;

				if (File.Exists(fileName))
				{
					var file = new FileInfo(fileName);
					if (IsFileLocked(file))
					{
						MessageBox.Show(TALVATOApplication.translateString(804));
						return;
					}
				}

				var equipmentList = new TEquipmentList(TALVATOApplication);
				// BuildListForSystem also receives ActiveSystemTab, which narrows the rows to that
				// system.
				dsEquipment = equipmentList.BuildListForSystem(ValnoVo.TfrmControlsTreeView.controlsTreeView, ActiveSystemTab);

				var fileExtension = Path.GetExtension(fileName).Trim();
				var saveResult = true;

				if (string.Equals(fileExtension, ExcelExtension, StringComparison.OrdinalIgnoreCase))
				{
					gridControl1.DataSource = dsEquipment;
					gridControl1.DataMember = "Table1";

					gridView1.PopulateColumns(dsEquipment.Tables[0]);
					gridView1.ExportToXls(fileName);
				}
				else if (string.Equals(fileExtension, CSVExtension, StringComparison.OrdinalIgnoreCase))
				{
					saveResult = ExportToCSV(fileName, dsEquipment.Tables[0]);
				}

				if (saveResult && File.Exists(fileName) && (TALVATOApplication.translator.translateDialog(1638,
				                                                                                        1420,
				                                                                                        MessageBoxButtons.YesNo,
				                                                                                        MessageBoxIcon.Question) == DialogResult.Yes))
				{
					try
					{
						using (var process = new Process())
						{
							var startInfo = new ProcessStartInfo {FileName = fileName};
							process.StartInfo = startInfo;
							process.Start();
						}
					}
					catch (System.ComponentModel.Win32Exception)
					{
						TSApplication.Instance.translator.translateDialog(1003,
						                                                   5, MessageBoxButtons.OK,
						                                                   MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Writes the table as semicolon-separated UTF-8 text, with one translated header line
		/// followed by one line per row. An IOException is passed to the application handler and
		/// turns the result to false. Any other exception propagates.
		/// </summary>
		private static bool ExportToCSV(string filename, DataTable dataTable)
		{
			var success = true;

			try
			{
				// Passing false for append overwrites an existing file instead of extending it.
				using (var writer = new StreamWriter(filename, false, Encoding.UTF8))
				{
					TSApplication.TTranslatedText exportTranslations = TSApplication.Instance.txt;
					var translatedHeader = TSApplication.Instance.translateString(1736);
					// The header always has five fixed fields, while each data line holds every
					// column of the table in column order.
					var csvHeaders = string.Format("{0};{1};{2};{3};{4}", exportTranslations.System, exportTranslations.Model, translatedHeader,
					                               exportTranslations.Code, exportTranslations.Qty);
					writer.WriteLine(csvHeaders);

					foreach (DataRow row in dataTable.Rows)
					{
						var fields = new List<string>();

						foreach (DataColumn column in dataTable.Columns)
						{
							// Each value is written with ToString as it is. Values are not quoted
							// or escaped.
							fields.Add(row[column.ColumnName].ToString());
						}

						writer.WriteLine(string.Join(";", fields.ToArray()));
					}
				}
			}
			catch (IOException exception)
			{
				TSApplication.IOExceptionHandler(exception);
				success = false;
			}

			return success;
		}

		#endregion

		#region CanExecute* implementations

		/// <summary>
		/// Accepts any ProjectViewModel parameter.
		/// </summary>
		private static bool IsActiveProject(object parameter)
		{
			return parameter is ProjectViewModel;
		}

		/// <summary>
		/// Requires a ProjectViewModel that also has an active system, so commands guarded by this
		/// never see a null ActiveSystem.
		/// </summary>
		private static bool IsActiveSystem(object parameter)
		{
			return parameter is ProjectViewModel && (((ProjectViewModel)parameter).ActiveSystem != null);
		}

		#endregion

		#endregion

		#region Mounting page

		/// <summary>
		/// The mounting-page toggles follow the same pattern as the label toggles: flip the flag,
		/// set the caption from the new value, refresh the drawing. The cast requires a
		/// MountingPanel, the test IsActiveMountingPanel makes.
		/// </summary>
		private void ExecuteChangeInstallationState(object parameter)
		{
			var panel = (MountingPanel)parameter;

			var systemViewModel = panel.SystemViewModel;
			systemViewModel.ShowInstallationSpace = !systemViewModel.ShowInstallationSpace;

			barInstallationSpace.Caption = TSApplication.Instance.translateString(
				systemViewModel.ShowInstallationSpace
				? 1641
				: 1640);

			panel.Drawing.Refresh();
		}

		private static bool IsActiveMountingPanel(object parameter)
		{
			return parameter is MountingPanel;
		}

		/// <summary>
		/// Closes the current project first and stops if CloseProject returns false. Only then is
		/// the new project created from the string parameter, followed by running
		/// CreateSystemCommand.
		/// </summary>
		private void ExecuteNewProject(object parameter)
		{
			if (!CloseProject(CurrentProject))
			{
				return;
			}

			NewProject((string)parameter);

			// Runs the create-system command with a null parameter right after the project is
			// created.
			CreateSystemCommand.Execute(null);
		}

		/// <summary>
		/// After the password dialog returns OK, the active drawing panel's system model is
		/// recalculated. Cancel, or having no active system tab, skips the recalculation.
		/// </summary>
		private void ShowPasswordForm(object obj)
		{
			using (PasswordForm pForm = new PasswordForm())
			{
				if (pForm.ShowDialog() == DialogResult.OK)
				{
					if (ActiveSystemTab != null)
					{
						ActiveSystemTab.ActiveDrawingPanel.SystemModel.PerformCalculations();
					}
				}
			}
		}

		private void ExecuteChangeMaintenanceAreaState(object parameter)
		{
			var panel = (MountingPanel)parameter;

			var systemViewModel = panel.SystemViewModel;
			systemViewModel.ShowMaintenanceArea = !systemViewModel.ShowMaintenanceArea;

			barMaintenanceArea.Caption = TSApplication.Instance.translateString(
				systemViewModel.ShowMaintenanceArea
				? 1643
				: 1642);

			panel.Drawing.Refresh();
		}

		/// <summary>
		/// Toggles UnitsMinSizeEnabled on the mounting panel's system view model and updates the
		/// caption and drawing the same way as the other toggles.
		/// </summary>
		private void EnableDisableUnitsMinSize(object parameter)
		{
			var panel = (MountingPanel)parameter;

			var systemViewModel = panel.SystemViewModel;
			systemViewModel.UnitsMinSizeEnabled = !systemViewModel.UnitsMinSizeEnabled;

			barEnableDiableUnitsMinSize.Caption = TSApplication.Instance.translateString(
				systemViewModel.UnitsMinSizeEnabled
				? 1660
				: 1659);
			
			panel.Drawing.Refresh();
		}

		/// <summary>
		/// Toggles SolenoidActualSize on the mounting panel's system view model and updates the
		/// caption and drawing the same way as the other toggles.
		/// </summary>
		private void EnableDisableSolenoidActualSize(object parameter)
		{
			var panel = (MountingPanel)parameter;

			var systemViewModel = panel.SystemViewModel;
			systemViewModel.SolenoidActualSize = !systemViewModel.SolenoidActualSize;

			barEnableDiableSolenoidActualSize.Caption = TSApplication.Instance.translateString(
				systemViewModel.SolenoidActualSize
				? 1810
				: 1809);

			panel.Drawing.Refresh();
		}

		/// <summary>
		/// The cast requires a ProjectViewModel, and the form receives all the project's systems.
		/// </summary>
		private void ExecuteShowCalculationTableForm(object parameter)
		{
			var project = (ProjectViewModel)parameter;
			// A null name is passed when the project has no active system.
			var activeSystemName = project.ActiveSystem != null ? project.ActiveSystem.SystemName : null;

			using (var frm = new CalculationTableForm(project.Systems, activeSystemName))
			{
				frm.ShowDialog();
			}
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Tries to open the file for read and write with no sharing. Any IOException counts as
		/// locked, and a successful open is closed again in finally so the check leaves no handle
		/// open.
		/// </summary>
		private bool IsFileLocked(FileInfo file)
		{
			FileStream stream = null;

			try
			{
				stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
			}
			catch (IOException)
			{
				//the file is unavailable because it is:
				//still being written to
				//or being processed by another thread
				//or does not exist (has already been processed)
				return true;
			}
			finally
			{
				if (stream != null)
				{
					stream.Close();
				}
			}

			//file is not locked
			return false;
		}

		/// <summary>
		/// Fills lstProjectDiameter with one row per pipe diameter used in the active project,
		/// holding the summed length for that diameter. With no active project, the list is cleared
		/// and left empty. Catalogue sizes come from the talvatoApp argument, while the project
		/// comes from TSApplication.Instance.
		/// </summary>
		public void BuildListOfPipeSizesForProject(TSApplication talvatoApp)
		{
			// Holds pipeLineItem entries, kept unique by diameter through AddPipeToPipeList.
			ArrayList sizesInUse = new ArrayList();

			if (TSApplication.Instance.ActiveProject != null)
			{
				foreach (TSystem system in TSApplication.Instance.ActiveProject.systems)
				{
					// A system with an oil pipe length adds that length under the fixed diameter
					// 6.35.
					if (system.OilPipeLength != null)
					{
						AddPipeToPipeList(sizesInUse,
						                  new pipeLineItem
						                  	{
						                  		diameter = 6.35f,
						                  		length = (float) system.OilPipeLength.Value
						                  	});
					}

					for (int j = 0; j < system.Pipes.Count; j++) //Get a list of in use pipe sizes
					{
						TPipe pipe = (TPipe)system.Pipes[j];
						bool is3Way = system.isPipe3Way(pipe);

						// A size ID with no catalogue entry makes the pipe contribute nothing.
						TSPipeSize pipeSize = talvatoApp.TALVATOData.getPipeSizeFromID(Convert.ToInt32 (pipe.pipeSizeID), is3Way);

						if (pipeSize == null)
						{
							continue;
						}

						// One pass per line of the pipe: liquid, suction, and discharge. The
						// discharge diameter is read only for three-way pipes. Otherwise the third
						// item keeps its initial diameter and is added only if that diameter is
						// positive.
						for (int i = 0; i < 3; i++)
						{
							var item = new pipeLineItem();

							if (0 == i)
								item.diameter = pipeSize.liquid;
							else if (1 == i)
								item.diameter = pipeSize.suction;
							else if ((2 == i) && (is3Way))
								item.diameter = pipeSize.discharge;

							// Every line of one pipe takes the full pipe length. A two-way pipe of
							// 10 m therefore adds 10 m under its liquid diameter and 10 m under
							// its suction diameter.
							item.length = pipe.pipeLength;

							if (item.diameter > 0)
							{
								AddPipeToPipeList(sizesInUse, item);
							}
						}
					}
				}
			}
			//Now update the list with the new itmes.
			lstProjectDiameter.Items.Clear();

			// Each row shows the converted diameter text, the length with one or two decimals plus
			// " m", and the raw diameter value.
			for (int i = 0; i < sizesInUse.Count; i++)
			{
				pipeLineItem item = (pipeLineItem)sizesInUse[i];

				try
				{
					ListViewItem systems = new ListViewItem();

					systems.Text = TPipe.ConvertPipeDiameter(item.diameter, false);
					systems.SubItems.Add(item.length.ToString("0.0#") + " m");
					systems.SubItems.Add(item.diameter.ToString());

					lstProjectDiameter.Items.Add(systems);
				}
				catch (Exception ex)
				{
					// A failure while building one row is shown to the user, and the remaining
					// rows are still added.
					MessageBox.Show(ex.Message);
				}
			}

			// The sorter is given column 2, which holds the raw diameter number written above, as
			// a numeric ascending sort.
			var testListViewSorter = new TListViewSorter(2, SortOrder.Ascending, TListViewSorter.FieldType.Numeric, true);
			testListViewSorter.sort(lstProjectDiameter);
		}

		/// <summary>
		/// Merges by diameter: a matching diameter has the new length added to it, otherwise the
		/// item is appended. Starting from [d1: 10], adding d1: 5 gives [d1: 15], and then adding
		/// d2: 3 gives [d1: 15, d2: 3]. Equality is exact float comparison.
		/// </summary>
		private static void AddPipeToPipeList(ArrayList pipeSizes, pipeLineItem newItem)
		{
			foreach (pipeLineItem item in pipeSizes)
			{
				if (item.diameter == newItem.diameter)
				//Check that the diameter has not 	been taken into account before.
				{
					// The existing item is changed in place, so the new item is dropped after its
					// length is absorbed.
					item.length = item.length + newItem.length;
					return;
				}
			}

			pipeSizes.Add(newItem);
		}

		#endregion

		/// <summary>
		/// Asks for an outdoor range for a three-pipe system and, on OK, records the whole
		/// conversion in one transaction. It returns true only when the dialog was confirmed. The
		/// system is made active first, so steps that act on the active system, such as the final
		/// save, target this one.
		/// </summary>
		private bool Convert2PipeTo3Pipe(SystemViewModelBase systemViewModel)
		{
			systemViewModel.Project.ActiveSystem = systemViewModel;
			bool applyNewConfig = false;

			bool isPrincipleLayout = systemViewModel is Vrf.Presentation.ViewModels.Principle.SystemViewModel;
			// The first argument selects the three-pipe variant of the dialog, and the last
			// argument tells it whether this is a principle layout.
			using (var frmSelOURange = new TfrmSelectOURange(true, TSApplication.Instance.TALVATOData, TSApplication.Instance.translator,
			                                                 systemViewModel.FsMulti, isPrincipleLayout))
			{
				if (frmSelOURange.ShowDialog() == DialogResult.OK)
				{
					using (var transaction = systemViewModel.ActionManager.CreateTransaction())
					{
						TSystem system = systemViewModel.Model.LegacyModel;
						// Calculations are suspended from here until the resume action below, so
						// the intermediate states of the conversion are not calculated.
						systemViewModel.RecordSuspendCalculationsAction();

						// ThreePipe is set before the unit-type, solenoid and mini checks that
						// follow, so they see the new pipe count.
						systemViewModel.RecordSetPropertyAction(systemViewModel, "ThreePipe", true);

						// The invoke actions take a forward call and a reverse call. Here both
						// refresh unit types, and Convert3PipeTo2Pipe records the solenoid pair
						// with its booleans swapped.
						systemViewModel.RecordInvokeAction(() => TSApplication.Instance.UpdateTSystemUnitTypes(system),
						                                   () => TSApplication.Instance.UpdateTSystemUnitTypes(system));

						systemViewModel.RecordInvokeAction(() => EnableDisableSolenoid(true), () => EnableDisableSolenoid(false));
						// These two actions have no forward call, only a reverse one, so the
						// requested solenoid port sizes are refreshed only when the conversion is
						// undone.
						systemViewModel.RecordInvokeAction(null,
						                                   () =>
						                                   TSApplication.Instance.UpdateTSystemRequestedSolenoidPortDiameter(systemViewModel.Model.LegacyModel));
						systemViewModel.RecordInvokeAction(null, () => UpdateTSystemRequestedIndoorBranchPortSolenoid(system));

						TSOutdoorDivision outdoorDivision = null;
						if (frmSelOURange.comboProductRange.SelectedItem != null)
						{
							outdoorDivision = (TSOutdoorDivision) frmSelOURange.comboProductRange.SelectedItem;
						}

						// The selected range replaces the outdoor units only if the current
						// outdoor count fits within its maxOU and its system type is not the one
						// excluded here. In every other case, including no selection, the outdoor
						// units are deleted.
						if (outdoorDivision != null && (systemViewModel.Model.Outdoors.Count <= outdoorDivision.maxOU)
						    && !outdoorDivision.systemType.Equals("5_MF2_HighCOP", StringComparison.OrdinalIgnoreCase))
						{
							systemViewModel.ChangeOutdoorForNewSystem(outdoorDivision);
						}
						else
						{
							systemViewModel.DeleteOutdoors();
						}

						//-----------------------------------------------------------------------------
						//system is updated to have 3 pipes, but there is no solenoid for it yet.....
						// mini outdoor unit is not set yet, it is not mini because has no solenoid.......
						//Mini 4 or 5 hp pipes quick fix.
						bool isP2Hpup = ((system.IsMini() == true) && (system.IsMiniOutdoorIs4Or5HPUnit() == true));
						// The flag is computed after the outdoor change, because IsMini and the 4
						// or 5 HP test read the system as it now stands.
						systemViewModel.RecordSetPropertyAction(systemViewModel, "IsPipesUpsizedManualyForMini", isP2Hpup);
						//------------------------------------------------------------------------------

						systemViewModel.RecordInvokeAction(() => PerformPipeConversions(system), null);

						//Update values of pipe lengths. Pipes lengths should be saved when changing number of pipes.
						systemViewModel.RecordInvokeAction(() => TSApplication.Instance.UpdateTSystemPipeSizes(system), null);

						// Everything recorded after this point runs with calculations active
						// again.
						systemViewModel.RecordResumeCalculationsAction();

						// NeedRepipe leads to automatic piping through a cast to the principle
						// view model. Otherwise InsertSVK is called on the current piping.
						if (frmSelOURange.NeedRepipe)
						{
							((Vrf.Presentation.ViewModels.Principle.SystemViewModel)systemViewModel).DoAutomaticPiping();
						}
						else
						{
							systemViewModel.InsertSVK();
						}

						// Saving is recorded as the last step so the saved system includes every
						// change above.
						systemViewModel.RecordSaveCurrentActiveSystemAction();

						// Commit happens only if every step above completed. Leaving the using
						// block without it does not commit the recorded actions.
						transaction.Commit();
					}

					// True tells the caller the conversion was applied. Cancelling the dialog
					// leaves the result false and the system unchanged apart from becoming the
					// active system.
					applyNewConfig = true;
				}
			}

			return applyNewConfig;
		}

		/// <summary>
		/// Mirror of Convert2PipeTo3Pipe for going back to two pipes. It deletes the solenoids
		/// first, applies no system-type exclusion to the range, runs no repiping or InsertSVK, and
		/// updates pipe sizes before converting pipes, the opposite order to the three-pipe path.
		/// </summary>
		private bool Convert3PipeTo2Pipe(SystemViewModelBase systemViewModel)
		{
			systemViewModel.Project.ActiveSystem = systemViewModel;
			bool applyNewConfig = false;

			using (var frmSelOURange = new TfrmSelectOURange(false, TSApplication.Instance.TALVATOData, TSApplication.Instance.translator,
			                                                 systemViewModel.FsMulti, false))
			{
				if (frmSelOURange.ShowDialog() == DialogResult.OK)
				{

					using (var transaction = systemViewModel.ActionManager.CreateTransaction())
					{
						TSystem system = systemViewModel.Model.LegacyModel;
						systemViewModel.RecordSuspendCalculationsAction();

						// Solenoids are removed before ThreePipe is cleared, while the system is
						// still three-pipe.
						systemViewModel.DeleteSolenoids();

						systemViewModel.ActionManager.RecordSetPropertyAction(systemViewModel, "ThreePipe", false);

						systemViewModel.ActionManager.RecordInvokeAction(() => TSApplication.Instance.UpdateTSystemUnitTypes(system),
						                                   () => TSApplication.Instance.UpdateTSystemUnitTypes(system));

						systemViewModel.ActionManager.RecordInvokeAction(() => EnableDisableSolenoid(false), () => EnableDisableSolenoid(true));

						systemViewModel.ActionManager.RecordInvokeAction(null,
						                                   () =>
						                                   TSApplication.Instance.UpdateTSystemRequestedSolenoidPortDiameter(systemViewModel.Model.LegacyModel));
						systemViewModel.ActionManager.RecordInvokeAction(null, () => UpdateTSystemRequestedIndoorBranchPortSolenoid(system));

						TSOutdoorDivision outdoorDivision = null;
						if (frmSelOURange.comboProductRange.SelectedItem != null)
						{
							outdoorDivision = (TSOutdoorDivision)frmSelOURange.comboProductRange.SelectedItem;
						}

						// With no selection or too many outdoor units for the chosen range's
						// maxOU, the outdoor units are deleted instead of replaced.
						if (outdoorDivision != null && (systemViewModel.Model.Outdoors.Count <= outdoorDivision.maxOU))
						{
							systemViewModel.ChangeOutdoorForNewSystem(outdoorDivision);
						}
						else
						{
							systemViewModel.DeleteOutdoors();
						}

						//-----------------------------------------------------------------------------
						//Mini 4 or 5 hp pipes quick fix.
						bool isP2Hpup = ((system.IsMini() == true) && (system.IsMiniOutdoorIs4Or5HPUnit() == true));
						systemViewModel.RecordSetPropertyAction(systemViewModel, "IsPipesUpsizedManualyForMini", isP2Hpup);
						//------------------------------------------------------------------------------

						systemViewModel.ActionManager.RecordInvokeAction(() => TSApplication.Instance.UpdateTSystemPipeSizes(system), null);

						// The pipe conversion runs after the pipe size update here and has no
						// reverse call.
						systemViewModel.ActionManager.RecordInvokeAction(() => PerformPipeConversions(system), null);

						systemViewModel.RecordResumeCalculationsAction();

						systemViewModel.RecordSaveCurrentActiveSystemAction();

						transaction.Commit();
					}

					applyNewConfig = true;
				}
			}

			return applyNewConfig;
		}

		/// <summary>
		/// After the number of pipes changed, each pipe takes the kind (two- or three-way) the
		/// system now gives it and the catalogue size of that kind for its size ID.
		/// </summary>
		private void PerformPipeConversions(TSystem system)
		{
			// Runs only as the forward call of the recorded invoke action, so its effect on undo
			// depends on the other recorded actions.
			foreach (TPipe pipe in system.Pipes)
			{
				pipe.Is3Way = system.isPipe3Way(pipe);
				pipe.PipeSize = TALVATOApplication.TALVATOData.getPipeSizeFromID(pipe.pipeSizeID, pipe.Is3Way);
			}
		}

		/// <summary>
		/// Refreshes unit bounds for each system part of a mounting view model, and also for the
		/// view model itself when it is a container. A view model that is neither is left
		/// untouched.
		/// </summary>
		private void RefreshUnitBounds(SystemViewModelBase systemViewModel)
		{
			var principleSystemViewModel = systemViewModel as Vrf.Presentation.ViewModels.Mounting.SystemViewModel;
			if (principleSystemViewModel != null)
			{
				foreach (Vrf.Presentation.ViewModels.Mounting.SystemViewModel.SystemPart systemPart in principleSystemViewModel.SystemParts)
				{
					RefreshUnitBounds((IViewModelContainer)systemPart);
				}
			}

			var viewModelContainer = systemViewModel as IViewModelContainer;
			if (viewModelContainer != null)
			{
				RefreshUnitBounds(viewModelContainer);
			}

		}

		private void RefreshUnitBounds(IViewModelContainer viewModelContainer)
		{
			// The drawing fetched with Get is released below after use, so the two calls must stay
			// paired.
			foreach (var vrfUnit in DrawingProvider.Drawings.Get(viewModelContainer).UnitsLayer.Visuals.OfType<Design.Visuals.Mounting.VrfUnit>())
			{
				// Only mounting VrfUnit visuals in the units layer are refreshed. Other visuals
				// keep their current bounds.
				vrfUnit.RefreshBounds();
			}

			DrawingProvider.Drawings.Release(viewModelContainer);
		}
	}
}
