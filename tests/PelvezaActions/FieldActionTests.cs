/*
 * Checks that RecordSetFieldAction can write a private field by name, here the _master field
 * behind Group's read-only Master property, and that Undo restores the first value.
 */
using Vrf.Actions;
using Xunit;

namespace Tests.PelvezaActions
{
    public class FieldActionTests
    {
        private class Group
        {
            private object _master = "first";
            public object Master { get { return _master; } }
        }

        [Fact]
        public void PrivateFieldChangeIsUndone()
        {
            var manager = new ActionManager();
            var group = new Group();

            manager.RecordSetFieldAction(group, "_master", "second");
            Assert.Equal("second", group.Master);

            manager.Undo();
            Assert.Equal("first", group.Master);
        }
    }
}
