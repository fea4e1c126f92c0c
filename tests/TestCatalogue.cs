using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using LanriDor;

namespace Tests
{
    /// <summary>The program's catalogue (LanriDor/XML) opened as the program's application.</summary>
    internal static class TestCatalogue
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
            return Path.Combine(Path.GetDirectoryName(path), "..", "LanriDor", "XML");
        }

        /// <summary>Installs the company values and opens the catalogue as TSApplication.Instance.</summary>
        public static void Open()
        {
            CompanyRelatedConstants.Constants = (ICompanySpecificValues)new CompanyValues().GetTransparentProxy();
            using (var data = File.OpenRead(Path.Combine(XmlFolder(), "DATA.XML")))
            using (var schema = File.OpenRead(Path.Combine(XmlFolder(), "DATASchema.XML")))
                TSApplication.Instance = new TSApplication("English", null, data, schema);
        }
    }
}
