/*
 * Reads objects as a state machine. An item-code group names each object and creates an instance
 * for it, and a known object is filled from the reader in the following step. Unlike entities,
 * objects have no children, and an unknown name makes the reader skip groups up to the next
 * item-code group. Waiting states always yield null.
 */
using System.IO;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Парсинг объектов.
    /// </summary>
    internal sealed class ObjectBuilder : DxfItemBuilder<DxfItem>
    {
        /// <summary>Объект, в который в данный момент производится чтение данных.</summary>
        private DxfItem _currentObj;

        /// <summary>Переход в начальное состояние для данного конечного автомата.</summary>
        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForObjectOrEndOfSection;
        }

        /// <summary>В ожидании следующего объекта или окончания секции.</summary>
        private Continuation WaitForObjectOrEndOfSection(DxfReader dxfReader, out DxfItem objectBase)
        {
            var dxfGroup = Read(dxfReader);
            if (dxfGroup.IsEndOfSection())
            {
                dxfReader.PutBack(dxfGroup);
                objectBase = null;
                return null;
            }
            if (dxfGroup.Code == DxfConstants.DxfItemCode)
            {
                var objectName = (string)dxfGroup.Value;
                // A null instance means the name is unknown, and the state chosen below skips its
                // data.
                _currentObj = CreateItemInstance(objectName, dxfReader);
                objectBase = null;
                return _currentObj == null ? (Continuation)SkipUnknownObject : ReadObjectData;
            }
            throw new InvalidDataException();
        }
        /// <summary>Чтение данных объекта.</summary>
        private Continuation ReadObjectData(DxfReader dxfReader, out DxfItem objectBase)
        {
            objectBase = InitializeItem(_currentObj, dxfReader);
            return WaitForObjectOrEndOfSection;
        }

        /// <summary>Пропуск неизвестного объекта.</summary>
        private Continuation SkipUnknownObject(DxfReader dxfReader, out DxfItem objectBase)
        {
            DxfGroup dxfGroup;
            do
            {
                dxfGroup = Read(dxfReader);
            } while (dxfGroup.Code != DxfConstants.DxfItemCode);
            dxfReader.PutBack(dxfGroup);
            objectBase = null;
            return WaitForObjectOrEndOfSection;
        }
    }
}
