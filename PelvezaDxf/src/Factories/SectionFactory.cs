/*
 * Top-level reader that splits a DXF stream into sections. For each section start it reads the
 * name from a code 2 group, builds the section and its content factory, and lets that factory
 * consume the content. It then expects the end group before yielding the section. The version
 * taken from the header's $ACADVER variable is kept in a field and decides whether later sections
 * can be built, so without a header first they fail with InvalidDxfVersionException. Sections with
 * unknown names are skipped and yield nothing.
 */
namespace Vrf.Dxf.Factories
{
    using System.Drawing;
    using System.IO;
    using Vrf.Dxf.Entities;
    using Vrf.Dxf.Header;
    using Vrf.Dxf.Sections;
    using Vrf.Dxf.Tables;

    internal class SectionFactory : DxfFactory<IDxfSection>
    {
        private string _sectionName;
        private string _dxfVersion;
        /// <summary>
        /// Set by LoadSection and handed out only after WaitForEndOfSection confirms the section
        /// closed.
        /// </summary>
        private IDxfSection _currentSection;

        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForSectionOrEndOfFile;
        }

        private Continuation WaitForSectionOrEndOfFile(DxfReader dxfReader, out IDxfSection section)
        {
            DxfGroup dxfGroup = Read(dxfReader);
            if (dxfGroup.IsEndOfFile())
            {
                dxfReader.PutBack(dxfGroup);
                section = null;
                return null;
            }
            if (dxfGroup.IsStartOfSection())
            {
                section = null;
                return WaitForSectionName;
            }
            throw new InvalidDataException();
        }

        private Continuation WaitForSectionName(DxfReader dxfReader, out IDxfSection section)
        {
            DxfGroup dxfGroup = dxfReader.Read(code: 2);
            _sectionName = (string)dxfGroup.Value;
            section = null;
            switch (_sectionName)
            {
                case "HEADER":
                    return LoadHeaderSection;
                case "TABLES":
                    return LoadSection<DxfTable>;
                case "BLOCKS":
                    return LoadSection<Block>;
                case "ENTITIES":
                    return LoadSection<Entity>;
                case "OBJECTS":
                    return LoadSection<DxfItem>;
                case "THUMBNAILIMAGE":
                    return LoadSection<Image>;
                default:
                    return SkipUnknownSection;
            }
        }

        private Continuation LoadHeaderSection(DxfReader dxfReader, out IDxfSection section)
        {
            // The header is loaded like any other section, and the version is then read from the
            // finished header. A null variable leaves the version null, which makes the
            // version-dependent sections fail.
            Continuation continuation = LoadSection<DxfVariable>(dxfReader, out section);
            var headerSection = (NamedItemsSection<DxfVariable>)_currentSection;
            DxfVariable dxfVariable = headerSection["$ACADVER"];
            _dxfVersion = dxfVariable != null ? (string)dxfVariable.Value : null;
            return continuation;
        }

        private Continuation LoadSection<T>(DxfReader dxfReader, out IDxfSection section) where T : class
        {
            DxfFactory<T> contentFactory;
            DxfSectionBase<T> dxfSection = CreateSection(_sectionName, _dxfVersion, out contentFactory);
            section = null;

            // A null result means the name and version pair has no mapping; for example, TABLES
            // with a null or unlisted version is rejected.
            if (dxfSection == null || contentFactory == null)
            {
                throw new InvalidDxfVersionException("Wrong AutoCAD version");
            }

            // The content factory stops at the section end and pushes that group back, where
            // WaitForEndOfSection reads it. Progress goes to the same listener.
            foreach (var item in contentFactory.CreateItems(dxfReader, ProgressListener))
            {
                dxfSection.Add(item);
            }

            _currentSection = dxfSection;
            return WaitForEndOfSection;
        }

        private Continuation WaitForEndOfSection(DxfReader dxfReader, out IDxfSection section)
        {
            DxfGroup dxfGroup = Read(dxfReader);
            if (dxfGroup.IsEndOfSection())
            {
                section = _currentSection;
                return WaitForSectionOrEndOfFile;
            }
            throw new InvalidDataException("Invalid DXF file format. 'ENDSEC' is omit.");
        }

        /// <summary>
        /// Unknown sections are consumed through their end group and dropped.
        /// </summary>
        private Continuation SkipUnknownSection(DxfReader dxfReader, out IDxfSection section)
        {
            DxfGroup dxfGroup;
            do
            {
                dxfGroup = Read(dxfReader);
            } while (!dxfGroup.IsEndOfSection());

            section = null;
            ProgressListener.DoProgress((uint)dxfReader.BaseStream.Position);

            return WaitForSectionOrEndOfFile;
        }

        /// <summary>
        /// Each case converts with as, so the T chosen in WaitForSectionName must match the section
        /// name. Otherwise both results are null and LoadSection throws.
        /// </summary>
        private static DxfSectionBase<T> CreateSection<T>(string sectionName, string dxfVersion, out DxfFactory<T> contentFactory) where T : class
        {
            switch (sectionName)
            {
                case "HEADER":
                    contentFactory = new HeaderFactory() as DxfFactory<T>;
                    return new NamedItemsSection<DxfVariable>(sectionName) as DxfSectionBase<T>;

                case "TABLES":
                    switch (dxfVersion)
                    {
                        case "AC1018":
                        case "AC1021":
                        case "AC1024":
                            contentFactory = new TableFactory() as DxfFactory<T>;
                            return new NamedItemsSection<DxfTable>(sectionName) as DxfSectionBase<T>;
                    }
                    break;
                case "BLOCKS":
                    switch (dxfVersion)
                    {
                        case "AC1018":
                        case "AC1021":
                        case "AC1024":
                            contentFactory = new BlockFactory() as DxfFactory<T>;
                            return new NamedItemsSection<Block>(sectionName) as DxfSectionBase<T>;
                    }
                    break;
                case "ENTITIES":
                    switch (dxfVersion)
                    {
                        case "AC1018":
                        case "AC1021":
                        case "AC1024":
                            contentFactory = new EntityFactory() as DxfFactory<T>;
                            return new DxfSection<Entity>(sectionName) as DxfSectionBase<T>;
                    }
                    break;
                case "OBJECTS":
                    switch (dxfVersion)
                    {
                        case "AC1018":
                        case "AC1021":
                        case "AC1024":
                            contentFactory = new ObjectFactory() as DxfFactory<T>;
                            return new DxfSection<DxfItem>(sectionName) as DxfSectionBase<T>;
                    }
                    break;
                case "THUMBNAILIMAGE":
                    switch (dxfVersion)
                    {
                        // This section alone also accepts AC1015.
                        case "AC1015":
                        case "AC1018":
                        case "AC1021":
                        case "AC1024":
                            contentFactory = new ThumbnailImageFactory() as DxfFactory<T>;
                            return new DxfSection<Image>(sectionName) as DxfSectionBase<T>;
                    }
                    break;
            }

            contentFactory = null;
            return null;
        }
    }
}
