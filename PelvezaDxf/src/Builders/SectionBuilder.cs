using System;
using System.Drawing;
using System.IO;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Header;
using Vrf.Dxf.Sections;
using Vrf.Dxf.Tables;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// This class is a DXF section builder. This class provides direct read access to DXF sections.
    /// Does not contain any implementation of specific items of DXF sections.
    /// </summary>
    internal class SectionBuilder : DxfBuilder<IDxfSection>
    {
        /// <summary>
        /// Holds the name read by WaitForSectionName; CreateSection reads it later, so it must be
        /// set before any LoadSection state runs.
        /// </summary>
        private string _sectionName;
        /// <summary>
        /// Only LoadHeaderSection sets this, so a file whose HEADER comes after TABLES, BLOCKS,
        /// ENTITIES or OBJECTS reaches CreateSection with null and fails with
        /// InvalidDxfVersionException.
        /// </summary>
        private string _dxfVersion;
        /// <summary>
        /// Filled by LoadSection and handed out only when WaitForEndOfSection has seen ENDSEC.
        /// </summary>
        private IDxfSection _currentSection;

        /// <summary>
        /// The section state machine always starts by expecting either a section start or end of
        /// file.
        /// </summary>
        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForSectionOrEndOfFile;
        }

        /// <summary>
        /// State machine: Reads a sctart of a DXF section or the end of a file.
        /// </summary>
        /// <param name="dxfReader">Access to the input data.</param>
        /// <param name="section">Returned a DXF section (always <c>null</c> now).</param>
        /// <returns>Next state of the state machine (<see cref="WaitForSectionName"/>
        /// or <c>null</c> if the end of a file is reached).</returns> 
        private Continuation WaitForSectionOrEndOfFile(DxfReader dxfReader, out IDxfSection section)
        {
            DxfGroup group = Read(dxfReader);
            // End of file is put back instead of consumed so the caller that drives this builder
            // can still see it.
            if (group.IsEndOfFile())
            {
                dxfReader.PutBack(group);
                section = null;
                return null;
            }

            if (group.IsStartOfSection())
            {
                section = null;
                return WaitForSectionName;
            }

            // Any group other than a section start or end of file at this level is treated as a
            // malformed file.
            throw new InvalidDataException();
        }

        /// <summary>
        /// State machine: Reads a section name and build the named section.
        /// </summary>
        /// <param name="dxfReader">Access to the input data.</param>
        /// <param name="section">Returned a DXF section (always <c>null</c> now).</param>
        /// <returns>Next state of the state machine (<see cref="LoadHeaderSection"/>,
        /// <see cref="LoadSection{T}"/> or <see cref="SkipUnknownSection"/>).</returns> 
        private Continuation WaitForSectionName(DxfReader dxfReader, out IDxfSection section)
        {
            // The section name is expected in group code 2 directly after the section start group.
            DxfGroup group = dxfReader.Read(2);
            _sectionName = (string)group.Value;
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

                // Sections with other names, THUMBNAILIMAGE included, go to SkipUnknownSection,
                // because CreateSection is reached only from LoadSection.
                default:
                    return SkipUnknownSection;
            }
        }

        /// <summary>
        /// State machine: Initializes and builds the header section.
        /// </summary>
        /// <param name="dxfReader">Access to the input data.</param>
        /// <param name="section">Returned a DXF section.</param>
        /// <returns>Next state of the state machine (<see cref="WaitForEndOfSection"/>.</returns> 
        private Continuation LoadHeaderSection(DxfReader dxfReader, out IDxfSection section)
        {
            // The header is loaded first so _currentSection holds the header variables when they
            // are read below.
            var result = LoadSection<DxfVariable>(dxfReader, out section);
            // This cast holds because CreateSection builds a NamedItemsSection<DxfVariable> for
            // "HEADER".
            NamedItemsSection<DxfVariable> headerVariables = (NamedItemsSection<DxfVariable>)_currentSection;
            var dxfVersion = headerVariables["$ACADVER"];
            // A header without $ACADVER leaves the version null, and every later known section
            // then fails the version check in CreateSection.
            _dxfVersion = dxfVersion != null ? (string)dxfVersion.Value : null;
            return result;
        }

        /// <summary>
        /// State machine: Initializes and builds a specific DXF section.
        /// </summary>
        /// <typeparam name="T">Type of the specific section items.</typeparam>
        /// <param name="dxfReader">Access to the input data.</param>
        /// <param name="section">Returned a DXF section.</param>
        /// <returns>Next state of the state machine (<see cref="WaitForEndOfSection"/>.</returns>
        /// <exception cref="InvalidDxfVersionException">Thrown when the <see cref="_dxfVersion">DXF version</see>
        /// is missing or these is no appropriate builder for the specific DXF section and the specific
        /// DXF version.</exception>
        private Continuation LoadSection<T>(DxfReader dxfReader, out IDxfSection section) where T: class
        {
            DxfBuilder<T> contentBuilder;
            // CreateSection may return null for the section or the builder when the name and
            // version pair is not one it supports.
            DxfSectionBase<T> dxfSection = CreateSection(_sectionName, _dxfVersion, out contentBuilder);
            section = null;
            // HEADER has no version check, so this exception is raised only for versioned
            // sections; its message says version even when the name is the cause.
            if (dxfSection == null || contentBuilder == null)
            {
                throw new InvalidDxfVersionException("Wrong AutoCAD version");
            }

            // The content builder consumes groups until it reaches the section end, which it
            // leaves in the reader for WaitForEndOfSection.
            foreach (T item in contentBuilder.CreateItems(dxfReader, ProgressListener))
            {
                dxfSection.Add(item);
            }

            _currentSection = dxfSection;
            // The section is not returned yet; it is emitted only after ENDSEC is confirmed.
            return WaitForEndOfSection;
        }

        /// <summary>
        /// State machine: Waits for the end of a DXF section.
        /// </summary>
        /// <param name="dxfReader">Access to the input data.</param>
        /// <param name="section">Returned a DXF section (_currentSection).</param>
        /// <returns>Next state of the state machine (<see cref="WaitForSectionOrEndOfFile"/>.</returns>
        /// <exception cref="InvalidDataException">Thrown when next data item is not end of section.</exception>
        private Continuation WaitForEndOfSection(DxfReader dxfReader, out IDxfSection section)
        {
            DxfGroup group = Read(dxfReader);
            // Only here is a finished section handed out; every other state returns null.
            if (group.IsEndOfSection())
            {
                section = _currentSection;
                return WaitForSectionOrEndOfFile;
            }

            throw new InvalidDataException("Invalid DXF file format. 'ENDSEC' is omit.");
        }

        /// <summary>
        /// State machine: Skips unknown DXF section. It still reports progress.
        /// </summary>
        /// <param name="dxfReader">Access to the input data.</param>
        /// <param name="section">Returned a DXF section (always <c>null</c> now).</param>
        /// <returns>Next state of the state machine (<see cref="WaitForSectionOrEndOfFile"/>.</returns>
        private Continuation SkipUnknownSection(DxfReader dxfReader, out IDxfSection section)
        {
            DxfGroup group;
            do
            {
                // Every group up to and including ENDSEC is consumed, so the next state starts
                // cleanly at the next section or end of file.
                group = Read(dxfReader);
            } while (!group.IsEndOfSection());

            section = null;
            // Progress is reported as the stream position, cast to uint, which truncates for
            // streams larger than uint.MaxValue bytes.
            ProgressListener.DoProgress((uint)dxfReader.BaseStream.Position);
            return WaitForSectionOrEndOfFile;
        }

        /// <summary>
        /// Finds and creates a specialized section instance specified by the section name.
        /// </summary>
        /// <typeparam name="T">Type of the specific section items.</typeparam>
        /// <param name="sectionName">The name of the specific DXF section.</param>
        /// <param name="dxfVersion">The version of DXF file.</param>
        /// <param name="contentBuilder">Returned a specialized builder for the specific
        /// DXF section of the specific DXF version.</param>
        /// <returns>For instance <see cref="NamedItemsSection{T}"/>.</returns>
        private static DxfSectionBase<T> CreateSection<T>(string sectionName, string dxfVersion,
            out DxfBuilder<T> contentBuilder) where T : class
        {
            // Each "as" cast yields null when T does not match the section's item type, and
            // LoadSection turns that null into an exception.
            switch (sectionName)
            {
                case "HEADER":
                    // HEADER is built for any version, even a null one, because the version is
                    // only known after the header has been read.
                    contentBuilder = new HeaderBuilder() as DxfBuilder<T>;
                    return new NamedItemsSection<DxfVariable>(sectionName) as DxfSectionBase<T>;

                case "TABLES":
                    switch (dxfVersion)
                    {
                        case "AC1018":
                        case "AC1021":
                        case "AC1024":
                            contentBuilder = new TableBuilder() as DxfBuilder<T>;
                            return new NamedItemsSection<DxfTable>(sectionName) as DxfSectionBase<T>;
                    }
                    break;

                case "BLOCKS":
                    switch (dxfVersion)
                    {
                        case "AC1018":
                        case "AC1021":
                        case "AC1024":
                            contentBuilder = new BlockBuilder() as DxfBuilder<T>;
                            return new NamedItemsSection<Block>(sectionName) as DxfSectionBase<T>;
                    }
                    break;

                case "ENTITIES":
                    switch (dxfVersion)
                    {
                        case "AC1018":
                        case "AC1021":
                        case "AC1024":
                            contentBuilder = new EntityBuilder() as DxfBuilder<T>;
                            return new DxfSection<Entity>(sectionName) as DxfSectionBase<T>;
                    }
                    break;

                case "OBJECTS":
                    switch (dxfVersion)
                    {
                        case "AC1018":
                        case "AC1021":
                        case "AC1024":
                            contentBuilder = new ObjectBuilder() as DxfBuilder<T>;
                            return new DxfSection<DxfItem>(sectionName) as DxfSectionBase<T>;
                    }
                    break;

                case "THUMBNAILIMAGE":
                    // This case accepts AC1015 as well, unlike the other sections, but only
                    // LoadSection calls CreateSection.
                    switch (dxfVersion)
                    {
                        case "AC1015":
                        case "AC1018":
                        case "AC1021":
                        case "AC1024":
                            contentBuilder = new ThumbnailImageBuilder() as DxfBuilder<T>;
                            return new DxfSection<System.Drawing.Image>(sectionName) as DxfSectionBase<T>;
                    }
                    break;
            }

            // Both outputs are null for unknown names or unsupported versions, and the caller
            // checks both.
            contentBuilder = null;
            return null;
        }
    }
}
