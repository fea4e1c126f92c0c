/*
 * Event handlers and validation for the project wizard form: they normalise numeric input, edit
 * the rooms, indoor-unit and floor grids (copy/paste, delete, Excel and .ac4 import), set the
 * outdoor-unit and system-type choices, and load a background image or DXF drawing. Grid rows live
 * in tables of dataSet1, and in multiple-floor mode each floor has its own rooms and indoor-unit
 * tables, named as the default table name followed by the floor ID. The grids' DataMember chooses
 * which of these tables is shown. Edits, deletes and imports all end by re-running the matching
 * Validate...Grids method, which writes error codes onto cells through _errorHandler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LanguageSelector;
using LanriDor.Classes;
using Vrf.Dxf;
using Vrf.Persistence;
using Vrf;
using DialogResult = System.Windows.Forms.DialogResult;


namespace LanriDor
{
    public partial class TfrmWizard : System.Windows.Forms.Form
    {
        /// <summary>
        /// Normalises a numeric field on leaving it: the text is parsed as a float in the current
        /// culture and written back in that float's own format, so "007" becomes "7", and text that
        /// does not parse, such as "abc", is blanked. The event is never cancelled, so focus always
        /// moves on.
        /// </summary>
        private void validateRequirments_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextEdit te = (TextEdit)sender;
                float val;
                if (float.TryParse(te.Text, out val))
                    te.Text = val.ToString();
                else
                    te.Text = "";
            }
            catch { }
        }

        /// <summary>
        /// Same normalisation as the requirement fields, here used for room dimensions: parsable
        /// text is rewritten from the float value and anything else is cleared.
        /// </summary>
        private void validateRoomDimentions(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                TextEdit te = (TextEdit)sender;
                float val;
                if (float.TryParse(te.Text, out val))
                    te.Text = val.ToString();
                else
                    te.Text = "";
            }
            catch { }
        }

        /// <summary>
        /// Imports rows from Excel into whichever rooms table the grid shows now, which in
        /// multiple-floor mode may be a single floor's table. The third argument is false here and
        /// true in the indoor-unit import.
        /// </summary>
        private void simpleButton3_Click(object sender, System.EventArgs e)
        {
            TfrmExcelImport theExcelImportForm = new TfrmExcelImport(dataSet1.Tables[gcRooms.DataMember], talvatoApp, false, isFSMultiChecked);
            if (theExcelImportForm.ShowDialog() == DialogResult.OK)
            {
                theExcelImportForm.Dispose();
                // Cleaning and revalidation run only when the import dialog returns OK, so a
                // cancelled import leaves the error marks unchanged.
                PerformRoomInfoCleaning(DefaultRoomsTableName);
                ValidateRoomsListGrids();
            }
        }

        /// <summary>
        /// On a right click, the first selected room row is stored in the context menu's Tag before
        /// the menu opens.
        /// </summary>
        private void gcRooms_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                try
                {
                    if (gvRooms.RowCount > 0)
                    {
                        DataRow dr = gvRooms.GetDataRow(gvRooms.GetSelectedRows()[0]);
                        cmRightClick.Tag = dr;
                    }
                }
                catch
                { }
                finally
                {
                    // The menu is shown from finally, so it still opens when the grid is empty or
                    // reading the selection throws.
                    cmRightClick.Show(System.Windows.Forms.Control.MousePosition);
                }
            }
        }

        /// <summary>
        /// Remembers the selected row of the active tab. The DataRow reference itself is kept, not
        /// a copy of its values, so later edits to that row show up when it is pasted.
        /// </summary>
        private void mnuCopy_Click(object sender, System.EventArgs e)
        {
            if (IsSelectedTabRooms)
            {
                DataRow row = this.gvRooms.GetDataRow(gvRooms.GetSelectedRows()[0]);
                if (row != null)
                {
                    copyRowFromTabRooms = row;
                }
            }
            if (IsSelectedTabIDUList)
            {
                DataRow row = this.gvIDUList.GetDataRow(gvIDUList.GetSelectedRows()[0]);
                if (row != null)
                {
                    copyRowFromTabIDUList = row;
                }
            }
        }

        /// <summary>
        /// Paste uses DataTable.ImportRow, which adds a copy of the remembered row to the table the
        /// grid shows now. This can be a different floor's table from the one the row was copied
        /// from.
        /// </summary>
        private void mnuPaste_Click(object sender, System.EventArgs e)
        {
            if ((IsSelectedTabRooms) && ((copyRowFromTabRooms != null) && (copyRowFromTabRooms != null)) && !string.IsNullOrEmpty(gcRooms.DataMember) && (dataSet1.Tables[gcRooms.DataMember] != null))
                dataSet1.Tables[gcRooms.DataMember].ImportRow(copyRowFromTabRooms);
            if ((IsSelectedTabIDUList) && (copyRowFromTabIDUList != null) && (copyRowFromTabIDUList != null) && !string.IsNullOrEmpty(gcIDUList.DataMember) && (dataSet1.Tables[gcIDUList.DataMember] != null))
                dataSet1.Tables[gcIDUList.DataMember].ImportRow(copyRowFromTabIDUList);
        }

        /// <summary>
        /// Sets the menu items each time the menu opens. Copy needs at least one row in the active
        /// grid. The final Paste state depends only on whether a row was copied for that tab,
        /// because the second check overrides the first.
        /// </summary>
        private void cmRightClick_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (IsSelectedTabRooms)
            {
                if (gvRooms.RowCount < 1)
                {
                    mnuPaste.Enabled = false;
                    mnuCopy.Enabled = false;
                }
                else
                {
                    mnuCopy.Enabled = true;
                    mnuPaste.Enabled = true;
                }
                if (copyRowFromTabRooms == null)
                {
                    mnuPaste.Enabled = false;
                }
                else
                {
                    mnuPaste.Enabled = true;
                }
            }
            if (IsSelectedTabIDUList)
            {
                if (gvIDUList.RowCount < 1)
                {
                    mnuPaste.Enabled = false;
                    mnuCopy.Enabled = false;
                }
                else
                {
                    mnuCopy.Enabled = true;
                    mnuPaste.Enabled = true;
                }
                if (copyRowFromTabIDUList == null)
                {
                    mnuPaste.Enabled = false;
                }
                else
                {
                    mnuPaste.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The row's errors are cleared before it is deleted, while the DataRow can still be read,
        /// and the remaining rows are then revalidated so that duplicate-name errors linked to it
        /// can clear.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            if (gvRooms.SelectedRowsCount > 0)
            {
                var rowToDelete = gvRooms.GetDataRow(gvRooms.FocusedRowHandle);
                _errorHandler.ClearAllGridRowPossibleErrors(rowToDelete);
                gvRooms.DeleteRow(gvRooms.GetSelectedRows()[0]);
                ValidateRoomsListGrids();
            }
        }

        private void simpleButton5_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the OutdoorUnits table with the models of the outdoor division whose name
        /// matches the combo text, then reruns outdoor selection so that the system-type radios
        /// match the first selected unit in the refilled grid.
        /// </summary>
        private void comboDivision_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            dataSet2.Tables["OutdoorUnits"].Clear();
            for (int i = 0; i < talvatoApp.TALVATOData.outdoorDivisions.Count; i++)
            {
                TSOutdoorDivision div = (TSOutdoorDivision)talvatoApp.TALVATOData.outdoorDivisions[i];
                if (div.divisionName == comboDivision.Text)
                {
                    for (int j = 0; j < div.outdoorUnits.Count; j++)
                    {
                        TSOutdoor outdoor = (TSOutdoor)div.outdoorUnits[j];
                        DataRow r = dataSet2.Tables["OutdoorUnits"].NewRow();
                        r["model"] = outdoor.model;
                        dataSet2.Tables["OutdoorUnits"].Rows.Add(r);
                    }
                }
            }
            selectSplitOU();
        }

        /// <summary>
        /// Paints every cell of the focused row cornflower blue, so the current outdoor unit stays
        /// visible.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.RowHandle == gridView1.FocusedRowHandle)
            {
                e.Appearance.BackColor = System.Drawing.Color.CornflowerBlue;
            }
        }

        /// <summary>
        /// Fills the indoor-unit type combo with each split division whose series is 3, across all
        /// indoor groups. It only adds, so calling it twice adds every entry twice.
        /// </summary>
        private void LoadUnitTypes()
        {
            for (int i = 0; i < talvatoApp.TALVATOData.indoorGroups.Count; i++)
            {
                TSIndoorGroup group = (TSIndoorGroup)talvatoApp.TALVATOData.indoorGroups[i];
                for (int j = 0; j < group.divisions.Count; j++)
                {
                    TSIndoorDivision divide = (TSIndoorDivision)group.divisions[j];
                    if ((divide.series == 3) && (divide.split))
                    {
                        cboIndoorUnitTypes.Properties.Items.Add(divide);
                    }
                }
            }
        }

        /// <summary>
        /// Resets all four system-type radios to disabled, unchecked and plain translated captions.
        /// Then each split combination whose outdoor class matches the model's class turns on the
        /// radio for its indoor-unit count (1 to 4) and adds the class to its caption. For example,
        /// a combination with IDUQty 2 and IDUClass 25 enables rdoDouble with the caption text
        /// followed by " (2 x 25)". Counts outside 1 to 4 are ignored, and when several
        /// combinations share a count, the last one sets the caption.
        /// </summary>
        private void EnableSystemTypes(string Model)
        {
            int OUClass = talvatoApp.TALVATOData.GetClassForOU(Model);
            rdoSingle.Enabled = false;
            rdoDouble.Enabled = false;
            rdoTriple.Enabled = false;
            rdoDoubleTwin.Enabled = false;

            rdoSingle.Checked = false;
            rdoDouble.Checked = false;
            rdoTriple.Checked = false;
            rdoDoubleTwin.Checked = false;

            rdoSingle.Text = talvatoApp.translateString(410);
            rdoTriple.Text = talvatoApp.translateString(101);
            rdoDouble.Text = talvatoApp.translateString(411);
            rdoDoubleTwin.Text = talvatoApp.translateString(412);

            for (int i = 0; i < talvatoApp.TALVATOData.spliCombinations.combinations.Count; i++)
            {
                TSplitComination split = (TSplitComination)talvatoApp.TALVATOData.spliCombinations.combinations[i];
                if (split.OUClass == OUClass)
                {
                    switch (split.IDUQty)
                    {
                        case 1:
                            rdoSingle.Enabled = true;
                            rdoSingle.Text = talvatoApp.translateString(410) + " (1 x " + split.IDUClass + ")";
                            break;
                        case 2:
                            rdoDouble.Enabled = true;
                            rdoDouble.Text = talvatoApp.translateString(411) + " (2 x " + split.IDUClass + ")";
                            break;
                        case 3:
                            rdoTriple.Enabled = true;
                            rdoTriple.Text = talvatoApp.translateString(101) + " (3 x " + split.IDUClass + ")";
                            break;
                        case 4:
                            rdoDoubleTwin.Enabled = true;
                            rdoDoubleTwin.Text = talvatoApp.translateString(412) + " (4 x " + split.IDUClass + ")";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Takes the model of the first selected outdoor row, stores it in SelectedSplitOU and
        /// updates the system types. With no selection, rowSelected[0] throws; the exception is
        /// logged and neither the stored model nor the radios change.
        /// </summary>
        private void selectSplitOU()
        {
            try
            {
                int[] rowSelected = gridView1.GetSelectedRows();
                DataRow r = gridView1.GetDataRow(rowSelected[0]);
                string Model = r["model"].ToString();
                SelectedSplitOU = Model;
                EnableSystemTypes(Model);
                grpSystemType.Visible = true;
            }
            catch (Exception ex)
            {
                TLog.WriteReportLine(ex.Message + "\r\n" + ex.StackTrace);
            }
        }

        private void gridControl1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            selectSplitOU();
        }

        private void rdoSingle_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void rdoDouble_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void cboIndoorUnitTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Visibility of the series group box and the split option is taken from fixed constants
        /// each time the form loads.
        /// </summary>
        private void TfrmWizard_Load(object sender, System.EventArgs e)
        {
            groupBox1.Visible = CompanyRelatedConstants.IsShowFSmultySeries;
            rdSplit.Visible = !CompanyRelatedConstants.IsLorvolin;
        }

        /// <summary>
        /// Opens an .ac4 file. In multiple-floor mode the sorter form receives the whole dataSet1
        /// so it can spread the rooms over floors; otherwise the rooms are appended straight to the
        /// default rooms table.
        /// </summary>
        private void simpleButton5_Click_1(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = talvatoApp.translateString(413) + " (*.ac4) |*.ac4";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (rdoMultipleFloors.Checked)
                {
                    TfrmACCalcSorter theForm = new TfrmACCalcSorter(dataSet1, dlg.FileName, talvatoApp.translator);
                    if (theForm.ShowDialog() == DialogResult.OK)
                    {
                        theForm.Dispose();
                        return;
                    }
                }
                else
                {
                    LoadACCalcData(dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Appends one row to the default rooms table for each room in the .ac4 file. The
        /// checkboxes in the requirements dialog decide which loads are copied. Each load is
        /// divided by 1000 and rounded to one decimal place, so a RoomTotalGain of 3560 becomes
        /// 3.6; loads that were not chosen are set to DBNull. Every new room gets an indoor-unit
        /// quantity of 1.
        /// </summary>
        private void LoadACCalcData(string filename)
        {
            try
            {
                bool cool = false, heat = false, sen = false;
                TfrmReqImport theForm = new TfrmReqImport(talvatoApp.translator);
                // If the dialog is cancelled, all three flags stay false. The rooms are still
                // imported, with every requirement left empty.
                if (theForm.ShowDialog() == DialogResult.OK)
                {
                    cool = theForm.chkCooling.Checked;
                    heat = theForm.chkHeating.Checked;
                    sen = theForm.chkSensible.Checked;
                    theForm.Dispose();
                }
                ;
                // dsACCalc is emptied and its schema is read from the XML folder under the
                // application base directory before the file itself is read, so the file's columns
                // are typed by that schema.
                dsACCalc.Clear();

                string path = AppDomain.CurrentDomain.BaseDirectory;
                dsACCalc.ReadXmlSchema(path + "\\XML\\SANYOACCalc.xsd");
                dsACCalc.ReadXml(filename);
                DataTableReader r = dsACCalc.Tables[DefaultRoomsTableName].CreateDataReader();
                // Any exception is swallowed by the outer catch. Rooms added before the failing
                // row stay in the table.
                while (r.Read())
                {
                    DataRow newrow = dataSet1.Tables[DefaultRoomsTableName].NewRow();
                    newrow["RoomName"] = r["RoomTitle"];
                    if (cool)
                    {
                        newrow["coolingRequirement"] = Math.Round(((Convert.ToSingle(r["RoomTotalGain"])) / 1000), 1);
                    }
                    else
                    {
                        newrow["coolingRequirement"] = DBNull.Value;
                    }
                    if (heat)
                    {
                        newrow["heatingRequirement"] = Math.Round(((Convert.ToSingle(r["RoomTotalLossLoad"])) / 1000), 1);
                    }
                    else
                    {
                        newrow["heatingRequirement"] = DBNull.Value;
                    }
                    if (sen)
                    {
                        newrow["sensibleRequirement"] = Math.Round(((Convert.ToSingle(r["RoomTotalSensibleLoad"])) / 1000), 1);
                    }
                    else
                    {
                        newrow["sensibleRequirement"] = DBNull.Value;
                    }
                    newrow["RoomHeight"] = r["InternalHeight"];
                    newrow["RoomWidth"] = r["InternalWidth"];
                    newrow["RoomLength"] = r["InternalLength"];
                    newrow["IndoorUnitQty"] = 1;
                    dataSet1.Tables[DefaultRoomsTableName].Rows.Add(newrow);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Checking the box enables the controller combo and selects index 1; unchecking disables
        /// it and goes back to index 0.
        /// </summary>
        private void chkDefaultControls_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkDefaultControls.Checked)
            {
                cboControllers.Enabled = true;
                cboControllers.SelectedIndex = 1;
            }
            else
            {
                cboControllers.Enabled = false;
                cboControllers.SelectedIndex = 0;
            }
        }

        private void pageIDUList_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>
        /// Indoor-unit version of the Excel import. It writes into the table the IDU grid currently
        /// shows and passes true as the third argument.
        /// </summary>
        private void simpleButton4_Click(object sender, System.EventArgs e)
        {
            TfrmExcelImport theExcelImportForm = new TfrmExcelImport(dataSet1.Tables[gcIDUList.DataMember], talvatoApp, true, isFSMultiChecked);
            if (theExcelImportForm.ShowDialog() == DialogResult.OK)
            {
                theExcelImportForm.Dispose();
                PerformRoomInfoCleaning(DefaultIDUTableName);
                ValidateIndoorUnitsListGrids();
            }
        }

        /// <summary>
        /// Switching between single-floor and multiple-floor mode discards every grid's rows, the
        /// per-floor tables and the copied rows, then empties the floors table.
        /// </summary>
        private void rdoMultipleFloors_CheckedChanged(object sender, System.EventArgs e)
        {
            this.ClearWizardGridsStates();
            EraseTableRows(dataSet1.Tables[DefaultFloorsTableName]);
        }

        private void labelControl4_Click(object sender, EventArgs e)
        {

        }

        private void lbRoomsTitle_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Deletes the selected indoor-unit row after clearing its cell errors, then calls
        /// refreshModels before the indoor-unit list is revalidated.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            if (gvIDUList.SelectedRowsCount > 0)
            {
                var rowToDelete = gvIDUList.GetDataRow(gvIDUList.FocusedRowHandle);
                _errorHandler.ClearAllGridRowPossibleErrors(rowToDelete);
                gvIDUList.DeleteRow(gvIDUList.GetSelectedRows()[0]);
                refreshModels();
                ValidateIndoorUnitsListGrids();
            }
        }

        /// <summary>
        /// Order matters here. The system-type radios first set which series are enabled and
        /// checked: gas forces the ECOi series, and split turns off both series. The checked series
        /// then sets the 2-way/3-way options; FS Multi allows only 2-way. This handler is shared by
        /// several radios and takes its action from their current states.
        /// </summary>
        private void SelectTypeSystem(object sender, EventArgs e)
        {
            if (rdElectricVRF.Checked)
            {
                rdECOiSeries.Enabled = true;
                rdFSMulti.Enabled = true;
            }

            if (rdGasVRF.Checked)
            {
                rdECOiSeries.Enabled = true;
                rdFSMulti.Enabled = false;
                rdECOiSeries.Checked = true;
                rdFSMulti.Checked = false;
            }

            if (rdSplit.Checked)
            {
                rdECOiSeries.Enabled = false;
                rdFSMulti.Enabled = false;
                rdECOiSeries.Checked = true;
                rdFSMulti.Checked = false;
            }

            if (rdECOiSeries.Checked)
            {
                rd2way.Enabled = true;
                rd3Way.Enabled = true;
                rd2way.Checked = true;
                rd3Way.Checked = false;
            }

            if (rdFSMulti.Checked)
            {
                rd2way.Enabled = true;
                rd3Way.Enabled = false;
                rd2way.Checked = true;
                rd3Way.Checked = false;
            }

            // Only a change of series resets the grids, because rows entered under one series do
            // not carry over. isFSMultiChecked is then passed to later Excel imports.
            RadioButton button = sender as RadioButton;
            if ((button.Name == rdFSMulti.Name) || (button.Name == rdECOiSeries.Name))
            {
                ClearWizardGridsStates();
                isFSMultiChecked = rdFSMulti.Checked;
            }
        }

        /// <summary>
        /// Puts the grids back on their default tables and empties them, along with the floors
        /// table. It then drops every per-floor table, which is any table whose name starts with a
        /// default table name without being equal to it. For example, a default rooms name followed
        /// by floor ID 3 is removed.
        /// </summary>
        private void ClearWizardGridsStates()
        {
            // clear copy vals
            copyRowFromTabRooms = null;
            // Paste is disabled at once because there is no longer a row to paste.
            copyRowFromTabIDUList = null;
            mnuPaste.Enabled = false;
            // restore grid maintable setup
            gcRooms.DataMember = DefaultRoomsTableName;
            gcIDUList.DataMember = DefaultIDUTableName;
            // erase all other grid groups & their filtered data tables from dataset
            EraseTableRows(dataSet1.Tables[gcRooms.DataMember]);
            EraseTableRows(dataSet1.Tables[gcIDUList.DataMember]);
            EraseTableRows(dataSet1.Tables[DefaultFloorsTableName]);
            // remove filtered grid data tables from dataset
            List<string> tablesToRemove = new List<string>();
            // Names are gathered first and removed in a second loop, because removing tables while
            // enumerating dataSet1.Tables would invalidate the enumerator.
            foreach (DataTable table in dataSet1.Tables)
            {
                if ((table.TableName.StartsWith(gcRooms.DataMember) && (table.TableName != gcRooms.DataMember)) ||
                         (table.TableName.StartsWith(gcIDUList.DataMember) && (table.TableName != gcIDUList.DataMember)))
                {
                    tablesToRemove.Add(table.TableName);
                }
            }
            foreach (string tableName in tablesToRemove)
                dataSet1.Tables.Remove(tableName);
        }

        /// <summary>
        /// Loads a background document chosen by the user. The file dialog is disposed before the
        /// file is opened; only the path is kept.
        /// </summary>
        private void btnAddImage_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = talvatoApp.OpenFileDialogFilter })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                BackgroundPath = dialog.FileName;

            }
            try
            {

                using (FileStream fileStream = File.Open(BackgroundPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    PreviewBackgroundBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    txtbxImagePath.Text = BackgroundPath;
                    btnDelete.Enabled = true;

                    using (BinaryReader reader = new BinaryReader(fileStream))
                    {
                        // The whole file is kept as raw bytes, and the stream is rewound to 0 so
                        // that the same stream can then be parsed as a drawing or an image.
                        RawImportedDocument = reader.ReadBytes((int)fileStream.Length); //read the file and return it as byte[]
                        fileStream.Position = 0;

                        // Delete stays disabled while parsing and is enabled again only by a
                        // successful DXF or image load.
                        btnDelete.Enabled = false;

                        // The extension is compared case-insensitively, so ".DXF" also takes the
                        // DXF path. Every other extension is treated as an image.
                        if (string.Equals(Path.GetExtension(BackgroundPath), ".dxf", StringComparison.OrdinalIgnoreCase))
                        {
                            try
                            {
                                const bool cancellable = true;
                                using (var progressDialog = new ProgressDialog(this, cancellable, false)
                                {
                                    Title = Text,
                                    Line1 = TSApplication.Instance.translateString(991),
                                    Line2 = BackgroundPath
                                })
                                {
                                    // The DXF load is shown in a cancellable progress dialog. When
                                    // it succeeds, the preview shows the drawing's thumbnail.
                                    DxfDocument = DxfDocument.Load(fileStream, BackgroundPath, progressDialog);
                                }
                                PreviewBackgroundBox.Image = DxfDocument.ThumbnailImage;
                                btnDelete.Enabled = true;
                            }
                            catch (InvalidDxfVersionException ex)
                            {
                                // A DXF version error gets its own message (998). Any other DXF
                                // failure, including cancellation if it throws, shows message 990.
                                ShowErrorMessage(ex, 998);
                            }
                            catch (Exception ex)
                            {
                                ShowErrorMessage(ex, 990);
                            }
                        }
                        else
                        {
                            try
                            {
                                // Image path: a GIF is copied into a new Bitmap for the preview,
                                // while other formats use the decoded image as it is. The DXF
                                // document is then cleared, so only one kind of background is
                                // held.
                                var image = Image.FromStream(fileStream);

                                //Workaround: Can fix serialization issue for project.
                                //https://stackoverflow.com/a/1474310
                                PreviewBackgroundBox.Image = (image.RawFormat.Guid == ImageFormat.Gif.Guid)
                                    ? new Bitmap(image)
                                    : image;

                                DxfDocument = null;
                                btnDelete.Enabled = true;
                            }
                            catch (OutOfMemoryException ex)
                            {
                                // Both decoding failures show the same message (992) and drop the
                                // raw bytes.
                                ShowErrorMessage(ex, 992);
                            }
                            catch (ArgumentException ex)
                            {
                                ShowErrorMessage(ex, 992);
                            }
                        }
                    }
                }
            }
            catch (IOException exception)
            {
                // If the file cannot be opened or read, only the path box is cleared and the
                // message logged; no dialog is shown.
                txtbxImagePath.Text = string.Empty;
                Logger.Log(exception.Message);
            }
        }

        /// <summary>
        /// Common failure handling: it drops the raw bytes and path text, logs the exception and
        /// shows the translated message for messageId from the background-error resources.
        /// </summary>
        private void ShowErrorMessage(Exception ex, int messageId)
        {
            RawImportedDocument = null;
            txtbxImagePath.Text = string.Empty;
            Logger.Log(ex);

            TSApplication.Instance.translator.translateDialog(messageId, ResourceType.BackgroundErrorWizard, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Clears the raw bytes, the DXF document, the preview and the path, so that no background
        /// is kept.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            RawImportedDocument = null;
            DxfDocument = null;

            PreviewBackgroundBox.Image = null;
            txtbxImagePath.Text = string.Empty;
            btnDelete.Enabled = false;
        }

        /// <summary>
        /// Colours the unselected rows whose Preferred column is true in MediumAquamarine, so
        /// selected rows keep the grid's selection colour. Preferred must hold a bool, because the
        /// value is cast directly.
        /// </summary>
        private void gvSelectOutdoor_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            DataRow rowToCompare = gvSelectOutdoor.GetDataRow(e.RowHandle);
            int[] selectedRows = gvSelectOutdoor.GetSelectedRows();
            bool isCellSelected = false;
            foreach (int selectedRow in selectedRows)
            {
                if (selectedRow == e.RowHandle)
                {
                    isCellSelected = true;
                    break;
                }
            }

            if ((bool)rowToCompare["Preferred"] && !isCellSelected)
            {
                e.Appearance.BackColor = Color.MediumAquamarine;
            }
        }

        /// <summary>
        /// Only real controller items are remembered. If the new selection is not a
        /// TControllerListItem, _savedSelectedRemoteController keeps its previous value.
        /// </summary>
        private void cboControllers_SelectedIndexChanged(object sender, EventArgs e)
        {
            TControllerListItem selectedController = cboControllers.SelectedItem as TControllerListItem;
            if (selectedController != null)
            {
                _savedSelectedRemoteController = selectedController;
            }
        }

        /// <summary>
        /// The floor's rooms and indoor-unit tables are removed before the floor row is deleted,
        /// because their names are built from the row's ID, which must still be readable.
        /// </summary>
        private void btnRemoveFloor_Click(object sender, EventArgs e)
        {
            if (gvFloors.SelectedRowsCount > 0)
            {
                var rowToDelete = gvFloors.GetDataRow(gvFloors.FocusedRowHandle);
                _errorHandler.ClearAllGridRowPossibleErrors(rowToDelete);
                RemoveAssociatedDataSetTablesWithFloor(rowToDelete);
                gvFloors.DeleteRow(gvFloors.GetSelectedRows()[0]);
                ValidateFloorsListGrids();
            }
        }

        /// <summary>
        /// Builds the two per-floor table names from the floor ID, e.g. the default rooms name
        /// followed by 3, and removes any table matching either name, ignoring case. i is
        /// decremented after each removal because the next table moves down into the same index and
        /// would otherwise be skipped.
        /// </summary>
        private void RemoveAssociatedDataSetTablesWithFloor(DataRow rowToDelete)
        {
            string roomDataTableName = string.Format("{0}{1}", DefaultRoomsTableName, rowToDelete["ID"]);
            string idUDataTableName = string.Format("{0}{1}", DefaultIDUTableName, rowToDelete["ID"]);

            for (int i = 0; dataSet1.Tables.Count > i; i++)
            {
                DataTable table = dataSet1.Tables[i];
                if ((string.Compare(table.TableName, roomDataTableName, StringComparison.CurrentCultureIgnoreCase) == 0) ||
                     (string.Compare(table.TableName, idUDataTableName, StringComparison.CurrentCultureIgnoreCase) == 0))
                {
                    dataSet1.Tables[table.TableName].Rows.Clear();
                    dataSet1.Tables.Remove(table);
                    i--;
                }
            }
        } 

        /// <summary>
        /// Each grid revalidates as soon as a cell editor closes, so error marks follow each edit.
        /// </summary>
        private void gvRooms_HiddenEditor(object sender, EventArgs e)
        {
            ValidateRoomsListGrids();
        }
        
        private void gvIDUList_HiddenEditor(object sender, EventArgs e)
        {
            ValidateIndoorUnitsListGrids();
        }

        private void gvFloors_HiddenEditor(object sender, EventArgs e)
        {
            ValidateFloorsListGrids();
        }

        /// <summary>
        /// Floor names are compared after trimming and upper-casing, so " First " and "FIRST"
        /// clash, and only the later row gets 815. A name that is empty or not a string gets 806
        /// and is not recorded. Elevation gets 806 unless it holds a positive single; otherwise 0
        /// is passed.
        /// </summary>
        private void ValidateFloorsListGrids()
        {
            List<string> nameCollection = new List<string>();
            foreach (DataRow row in dataSet1.Tables[DefaultFloorsTableName].Rows)
            {
                int error = 0;

                if (string.IsNullOrEmpty(row["FloorName"] as string))
                {
                    error = 806;
                }
                else if (nameCollection.Contains(row["FloorName"].ToString().Trim().ToUpper()))
                {
                    error = 815;
                }
                else
                {
                    nameCollection.Add(row["FloorName"].ToString().Trim().ToUpper());
                }

                _errorHandler.SetCellError(row, "FloorName", error);
                _errorHandler.SetCellError(row, "Elevation", CommonValidator.IsValuePositiveSingle(row, "Elevation") ? 0 : 806);
            }
        }

        /// <summary>
        /// In multiple-floor mode every per-floor indoor-unit table is checked with one shared
        /// roomNames list, so a room name repeated on a different floor is also flagged. Otherwise
        /// only the default table is checked.
        /// </summary>
        private void ValidateIndoorUnitsListGrids()
        {
            string tableName = DefaultIDUTableName;
            ArrayList roomNames = new ArrayList();
            if (rdoMultipleFloors.Checked)
            {
                // validate every audited table one by one
                List<DataTable> tablesCollection = GetIDUOrRoomListTablesCollection(tableName);
                foreach (DataTable table in tablesCollection)
                {
                    ValidateIndoorUnitsListSingleDataTable(table, ref roomNames);
                }
            }
            else
            {
                // validate for audited table
                DataTable table = dataSet1.Tables[tableName];
                ValidateIndoorUnitsListSingleDataTable(table, ref roomNames);
            }
        }

        /// <summary>
        /// Missing ModelType gets 300 and missing Model gets 806. For the Room column, rows that
        /// ValidateRoomName reports get 292. Otherwise the trimmed, upper-cased name is checked
        /// against the names already seen: a repeat gets 304 in multiple-floor mode or 294 in
        /// single-floor mode, and the first row with that name is left without an error. An empty
        /// name never counts as a repeat.
        /// </summary>
        private void ValidateIndoorUnitsListSingleDataTable(DataTable indoorUnitsDataTable, ref ArrayList roomNames)
        {
            foreach (DataRow row in indoorUnitsDataTable.Rows)
            {
                _errorHandler.SetCellError(row, "ModelType",
                    string.IsNullOrEmpty(row["ModelType"] as string) ? 300 : 0);
                _errorHandler.SetCellError(row, "Model",
                    string.IsNullOrEmpty(row["Model"] as string) ? 806 : 0);

                if (this.ValidateRoomName(row))
                {
                    _errorHandler.SetCellError(row, "Room", 292);
                }
                else
                {
                    string roomCurrentName = row["Room"].ToString().Trim().ToUpper();
                    if (roomCurrentName != string.Empty && roomNames.Contains(roomCurrentName))
                    {
                        _errorHandler.SetCellError(row, "Room", this.rdoMultipleFloors.Checked ? 304 : 294);
                    }
                    else
                    {
                        roomNames.Add(roomCurrentName);
                        _errorHandler.SetCellError(row, "Room", 0);
                    }
                }
            }
        }

        /// <summary>
        /// Same structure as the indoor-unit check: one roomNames list is shared across all
        /// per-floor rooms tables in multiple-floor mode, or only the default rooms table is
        /// checked otherwise.
        /// </summary>
        private void ValidateRoomsListGrids()
        {
            string tableName = DefaultRoomsTableName;
            ArrayList roomNames = new ArrayList();
            if (rdoMultipleFloors.Checked)
            {
                // validate every audited table one by one
                List<DataTable> tablesCollection = GetIDUOrRoomListTablesCollection(tableName);
                foreach (DataTable table in tablesCollection)
                {
                    ValidateRoomsListSingleDataTable(table, ref roomNames);
                }
            }
            else
            {
                // validate for audited table
                DataTable table = dataSet1.Tables[tableName];
                ValidateRoomsListSingleDataTable(table, ref roomNames);
            }
        }
    }
}
