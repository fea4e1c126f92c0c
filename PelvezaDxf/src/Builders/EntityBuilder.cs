/*
 * Reads entities as a state machine. An item-code group names the entity type and creates an
 * instance, and an unknown type sends the reader to skip ahead to the next item-code group. Known
 * entities are filled from the reader. Composite entities then read their children through a
 * nested EntityBuilder until a child of the sequence-end type arrives. A child the parent refuses
 * is held, together with any children that follow it, in a queue and yielded one per step before
 * waiting resumes.
 */
using System.Collections.Generic;
using System.IO;
using Vrf.Dxf.Entities;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Парсинг сущностей.
    /// </summary>
    internal sealed class EntityBuilder : DxfItemBuilder<Entity>
    {
        /// <summary>Тип сущности.</summary>
        private string _currentEntityType;
        /// <summary>Сущность, в которую в данный момент производится чтение данных.</summary>
        private Entity _currentEntity;
        /// <summary>Данные о сущностях, которые уже были распознаны, но не могут быть добавлены в чужую последовательность основных и связанных сущностей.</summary>
        private Queue<Entity> _pendingEntities;

        /// <summary>Переход в начальное состояние для данного конечного автомата.</summary>
        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForEntityOrEndOfSection;
        }

        /// <summary>В ожидании следующей сущности или окончания секции.</summary>
        private Continuation WaitForEntityOrEndOfSection(DxfReader dxfReader, out Entity entity)
        {
            var dxfGroup = Read(dxfReader);
            if (dxfGroup.IsEndOfSection())
            {
                dxfReader.PutBack(dxfGroup);
                entity = null;
                return null;
            }
            if (dxfGroup.Code == DxfConstants.DxfItemCode)
            {
                // The type name is kept in a field because a parent builder reads it from this
                // builder to recognise a sequence end.
                _currentEntityType = (string)dxfGroup.Value;
                _currentEntity = CreateItemInstance(_currentEntityType, dxfReader);
                entity = null;
                return _currentEntity == null ? (Continuation)SkipUnknownEntity : ReadEntityData;
            }
            throw new InvalidDataException();
        }
        /// <summary>Чтение данных объекта.</summary>
        private Continuation ReadEntityData(DxfReader dxfReader, out Entity entity)
        {
            // The parent is filled and handed out in this step, even when its children are read
            // afterwards.
            entity = InitializeItem(_currentEntity, dxfReader);
            var entityHasChildren = entity as ICompositeEntity;
            if (entityHasChildren != null)
            {
                var childEntityBuilder = new EntityBuilder();
                using (IEnumerator<Entity> childEntities = childEntityBuilder.CreateItems(dxfReader, null).GetEnumerator())
                {
                    while (childEntities.MoveNext())
                    {
                        Entity childEntity = childEntities.Current;
                        // A sequence end is recognised by the type name the child builder last
                        // read, not by the entity's class.
                        if (childEntityBuilder._currentEntityType == DxfEntityType.SequenceEnd)
                        {
                            entityHasChildren.SequenceEnd = childEntity;
                            break;
                        }
                        if (!entityHasChildren.Add(childEntity))
                        {
                            // If the rejected child is itself composite, the next child is also
                            // queued, and so on while each queued child is composite. For children
                            // A (accepted), B (refused, composite), C (not composite), the queue
                            // holds B and C, and the parent gets no sequence end.
                            _pendingEntities = new Queue<Entity>();
                            _pendingEntities.Enqueue(childEntity);
                            while (childEntity is ICompositeEntity && childEntities.MoveNext())
                            {
                                childEntity = childEntities.Current;
                                _pendingEntities.Enqueue(childEntity);
                            }
                            return ReturnPendingEntities;
                        }
                    }
                }
            }
            // Children that run out without a sequence end leave SequenceEnd unset without an
            // error.
            return WaitForEntityOrEndOfSection;
        }

        /// <summary>Возврат ранее распознанных сущностей.</summary>
        private Continuation ReturnPendingEntities(DxfReader dxfReader, out Entity entity)
        {
            entity = _pendingEntities.Dequeue();
            if (_pendingEntities.Count > 0)
                return ReturnPendingEntities;

            // The queue is cleared before waiting resumes, so the next refused child starts a new
            // one.
            _pendingEntities = null;
            return WaitForEntityOrEndOfSection;
        }

        /// <summary>Пропуск неизвестной сущности.</summary>
        private Continuation SkipUnknownEntity(DxfReader dxfReader, out Entity entity)
        {
            DxfGroup dxfGroup;
            do
            {
                dxfGroup = Read(dxfReader);
            } while (dxfGroup.Code != DxfConstants.DxfItemCode);
            dxfReader.PutBack(dxfGroup);
            entity = null;
            return WaitForEntityOrEndOfSection;
        }
    }
}
