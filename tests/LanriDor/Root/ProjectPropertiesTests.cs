using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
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
        private sealed class CompanyValues : RealProxy
        {
            public CompanyValues() : base(typeof(ICompanySpecificValues)) { }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                string name = call.MethodName.Replace("get_", "");
                object value = name == "InternalFilesDirectory" ? Path.GetTempPath() : name;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        private static string XmlFolder([CallerFilePath] string path = "")
        {
            return Path.Combine(Path.GetDirectoryName(path), "..", "..", "..", "014_LanriDor", "XML");
        }

        [Fact]
        public void ThePropertiesDialogShowsTheProjectAndItsRooms()
        {
            CompanyRelatedConstants.Constants = (ICompanySpecificValues)new CompanyValues().GetTransparentProxy();
            using (var data = File.OpenRead(Path.Combine(XmlFolder(), "DATA.XML")))
            using (var schema = File.OpenRead(Path.Combine(XmlFolder(), "DATASchema.XML")))
                TSApplication.Instance = new TSApplication("English", null, data, schema);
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
