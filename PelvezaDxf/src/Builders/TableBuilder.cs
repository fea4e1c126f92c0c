using System.IO;
using Vrf.Dxf.Tables;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// A specialized builder for the AutoCAD tables section of a DXF file (state machine).
    /// </summary>
    internal sealed class TableBuilder : DxfItemBuilder<DxfTable>
    {
        /// <summary>
        /// Set by WaitForTableName and emitted only after ENDTAB is confirmed in WaitForEndOfTable.
        /// </summary>
        private DxfTable _currentTable;

        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForTableOrEndOfSection;
        }

        /// <summary>
        /// State machine: Reads a sctart of a DXF table or the end of the tables section.
        /// </summary>
        /// <param name="dxfReader">Access to the input data.</param>
        /// <param name="dxfTable">Returned a DXF table (always <c>null</c> now).</param>
        /// <returns>Next state of the state machine (<see cref="WaitForTableName"/> or <c>null</c>
        /// if the end of a tables section is reached).</returns> 
        private Continuation WaitForTableOrEndOfSection(DxfReader dxfReader, out DxfTable dxfTable)
        {
            DxfGroup group = Read(dxfReader);
            // The section end is put back so SectionBuilder.WaitForEndOfSection can consume it.
            if (group.IsEndOfSection())
            {
                dxfReader.PutBack(group);
                dxfTable = null;
                return null;
            }

            if (group.IsStartOfTable())
            {
                dxfTable = null;
                return WaitForTableName;
            }

            // Only a table start or a section end may appear between tables.
            throw new InvalidDataException();
        }

        /// <summary>
        /// State machine: Reads a table name and build the named table (with records).
        /// </summary>
        /// <param name="dxfReader">Access to the input data.</param>
        /// <param name="dxfTable">Returned a DXF table (always <c>null</c> now).</param>
        /// <returns>Next state of the state machine (<see cref="WaitForEndOfTable"/> or
        /// <see cref="SkipUnknownTable"/> if an unknown table was found).</returns> 
        private Continuation WaitForTableName(DxfReader dxfReader, out DxfTable dxfTable)
        {
            // The table name is expected in group code 2 directly after the table start group.
            DxfGroup group = dxfReader.Read(2);
            string tableName = (string)group.Value;
            // Tables whose name is not known to the builder are skipped in full rather than
            // failing the load.
            if (IsKnownItem(tableName))
            {
                // InitializeItem reads the table's own header groups before its records are built.
                _currentTable = InitializeItem(new DxfTable { Name = tableName }, dxfReader);
                var recordBuilder = new RecordBuilder();
                // RecordBuilder stops at ENDTAB and puts it back, so WaitForEndOfTable can then
                // consume it.
                foreach (var tableRecord in recordBuilder.CreateItems(dxfReader, null))
                {
                    _currentTable.Add(tableRecord);
                }

                dxfTable = null;
                return WaitForEndOfTable;
            }

            dxfTable = null;
            return SkipUnknownTable;
        }

        private Continuation WaitForEndOfTable(DxfReader dxfReader, out DxfTable dxfTable)
        {
            DxfGroup group = Read(dxfReader);
            // A missing ENDTAB means the records ended at some other group, which is treated as a
            // malformed file.
            if (!group.IsEndOfTable())
            {
                throw new InvalidDataException("Invalid DXF file format. 'ENDTAB' is omit.");
            }

            dxfTable = _currentTable;
            return WaitForTableOrEndOfSection;
        }

        private Continuation SkipUnknownTable(DxfReader dxfReader, out DxfTable dxfTable)
        {
            DxfGroup group;
            do
            {
                // Every group through ENDTAB is consumed, so nested records of an unknown table
                // never reach the record builder.
                group = Read(dxfReader);
            } while (!group.IsEndOfTable());

            dxfTable = null;
            return WaitForTableOrEndOfSection;
        }

        /// <summary>
        /// A specialized builder for the AutoCAD table records of a
        /// particular DXF section (state machine).
        /// </summary>
        private sealed class RecordBuilder : DxfItemBuilder<DxfTableRecord>
        {
            /// <summary>
            /// Holds the record type name read from the code 0 group, for ReadRecordData to choose
            /// the record class.
            /// </summary>
            private string _recordType;

            protected override Continuation GetInitialContinuation(DxfReader dxfReader)
            {
                return WaitForRecordOrEndOfTable;
            }

            /// <summary>
            /// State machine: Reads a sctart of a DXF table record or the end of a table.
            /// </summary>
            /// <param name="dxfReader">Access to the input data.</param>
            /// <param name="tableRecord">Returned a DXF table record (always <c>null</c> now).</param>
            /// <returns>Next state of the state machine (<see cref="ReadRecordData"/> or <c>null</c>
            /// if the end of a table is reached).</returns> 
            private Continuation WaitForRecordOrEndOfTable(DxfReader dxfReader, out DxfTableRecord tableRecord)
            {
                DxfGroup group = Read(dxfReader);
                // ENDTAB is put back so the table builder consumes it, not the record builder.
                if (group.IsEndOfTable())
                {
                    dxfReader.PutBack(group);
                    tableRecord = null;
                    return null;
                }

                // Any other code 0 group starts a record, and its value names the record type.
                if (group.Code == DxfConstants.DxfItemCode)
                {
                    _recordType = (string)group.Value;
                    tableRecord = null;
                    return ReadRecordData;
                }

                throw new InvalidDataException();
            }

            /// <summary>
            /// State machine: Reads DXF table record data.
            /// </summary>
            /// <param name="dxfReader">Access to the input data.</param>
            /// <param name="tableRecord">Returned a DXF table record.</param>
            /// <returns>Next state of the state machine (<see cref="WaitForRecordOrEndOfTable"/>).</returns> 
            private Continuation ReadRecordData(DxfReader dxfReader, out DxfTableRecord tableRecord)
            {
                // Each record is handed out as soon as its data is read, so records come out one
                // per state step.
                tableRecord = InitializeItem(CreateItemInstance(_recordType, dxfReader), dxfReader);
                return WaitForRecordOrEndOfTable;
            }
        }
    }
}
