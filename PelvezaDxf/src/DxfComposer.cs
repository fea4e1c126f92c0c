/*
 * Loads a whole DXF file as a flat list of groups, lets callers splice new table records, blocks,
 * entities, objects and header variables into it, and writes the list out once. Each insertion
 * finds its target by scanning the list for section, table or dictionary markers, so positions are
 * looked up again after every change rather than cached. Sections, tables and dictionaries that
 * are missing are created on demand before the new groups go in. Handles for new tables and
 * dictionary entries come from the caller's handle function. Writing happens on Serialize or
 * Dispose, whichever runs first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Vrf.Dxf.Entities;
using Vrf.Dxf.Header;
using Vrf.Dxf.Tables;
using Block = Vrf.Dxf.Entities.Block;
using Entity = Vrf.Dxf.Entities.Entity;

namespace Vrf.Dxf
{
    public sealed class DxfComposer: IDisposable
    {
        private readonly DxfWriter _writer;
        /// <summary>
        /// Holds every group read from the source, EOF included, in file order; every Add method
        /// edits this list in place and Serialize writes it as it stands.
        /// </summary>
        private readonly List<DxfGroup> _dxfGroups = new List<DxfGroup>();
        private readonly DxfSerializer _dxfSerializer = new DxfSerializer();
        /// <summary>
        /// Called each time a new table or dictionary entry needs a fresh handle; the composer
        /// keeps no record of the handles it has been given.
        /// </summary>
        private readonly Func<string> _getAvaibleHandle;

        public DxfComposer(DxfReader reader, DxfWriter writer, Func<string> getAvaibleHandle)
        {
            if (reader == null) throw new ArgumentNullException(nameof(reader));
            if (writer == null) throw new ArgumentNullException(nameof(writer));
            if (getAvaibleHandle == null) throw new ArgumentNullException(nameof(getAvaibleHandle));

            _writer = writer;
            _getAvaibleHandle = getAvaibleHandle;
            DxfGroup group;
            // Reading runs through the end-of-file group inclusive, so the list ends with EOF;
            // CreateSection depends on that group to place new sections.
            do
            {
                group = reader.Read().Value;
                _dxfGroups.Add(group);
            } while (!group.IsEndOfFile());
        }

        public void AddItem(DxfItem item)
        {
            item.Refresh();
            Type itemType = item.GetType();
            // Branches go from the most specific container to the least: table records, then
            // blocks, then entities, and any other DxfItem lands in OBJECTS.
            if (typeof(DxfTableRecord).IsAssignableFrom(itemType))
            {
                string tableName = GetTableRecordName(itemType);
                int tableIndex = _dxfGroups.GetEndOfTableIndex(tableName);
                // -1 means no TABLE with that name exists yet, so an empty table owned by "0" is
                // inserted just before the ENDSEC of TABLES, which is itself created if the file
                // had none.
                if (tableIndex == -1)
                {
                    int tablesEndIndex = _dxfGroups.GetEndOfSection("TABLES");
                    DxfTable dxfTable = new DxfTable
                    {
                        Name = tableName,
                        Handle = _getAvaibleHandle(),
                        OwnerId = "0"
                    };
                    _dxfGroups.InsertRange(tablesEndIndex, _dxfSerializer.SerializeObject(dxfTable));
                }
                // Looked up again because the insertion above shifted indices and produced the
                // ENDTAB that this record must precede; inserting at ENDTAB makes the record the
                // table's last entry.
                tableIndex = _dxfGroups.GetEndOfTableIndex(tableName);
                _dxfGroups.InsertRange(tableIndex, _dxfSerializer.SerializeObject(item));
            }
            else if (typeof(Block).IsAssignableFrom(itemType))
            {
                // Blocks, entities and objects are appended just before their section's ENDSEC,
                // and that section is created first if the file had none.
                int blocksIndex = _dxfGroups.GetEndOfSection("BLOCKS");
                _dxfGroups.InsertRange(blocksIndex, _dxfSerializer.SerializeObject(item));
            }
            else if (typeof(Entity).IsAssignableFrom(itemType))
            {
                int entitiesIndex = _dxfGroups.GetEndOfSection("ENTITIES");
                _dxfGroups.InsertRange(entitiesIndex, _dxfSerializer.SerializeObject(item));
            }
            else if (typeof(DxfItem).IsAssignableFrom(itemType))
            {
                int objectsIndex = _dxfGroups.GetEndOfSection("OBJECTS");
                _dxfGroups.InsertRange(objectsIndex, _dxfSerializer.SerializeObject(item));

                // A multiline style also needs a name/handle entry in the ACAD_MLINESTYLE
                // dictionary, added after the style's own groups are in OBJECTS.
                var mLineStyle = item as Objects.MlineStyle;
                if (mLineStyle != null)
                {
                    AddMLineStyleToDictionary(mLineStyle);
                }
            }
        }

        public void AddVariable(DxfVariable dxfVariable)
        {
            KeyValuePair<Type, short[]> codeType;
            // Only names listed in DxfVariable.VariableTypes are handled; any other name is
            // ignored without error. The value is serialized with the group codes listed for that
            // name.
            if (DxfVariable.VariableTypes.TryGetValue(dxfVariable.Name, out codeType))
            {
                short[] groupCodes = codeType.Value;
                int headerIndex = _dxfGroups.GetEndOfSection("HEADER");
                IEnumerable<DxfGroup> groupsToInsert = _dxfSerializer.SerializeObject(dxfVariable.Value, groupCodes);
                int varIndex = _dxfGroups.GetStartOfVariable(dxfVariable.Name);
                if (varIndex == -1) //the variable isn't defined in header
                {
                    // Inserting each group at the same index in reverse leaves them in their
                    // original order, and the name group inserted last ends up in front: 9 name,
                    // then the value groups, then ENDSEC.
                    foreach (var dxfGroup in groupsToInsert.Reverse())
                    {
                        _dxfGroups.Insert(headerIndex, dxfGroup);
                    }
                    _dxfGroups.Insert(headerIndex, new DxfGroup(9, dxfVariable.Name));
                }
                else
                {
                    // Replacement assumes the existing value occupies exactly as many groups as
                    // the variable's code list, directly after its name group.
                    _dxfGroups.RemoveRange(varIndex + 1, groupCodes.Length);
                    foreach (var dxfGroup in groupsToInsert.Reverse())
                    {
                        _dxfGroups.Insert(varIndex + 1, dxfGroup);
                    }
                }
            }
        }

        /// <summary>
        /// Takes groups that are already serialized and appends them unchanged at the end of
        /// ENTITIES; no refresh or handle allocation is done.
        /// </summary>
        public void AddEntity(IEnumerable<DxfGroup> entitiesGroups)
        {
            int entitiesIndex = _dxfGroups.GetEndOfSection("ENTITIES");
            _dxfGroups.InsertRange(entitiesIndex, entitiesGroups);
        }

        public void AddBlock(IEnumerable<DxfGroup> entitiesGroups)
        {
            // Appends the caller's groups unchanged just before the ENDSEC of BLOCKS.
            int index = _dxfGroups.GetEndOfSection("BLOCKS");
            _dxfGroups.InsertRange(index, entitiesGroups);
        }

        public void Serialize()
        {
            // The flag limits writing to one pass, so an explicit Serialize followed by Dispose,
            // as in a using block, writes the file once; groups added after that are never
            // written.
            if (!_serialized)
            {
                _serialized = true;
                foreach (var dxfGroup in _dxfGroups)
                {
                    _writer.Write(dxfGroup);
                }
            }
        }

        public ulong GetHandSeed()
        {
            KeyValuePair<Type, short[]> codeType;
            if (DxfVariable.VariableTypes.TryGetValue(DxfVariable.HandSeedVariable, out codeType))
            {
                int varIndex = _dxfGroups.GetStartOfVariable(DxfVariable.HandSeedVariable);
                // The group after the $HANDSEED name is read as hexadecimal text, e.g. "2A" gives
                // 42.
                return Convert.ToUInt64(Convert.ToString(_dxfGroups[varIndex + 1].Value), 16);
            }
            // Thrown only when $HANDSEED has no entry in DxfVariable.VariableTypes.
            throw new ArgumentException("Variable $HANDSEED not found");
        }

        #region IDisposable Members

        private bool _serialized;
        /// <summary>
        /// Explicit interface implementation: disposing writes the document if Serialize has not
        /// already run.
        /// </summary>
        void IDisposable.Dispose()
        {
            Serialize();
        }

        #endregion

        #region Auxiliary methods

        private string GetTableRecordName(Type tableRecordType)
        {
            // Reads the non-inherited DxfItem attribute from the record type; a type without one
            // yields null.
            DxfItemAttribute attr = (DxfItemAttribute)tableRecordType.GetCustomAttributes(typeof(DxfItemAttribute), false).SingleOrDefault();
            if (attr == null) return null;
            return attr.Name;
        }

        private void AddMLineStyleToDictionary(Objects.MlineStyle mLineStyle)
        {
            int endOfDictIndex = GetEndOfDictionaryByAcadName("ACAD_MLINESTYLE");
            // Both inserts use the same index, so the 3 name group lands before the 350 handle
            // group, forming one name/handle entry at the end of the dictionary.
            _dxfGroups.Insert(endOfDictIndex, new DxfGroup(350, mLineStyle.Handle));
            _dxfGroups.Insert(endOfDictIndex, new DxfGroup(3, mLineStyle.Name));
        }

        /// <summary>
        /// Returns the index of the item marker that follows the named dictionary, which is where
        /// new entries are appended; the dictionary's handle comes from the root dictionary and may
        /// be allocated there first.
        /// </summary>
        private int GetEndOfDictionaryByAcadName(string acadDictionaryName)
        {
            string dictHandle = GetDictionaryHandle(acadDictionaryName);
            int objectsIndex = _dxfGroups.GetStartOfSection("OBJECTS");
            int objectsEndIndex = _dxfGroups.GetEndOfSection("OBJECTS");
            bool insideGroup = false;
            for (int i = objectsIndex; i <= objectsEndIndex; i++)
            {
                if (_dxfGroups[i].Code == DxfConstants.DxfItemCode && (string)_dxfGroups[i].Value == "DICTIONARY")
                {
                    if (!insideGroup)
                    {
                        // A DICTIONARY marker matches only when the group right after it is its
                        // handle and equals the handle registered under the name.
                        if (_dxfGroups[i + 1].Code == DxfGroupCode.Handle && (string)_dxfGroups[i + 1].Value == dictHandle)
                        {
                            insideGroup = true;
                            continue;
                        }
                    }
                }
                if (insideGroup)
                {
                    if (_dxfGroups[i].Code == DxfConstants.DxfItemCode)
                        return i;
                }
            }

            // If no dictionary carries that handle, one owned by the root dictionary "C" is added
            // through AddItem and the search repeats; the second pass finds it, which ends the
            // recursion.
            AddItem(new Objects.DxfDictionary { Handle = dictHandle, OwnerId = "C", DuplicateRecordCloning = Objects.DuplicateRecordsCloning.KeepExisting });

            return GetEndOfDictionaryByAcadName(acadDictionaryName);
        }

        private string GetDictionaryHandle(string acadDictionaryName)
        {
            int lastGroupEndIndex;
            int nodCadDictionaryGroupIndex = FindGroupTableDictionary(out lastGroupEndIndex);
            //looking for our dictionary
            for (int i = nodCadDictionaryGroupIndex; i <= lastGroupEndIndex; i++)
            {
                // An entry is a 3 group holding the name followed directly by a 350 group holding
                // the handle, and only the root dictionary's span is searched.
                if (_dxfGroups[i].Code == 3 && (string)_dxfGroups[i].Value == acadDictionaryName && _dxfGroups[i + 1].Code == 350)
                {
                    return (string)_dxfGroups[i + 1].Value;
                }
            }

            //not found add it
            string handle = _getAvaibleHandle();
            // A name that is not registered gets a fresh handle and a name/handle pair appended at
            // the root dictionary's end; the dictionary object itself is added later by
            // GetEndOfDictionaryByAcadName.
            _dxfGroups.Insert(lastGroupEndIndex, new DxfGroup(350, handle));
            _dxfGroups.Insert(lastGroupEndIndex, new DxfGroup(3, acadDictionaryName));
            return handle;
        }

        /// <summary>
        /// Finds the DICTIONARY whose handle group reads "C" and returns its marker index, with
        /// endIndex set to the next item marker after it.
        /// </summary>
        private int FindGroupTableDictionary(out int endIndex)
        {
            int objectsIndex = _dxfGroups.GetStartOfSection("OBJECTS");
            int objectsEndIndex = _dxfGroups.GetEndOfSection("OBJECTS");
            int nodCadDictionaryGroupIndex = -1;
            int lastGroupEndIndex = -1;
            // get NOD dictionary
            for (int i = objectsIndex; i <= objectsEndIndex; i++)
            {
                if (nodCadDictionaryGroupIndex == -1)
                {
                    if (_dxfGroups[i].Code == DxfConstants.DxfItemCode && (string)_dxfGroups[i].Value == "DICTIONARY")
                    {
                        if (_dxfGroups[i + 1].Code == DxfGroupCode.Handle && (string)_dxfGroups[i + 1].Value == "C")
                        {
                            nodCadDictionaryGroupIndex = i;
                            continue;
                        }
                    }
                }
                if (nodCadDictionaryGroupIndex != -1)
                {
                    if (_dxfGroups[i].Code == DxfConstants.DxfItemCode)
                    {
                        lastGroupEndIndex = i;
                        break;
                    }
                }
            }

            if (nodCadDictionaryGroupIndex == -1)
            {
                // the NOD dictionary is not in file add it

                Objects.DxfDictionary dictionary = new Objects.DxfDictionary()
                {
                    Handle = "C",
                    OwnerId = "0",
                    DuplicateRecordCloning = Objects.DuplicateRecordsCloning.KeepExisting
                };
                // objectsIndex + 2 skips the SECTION marker and the OBJECTS name group, so the new
                // root dictionary becomes the first object; the search then runs again and finds
                // it.
                _dxfGroups.InsertRange(objectsIndex + 2, _dxfSerializer.SerializeObject(dictionary));
                return FindGroupTableDictionary(out endIndex);
            }

            endIndex = lastGroupEndIndex;
            return nodCadDictionaryGroupIndex;
        }

        #endregion

    }
}
