/*
 * Reads blocks as a small state machine. One step waits for a block start or the end of the
 * section. The next step fills a Block from its header groups, then collects entities from
 * EntityFactory until a BlockEnd closes it.
 */
namespace Vrf.Dxf.Factories
{
    using System.IO;
    using Vrf.Dxf.Entities;

    internal sealed class BlockFactory : DxfItemFactory<Block>
    {
        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForBlockOrEndOfSection;
        }

        private Continuation WaitForBlockOrEndOfSection(DxfReader dxfReader, out Block block)
        {
            DxfGroup dxfGroup = Read(dxfReader);
            if (dxfGroup.IsEndOfSection())
            {
                // The end-of-section group is pushed back so the enclosing section reader consumes
                // it.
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

        private Continuation ReadBlockEntities(DxfReader dxfReader, out Block block)
        {
            block = InitializeItem(new Block(), dxfReader);

            var entityFactory = new EntityFactory();
            foreach (Entity entity in entityFactory.CreateItems(dxfReader))
            {
                var blockEnd = entity as BlockEnd;
                if (blockEnd != null)
                {
                    block.SequenceEnd = blockEnd;
                    // The BlockEnd is kept as SequenceEnd rather than added. Breaking stops the
                    // entity enumeration before the next block's groups are read.
                    break;
                }
                block.Add(entity);
            }

            if (block.SequenceEnd == null)
            {
                throw new InvalidDataException();
            }

            return WaitForBlockOrEndOfSection;
        }
    }
}
