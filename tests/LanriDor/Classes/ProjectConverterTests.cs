using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using LanriDor;
using LanriDor.Classes;
using Vrf.Core;
using Vrf.Presentation.ViewModels;
using Xunit;

namespace Tests.LanriDor.Classes
{
    public class ProjectConverterTests
    {
        /// <summary>The company values the program installs at start: each value is its own name.</summary>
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
        public void ALegacySystemOpensWithItsOutdoorAndIndoorAndTheDefaultWaterOutletTemperature()
        {
            CompanyRelatedConstants.Constants = (ICompanySpecificValues)new CompanyValues().GetTransparentProxy();
            using (var data = File.OpenRead(Path.Combine(XmlFolder(), "DATA.XML")))
            using (var schema = File.OpenRead(Path.Combine(XmlFolder(), "DATASchema.XML")))
                TSApplication.Instance = new TSApplication("English", null, data, schema);
            ExtraData.Initialize();
            TSData catalogue = TSApplication.Instance.TALVATOData;
            var legacy = new TProject { ProjectName = "Office" };
            var system = new TSystem();
            system.OutdoorUnits.Add(new TOutdoor { Model = "MU-10A" });
            system.DrawingObjects.Add(new TIndoor { IndoorDataObject = catalogue.getIndoorDataObjectByModel("CS-71A"), XPos = 3, YPos = 2 });
            legacy.AddSystem(system);

            ProjectViewModel project = legacy.ToAdvanced();

            SystemViewModelBase converted = project.Systems.Last();
            Assert.Single(converted.OutdoorViewModels);
            IIndoorViewModel indoor = Assert.Single(converted.IndoorViewModels);
            Assert.Equal(ExtraData.GetParam<float>(SimpleDataParams.DefaultCoolingWaterOutletTemperature), indoor.Model.CoolingWaterOutletTemperature);
        }
    }
}
