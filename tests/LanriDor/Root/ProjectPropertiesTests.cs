using System.IO;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using LanriDor;
using LanriDor.Classes;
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
                Assert.Equal(1, view.RowCount);
                Assert.Equal("Hall", view.GetRowCellValue(0, "RoomName"));
            }
        }
    }
}
