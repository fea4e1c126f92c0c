/*
 * Reads header variables as a state machine. Each variable starts with a group of code 9 holding
 * its name. Names known to DxfVariable.VariableTypes are read in one step and cast into a
 * DxfVariable. Unknown names are skipped until the next name or the end of the section.
 */
using System.IO;
using Vrf.Dxf.Header;

namespace Vrf.Dxf.Builders
{
    /// <summary>
    /// Парсинг переменных заголовка.
    /// </summary>
    internal sealed class HeaderBuilder : DxfBuilder<DxfVariable>
    {
        /// <summary>Имя переменной, данные которой в данный момент считываются.</summary>
        private string _currentVariableName;

        /// <summary>Переход в начальное состояние для данного конечного автомата.</summary>
        protected override Continuation GetInitialContinuation(DxfReader dxfReader)
        {
            return WaitForVariableNameOrEndOfSection;
        }

        /// <summary>В ожидании имени следующей переменной или окончания секции.</summary>
        private Continuation WaitForVariableNameOrEndOfSection(DxfReader dxfReader, out DxfVariable variable)
        {
            var dxfGroup = Read(dxfReader);
            if (dxfGroup.IsEndOfSection())
            {
                dxfReader.PutBack(dxfGroup);
                variable = null;
                return null;
            }
            // Any other code at this point makes the data invalid.
            if (dxfGroup.Code == 9)
            {
                _currentVariableName = (string)dxfGroup.Value;
                variable = null;
                // The name is kept in a field because the next state needs it.
                return DxfVariable.VariableTypes.ContainsKey(_currentVariableName) ? (Continuation)ReadVariableData : SkipUnknownVariable;
            }
            throw new InvalidDataException();
        }

        /// <summary>Чтение данных переменной.</summary>
        private Continuation ReadVariableData(DxfReader dxfReader, out DxfVariable variable)
        {
            var variableType = DxfVariable.VariableTypes[_currentVariableName];
            // The entry's Value tells the reader which groups to read, and its Key tells
            // CastDxfValue how to convert them.
            DxfGroup[] dxfGroups = dxfReader.Read(variableType.Value);
            object value = CastDxfValue(variableType.Key, dxfGroups);
            variable = new DxfVariable(_currentVariableName, value);
            return WaitForVariableNameOrEndOfSection;
        }

        /// <summary>Пропуск неизвестной переменной.</summary>
        private Continuation SkipUnknownVariable(DxfReader dxfReader, out DxfVariable variable)
        {
            DxfGroup dxfGroup;
            do
            {
                dxfGroup = Read(dxfReader);
            } while (dxfGroup.Code != 9 && !dxfGroup.IsEndOfSection());
            dxfReader.PutBack(dxfGroup);
            variable = null;
            return WaitForVariableNameOrEndOfSection;
        }
    }
}
