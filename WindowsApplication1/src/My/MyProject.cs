// Written from its callers: the My.MyProject module that Visual Basic generates for a
// Windows Forms application, with only the members MyApplication uses.
namespace WindowsApplication1.My
{
    internal static class MyProject
    {
        private static MyApplication _application;

        internal static MyApplication Application
        {
            get { return _application ??= new MyApplication(); }
        }

        internal static readonly MyForms Forms = new MyForms();

        internal sealed class MyForms
        {
            private global::WindowsApplication1.Form1 _form1;

            // The default instance: made on first use and again once the form is disposed.
            public global::WindowsApplication1.Form1 Form1
            {
                get
                {
                    if (_form1 == null || _form1.IsDisposed)
                    {
                        _form1 = new global::WindowsApplication1.Form1();
                    }
                    return _form1;
                }
            }
        }
    }
}
