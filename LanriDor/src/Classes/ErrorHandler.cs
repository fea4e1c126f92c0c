/*
 * Tracks validation errors for ordinary WinForms controls and for DataRow cells. It shows them
 * through the inherited ErrorProvider and keeps a parallel list, TotalErrors, that drives
 * ErrorsCount and HasErrors. Every public setter funnels into ProcessError. An empty message
 * removes the matching tracked entry and a non-empty one adds it if none exists yet, so the list
 * holds at most one entry per control or per column-and-row pair. Message ids are turned into text
 * through the application translator, and id 0 means "clear".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LanriDor.Classes
{
    internal class ErrorHandler : ErrorProvider
    {
        /// <summary>
        /// The text id that clears an error.
        /// </summary>
        public const int NoError = 0;

        /// <summary>
        /// Counts only entries recorded through ProcessError, not the errors the ErrorProvider is
        /// displaying.
        /// </summary>
        public int ErrorsCount { get { return TotalErrors.Count; } }

        public bool HasErrors { get { return TotalErrors.Count > 0; } }

        /// <summary>
        /// Public list shared with callers; the Find methods and ProcessError read and change it
        /// directly.
        /// </summary>
        public List<ControlErrorDetails> TotalErrors = new List<ControlErrorDetails>();

        public ErrorHandler()
        {
            // The rate only takes effect if BlinkStyle is later changed, because NeverBlink keeps
            // icons steady.
            BlinkRate = 1000;
            BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        /// <summary>
        /// Reset errors
        /// </summary>
        public void ClearAllErrors()
        {
            // Empties only the tracked list, so ErrorsCount becomes 0 and HasErrors false.
            TotalErrors.Clear();
        }

        /// <summary>
        /// Clears every column of the row by passing an empty message. For each column this clears
        /// the DataRow column error and drops its tracked entry through ProcessError.
        /// </summary>
        public void ClearAllGridRowPossibleErrors( DataRow inputDataRow )
        {
            foreach (DataColumn column in inputDataRow.Table.Columns)
            {
                SetCellError( inputDataRow, column.ColumnName, string.Empty );
            }
        }

        /// <summary>
        /// The provider always receives the message, so the icon shows or clears either way. Only
        /// when isAllowSetError is true is the error counted in TotalErrors, and only then is a
        /// cleared error removed from it.
        /// </summary>
        public void SetControlError(Control controlWithError, string errorMessage, Boolean isAllowSetError = true)
        {
            SetError(controlWithError, errorMessage);
            if (isAllowSetError)
            {
                ControlErrorDetails inputError = new ControlErrorDetails
                {
                    ControlWithError = controlWithError,
                    ErrorType = ControlErrorType.RegularControlError,
                    ErrorMessage = errorMessage
                };
                ProcessError(inputError);
            }
        }

        /// <summary>
        /// Set control errors with int ErrorId from dictionary.
        /// </summary>
        public void SetControlError( Control controlWithError, int errorMessageId )
        {
            // Id 0 (NoError) maps to an empty string and clears the error; any other id is looked
            // up in the translator.
            SetControlError( controlWithError, errorMessageId == 0 ? string.Empty : TSApplication.Instance.translator.getString( errorMessageId ) );
        }

        /// <summary>
        /// Set control errors for all errors without blinking error.
        /// </summary>
        public void SetControlError(Control controlWithError, IEnumerable<string> errorMessagesCollection, Boolean isAllowSetError, ErrorIconAlignment iconAlignment = ErrorIconAlignment.MiddleRight, int iconPadding = 0)
        {
            String errorMessage = string.Empty;
            // Materialised so the sequence is enumerated once for Any and again for the loop
            // without re-running the source.
            errorMessagesCollection = errorMessagesCollection.ToList();
            if (errorMessagesCollection.Any())
            {
                // Icon placement is changed only when there is something to show; an empty
                // collection leaves it as it was.
                SetIconParams(controlWithError, iconAlignment, iconPadding);
                var errorMessageCollection = new StringBuilder();
                foreach (String errorSingleMessage in errorMessagesCollection)
                {
                    // Each message becomes one bulleted line. For example, ["A", "B"] yields "•
                    // A", newline, "• B", newline. An empty collection keeps errorMessage empty,
                    // which clears the control's error.
                    errorMessageCollection.AppendFormat("• {0}{1}", errorSingleMessage, Environment.NewLine);
                }
                errorMessage = errorMessageCollection.ToString();
            }
            SetControlError(controlWithError, errorMessage, isAllowSetError);
        }

        private void SetIconParams(Control controlWithError, ErrorIconAlignment iconAlignment, int iconPadding)
        {
            SetIconAlignment(controlWithError, iconAlignment);
            SetIconPadding(controlWithError, iconPadding);
        }

        public void SetCellError(DataRow inputDataRow, string columnName, int errorMessageId)
        {
            // A null or empty column name does nothing at all, not even a clear.
            if (!string.IsNullOrEmpty(columnName))
            {
                SetCellError(inputDataRow, columnName, errorMessageId == 0 ? string.Empty : TSApplication.Instance.translator.getString(errorMessageId));
            }
        }

        public void SetCellError(DataRow dataRowWithError, string columnName, String errorMessage)
        {
            foreach (DataColumn column in dataRowWithError.Table.Columns)
            {
                // Column names match ignoring case, so "Price" and "PRICE" refer to the same
                // column.
                if (string.Equals(column.ColumnName, columnName, StringComparison.InvariantCultureIgnoreCase))
                {
                    dataRowWithError.SetColumnError(column, errorMessage);
                    // A new pair is built on each call, so lookups compare its First and Second
                    // members rather than the pair object itself.
                    PairedControl control = new PairedControl {First = column, Second = dataRowWithError};
                    ControlErrorDetails error = new ControlErrorDetails
                    {
                        ControlWithError = control,
                        ErrorType = ControlErrorType.GridError,
                        ErrorMessage = errorMessage
                    };
                    ProcessError(error);
                }
            }
        }

        /// <summary>
        /// Empty message: removes the existing entry, if any. Non-empty message with no entry: adds
        /// it. Non-empty message with an entry: nothing changes, so the stored ErrorMessage stays
        /// the first one recorded.
        /// </summary>
        private void ProcessError(ControlErrorDetails inputError)
        {
            ControlErrorDetails item = FindAnyControlError(inputError);
            if (string.IsNullOrEmpty(inputError.ErrorMessage))
            {
                if (item != null)
                {
                    TotalErrors.Remove(item);
                }
            }
            else if (item == null)
            {
                TotalErrors.Add(inputError);
            }
        }

        private ControlErrorDetails FindAnyControlError(ControlErrorDetails inputError)
        {
            ControlErrorDetails returnItem = null;
            // ErrorType Undefined matches no case and yields null, so such an error is added but
            // can never be found again.
            switch (inputError.ErrorType)
            {
                case ControlErrorType.RegularControlError:
                    returnItem = FindRegularControlError(inputError);
                    break;

                case ControlErrorType.GridError:
                    returnItem = FindGridControlError(inputError);
                    break;
            }
            return returnItem;
        }

        private ControlErrorDetails FindGridControlError(ControlErrorDetails inputError)
        {
            ControlErrorDetails foundItem = null;
            // No break, so the last match wins. Because ProcessError adds only when nothing is
            // found, one match is the usual case.
            foreach (ControlErrorDetails item in TotalErrors)
            {
                if (item.ErrorType == inputError.ErrorType)
                {
                    var errorItemPairedControl = item.ControlWithError as PairedControl;
                    var inputErrorPairedControl = inputError.ControlWithError as PairedControl;

                    // Both members are typed object, so == compares references: the same
                    // DataColumn and DataRow instances, not equal values.
                    if (errorItemPairedControl != null && inputErrorPairedControl != null
                        && errorItemPairedControl.First == inputErrorPairedControl.First
                        && errorItemPairedControl.Second == inputErrorPairedControl.Second)
                    {
                        foundItem = item;
                    }
                }
            }
            return foundItem;
        }

        private ControlErrorDetails FindRegularControlError(ControlErrorDetails inputError)
        {
            ControlErrorDetails foundItem = null;
            foreach (ControlErrorDetails item in TotalErrors)
            {
                // ControlWithError is an object, so this is reference equality on the control
                // instance.
                if (item.ErrorType == inputError.ErrorType && item.ControlWithError == inputError.ControlWithError)
                {
                    foundItem = item;
                }
            }
            return foundItem;
        }

        #region Support structures

        internal enum ControlErrorType
        {
            Undefined,

            /// <summary>
            /// Control error should consist of control object.
            /// </summary>
            RegularControlError,

            /// <summary>
            /// Grid cell error should consist of DataColumn + DataRow.
            /// </summary>
            GridError
        }

        internal class ControlErrorDetails
        {
            public ControlErrorType ErrorType { get; set; }

            public object ControlWithError { get; set; }

            public string ErrorMessage;
        }

        internal class PairedControl
        {
            public object First { get; set; }

            public object Second { get; set; }
        }

        #endregion
    }
}
