/*
 * Reads blocks as a small state machine that moves between two states. Between blocks it accepts
 * only the end of the section or a block start. For each block it fills a Block from the reader,
 * then runs a nested EntityBuilder to collect the block's entities until a BlockEnd arrives. Only
 * ReadBlockEntities yields a block; the waiting state always yields null.
 */
using System.IO;
using Vrf.Dxf.Entities;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Парсинг блоков.
    /// </summary>
    internal sealed class BlockBuilder : DxfItemBuilder<Block>
    {
        /// <summary>Переход в начальное состояние для данного конечного автомата.</summary>
        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForBlockOrEndOfSection;
        }

        /// <summary>В ожидании следующего блока или окончания секции.</summary>
        private Continuation WaitForBlockOrEndOfSection(DxfReader dxfReader, out Block block)
        {
            var dxfGroup = Read(dxfReader);
            if (dxfGroup.IsEndOfSection())
            {
                // The end-of-section group is put back for the code that reads the section, and no
                // further continuation is returned.
                dxfReader.PutBack(dxfGroup);
                block = null;
                return null;
            }
            if (dxfGroup.IsStartOfBlock())
            {
                block = null;
                return ReadBlockEntities;
            }
            throw new InvalidDataException();
        }

        /// <summary>Чтение данных объектов блока.</summary>
        private Continuation ReadBlockEntities(DxfReader dxfReader, out Block block)
        {
            block = InitializeItem(new Block(), dxfReader);
            var entitiesBuilder = new EntityBuilder();
            foreach (Entity entity in entitiesBuilder.CreateItems(dxfReader, null))
            {
                var blockEnd = entity as BlockEnd;
                if (blockEnd != null)
                {
                    block.SequenceEnd = blockEnd;
                    // The BlockEnd becomes SequenceEnd instead of a member, and breaking stops
                    // pulling entities at that point.
                    break;
                }
                block.Add(entity);
            }
            // Entities that run out without a BlockEnd make the block invalid.
            if (block.SequenceEnd == null)
            {
                throw new InvalidDataException();
            }

            return WaitForBlockOrEndOfSection;
        }
    }
}
