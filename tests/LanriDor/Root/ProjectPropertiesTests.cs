/*
 * Opens the project properties dialog and the rooms form on small in-memory projects and works
 * them through controls found by name. The first test checks that the project's name and its one
 * room reach the dialog. The other two share a helper that renames a room in the grid, presses
 * remove and answers No to the question shown because units are in the room; the room is then
 * expected to stay. The question is answered from Application.Idle, which WinForms raises while a
 * modal box waits in its own message loop.
 */
using System;
using System.IO;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTab;
using LanriDor;
using LanriDor.Classes;
using LanriDor.Forms;
using Vrf.Presentation.ViewModels;
using System.Windows.Forms;
using Xunit;

namespace Tests.LanriDor.Root
{
    public class ProjectPropertiesTests
    {
        [Fact]
        public void ThePropertiesDialogShowsTheProjectAndItsRooms()
        {
            // Called first in each test, before any project or form is made.
            TestCatalogue.Open();
            var project = new ProjectViewModel(new TProject { ProjectName = "Office", Designer = "Ann" });
            project.AddRoom(new RoomViewModel { RoomName = "Hall", CoolingDb = 27, CoolingWb = 19, HeatingDb = 20 });

            // As the project command opens it.
            using (var form = new TfrmProjectProperties(project))
            {
                form.Show();
                Assert.Equal("Office", ((Control)form.Controls.Find("tbProjectName", true)[0]).Text);
                var grid = (GridControl)form.Controls.Find("gridControlRooms", true)[0];
                var view = (ColumnView)grid.MainView;
                // There is one row for the one room added, and its cell is read by field name.
                Assert.Equal(1, view.RowCount);
                Assert.Equal("Hall", view.GetRowCellValue(0, "RoomName"));
            }
        }

        [Fact]
        public void ARoomRenamedInTheGridIsRemovedOnlyOnceTheUserAgreesWhileAUnitIsInIt()
        {
            TestCatalogue.Open();
            var legacy = new TProject { ProjectName = "Office" };
            var system = new TSystem();
            // This single indoor unit is later put in the room, so removing the room has to ask
            // first.
            system.DrawingObjects.Add(new TIndoor { IndoorDataObject = TSApplication.Instance.TALVATOData.getIndoorDataObjectByModel("CS-71A") });
            legacy.AddSystem(system);
            var project = legacy.ToAdvanced();
            var hall = new RoomViewModel { RoomName = "Hall", CoolingDb = 27, CoolingWb = 19, HeatingDb = 20 };
            project.AddRoom(hall);
            // Single() also asserts that the one system holds exactly one indoor unit.
            project.Systems[0].IndoorViewModels.Single().Room = hall;

            using (var form = new TfrmProjectProperties(project))
            {
                form.Show();
                var view = (ColumnView)((GridControl)form.Controls.Find("gridControlRooms", true)[0]).MainView;
                // On the rooms tab the user renames the room, removes it, and answers No when asked.
                var tabs = (XtraTabControl)form.Controls.Find("xtraTabControl1", true)[0];
                // The rooms tab is brought to the front before the grid is used; passing false to
                // Find searches only the tab control's direct children.
                tabs.SelectedTabPage = (XtraTabPage)tabs.Controls.Find("tabRooms", false)[0];
                RenameAndRemoveTheRoomAnsweringNo(form, view);
            }
        }

        [Fact]
        public void ARoomRenamedInTheRoomsDialogIsRemovedOnlyOnceTheUserAgreesWhileUnitsAreInIt()
        {
            TestCatalogue.Open();
            var hall = new RoomViewModel { RoomName = "Hall", CoolingDb = 27, CoolingWb = 19, HeatingDb = 20 };
            // As the add unit dialog of the wizard's indoor page opens it, with the two units in the room.
            using (var form = new EditRoomsForm(new[] { new RoomInfo(hall, 2) }))
            {
                form.Show();
                // This form's grid is named gcRooms, not gridControlRooms, so the view is looked
                // up here and handed to the helper.
                RenameAndRemoveTheRoomAnsweringNo(form, (ColumnView)((GridControl)form.Controls.Find("gcRooms", true)[0]).MainView);
            }
        }

        /// <summary>The user renames the table's room, removes it, and answers No when asked: the room stays.</summary>
        private static void RenameAndRemoveTheRoomAnsweringNo(Form form, ColumnView view)
        {
            // The name as the cell's editor hands it to the table.
            view.GetDataRow(0)["RoomName"] = "Lobby";
            // This stays null unless a modal box appears, so the NotNull check proves the question
            // was asked.
            string asked = null;
            EventHandler user = (s, e) =>
            {
                // ToList copies the open forms first, because clicking No closes the box and so
                // changes Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    asked = box.Text;
                    box.Controls.OfType<Button>().First(b => b.Text == "No").PerformClick();
                }
            };
            // The handler is attached only around the click, because the removal's question runs a
            // modal loop that raises Idle while it waits.
            Application.Idle += user;
            ((Button)form.Controls.Find("btnRemoveRoom", true)[0]).PerformClick();
            // The handler is detached straight away so that no later modal form on this thread
            // gets answered by it.
            Application.Idle -= user;
            Assert.NotNull(asked);
            // There is still one row: the room was neither dropped by the rename nor removed after
            // the No answer.
            Assert.Equal(1, view.RowCount);
        }
    }
}
