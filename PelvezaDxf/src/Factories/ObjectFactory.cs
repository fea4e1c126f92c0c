/*
 * Reads OBJECTS section content. A code 0 group names an object, whose class is resolved through
 * CreateItemInstance and then filled by InitializeItem. Names with no known class are skipped
 * group by group up to the next code 0 group. The class resolved in one step reaches the next step
 * through a field.
 */
namespace Vrf.Dxf.Factories
{
    using System.IO;

    internal sealed class ObjectFactory : DxfItemFactory<DxfItem>
    {
        private DxfItem _currentObj;

        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForObjectOrEndOfSection;
        }

        private Continuation WaitForObjectOrEndOfSection(DxfReader dxfReader, out DxfItem objectBase)
        {
            DxfGroup dxfGroup = Read(dxfReader);
            if (dxfGroup.IsEndOfSection())
            {
                dxfReader.PutBack(dxfGroup);
                objectBase = null;
                return null;
            }
            if (dxfGroup.Code == 0)
            {
                var objectName = (string) dxfGroup.Value;
                _currentObj = CreateItemInstance(objectName, dxfReader);
                objectBase = null;
                if (_currentObj == null)
                {
                    // Unknown objects produce nothing, and the code 0 group that ends them is put
                    // back for the next step.
                    return SkipUnknownObject;
                }
                return ReadObjectData;
            }
            throw new InvalidDataException();
        }

        private Continuation ReadObjectData(DxfReader dxfReader, out DxfItem objectBase)
        {
            objectBase = InitializeItem(_currentObj, dxfReader);
            return WaitForObjectOrEndOfSection;
        }

        private Continuation SkipUnknownObject(DxfReader dxfReader, out DxfItem objectBase)
        {
            DxfGroup dxfGroup;
            do
            {
                dxfGroup = Read(dxfReader);
            } while (dxfGroup.Code != 0);
            dxfReader.PutBack(dxfGroup);
            objectBase = null;

            return WaitForObjectOrEndOfSection;
        }
    }
}
