/*
 * Tests three small helpers: property-change subscriptions on ObservableObject, the shared and
 * counted values of ObjectStorage, and VrfFile.Copy when the destination already exists. Unit
 * exposes the protected notifier so a test can raise a change by name. Resource counts its Dispose
 * calls so the storage test can see exactly when its value is let go.
 */
using System;
using System.IO;
using Vrf;
using Xunit;

namespace Tests.Pelveza
{
    public class SupportTests
    {
        private sealed class Unit : ObservableObject
        {
            public void Change(string property) { NotifyPropertyChanged(property); }
        }

        private sealed class Resource : IDisposable
        {
            public int Disposed;
            public void Dispose() { Disposed++; }
        }

        [Fact]
        public void SubscriptionHearsOnlyItsPropertyUntilDisposed()
        {
            var unit = new Unit();
            int heard = 0;
            // The subscription reacts only to its own property name and stops once disposed, so of
            // the three changes only the first is counted.
            var subscription = unit.Subscribe("Location", (s, e) => heard++);

            unit.Change("Location");
            unit.Change("Rotation");
            subscription.Dispose();
            unit.Change("Location");

            Assert.Equal(1, heard);
        }

        [Fact]
        public void StorageSharesOneValueUntilTheLastRelease()
        {
            int created = 0;
            // The factory counts how often it runs. Two Gets of the same key share one Resource,
            // which is disposed only when the second Release brings its count to zero. A third
            // Release then finds no entry.
            var storage = new ObjectStorage<string, Resource>(key => { created++; return new Resource(); });
            var key = "drawing.dxf";

            var first = storage.Get(key);
            Assert.Same(first, storage.Get(key));
            storage.Release(key);
            Assert.Equal(0, first.Disposed);
            storage.Release(key);

            Assert.Equal(1, first.Disposed);
            Assert.Equal(1, created);
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => storage.Release(key));
        }

        [Fact]
        public void CopyOntoAnExistingFileGoesToTheHandler()
        {
            // GetTempFileName creates both files, so the destination already exists. With a
            // handler the IOException is passed to it, and without one it is thrown.
            var source = Path.GetTempFileName();
            var destination = Path.GetTempFileName();
            try
            {
                IOException handled = null;
                VrfFile.Copy(source, destination, e => handled = e);

                Assert.NotNull(handled);
                Assert.Throws<IOException>(() => VrfFile.Copy(source, destination));
            }
            finally
            {
                VrfFile.SafelyDelete(source);
                VrfFile.SafelyDelete(destination);
            }
        }
    }
}
