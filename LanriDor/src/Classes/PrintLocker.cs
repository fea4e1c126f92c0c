/*
 * Controls whether printing and export may go ahead for systems that carry warnings. An unlock
 * flag is persisted as the presence of a hidden, empty file named after the Hash constant in the
 * "Saved data" folder. Unlock creates that file and Lock deletes it; both reset the cached value,
 * so the next check reads the disk again. IsAllowPrintAndExportOrReject collects the names of
 * systems with warnings. If there are none it returns true at once; otherwise it asks the user
 * through an OK/Cancel dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LanriDor.Classes
{
    // Block printing (and export) near warnings it registration part of program.
    // It using for manufacturing of report
    public class PrintLocker
    {
        private const string Hash = "ca01c63ef4fec1fa4e19047ab2f3e653";
        private static String SavedDataFolderName = Path.Combine(CompanyRelatedConstants.InternalFilesDirectory, @"Saved data");
        private static String FullHashFileName = Path.Combine( SavedDataFolderName, Hash );
        /// <summary>
        /// Cache for Locker: null means "not yet seen as unlocked", and Hash means the file was
        /// found.
        /// </summary>
        private static string _locker;

        private static String Locker
        {
            get
            {
                string localLocker = null;
                // Only a positive result is cached. While the file is absent every read checks the
                // disk again, so a file created elsewhere is picked up on the next call.
                if (_locker == null)
                {
                    if (File.Exists(FullHashFileName))
                    {
                        _locker = Hash;
                        localLocker = Hash;
                    }
                }
                else
                {
                    localLocker = _locker;
                }

                return localLocker;
            }
        }

        public static bool IsPrintingWithWarningsUnLocked()
        {
            // True only when the flag file existed at the time of the first successful check after
            // the last Lock or Unlock.
            if (Locker == Hash)
                return true;
            return false;
        }

        public static void UnlockPrintingWithWarnings()
        {
            if (!File.Exists(FullHashFileName))
            {
                if (!Directory.Exists(SavedDataFolderName))
                {
                    Directory.CreateDirectory(SavedDataFolderName);
                }
                // Dispose closes the handle at once so that SetAttributes and later deletes are
                // not blocked by an open file.
                File.Create(FullHashFileName).Dispose();
                File.SetAttributes(FullHashFileName, FileAttributes.Hidden);
            }
            // Clears the cache so the next read confirms the file on disk.
            _locker = null;
        }

        public static void LockPrintingWithWarnings()
        {
            if (File.Exists(FullHashFileName))
            {
                File.Delete(FullHashFileName);
            }
            // Without this reset, a previously cached Hash would keep reporting "unlocked" after
            // the file is gone.
            _locker = null;
        }

        public static Boolean IsAllowPrintAndExportOrReject(TSystem system, TTranslator translator)
        {
            // A null system becomes a one-item list containing null, which makes
            // CheckSystemsListForWarnings throw.
            return IsAllowPrintAndExportOrReject(new List<TSystem> { system }, translator);
        }

        public static Boolean IsAllowPrintAndExportOrReject(ArrayList systemsToPrint, TTranslator translator)
        {
            // Items in the ArrayList that are not TSystem, including nulls, are dropped silently
            // before the check.
            return IsAllowPrintAndExportOrReject(ConvertSystemsForPrint(systemsToPrint), translator);
        }

        public static Boolean IsAllowPrintAndExportOrReject(IEnumerable<TSystem> systemsToPrint, TTranslator translator)
        {
            Boolean allowPrintAndExport = false;
            String systemWithWarningsList = CheckSystemsListForWarnings(systemsToPrint);
            if (String.IsNullOrEmpty(systemWithWarningsList))
            {
                allowPrintAndExport = true;
            }
            else
            {
                String question = translator.getString(781) + Environment.NewLine + Environment.NewLine + translator.getString(808);
                // Texts 781 and 808 form the question. The comma-separated system names are passed
                // to translateDialog as an extra argument, and only DialogResult.OK allows
                // printing.
                allowPrintAndExport = translator.translateDialog(question, 6, MessageBoxButtons.OKCancel, MessageBoxIcon.Information, systemWithWarningsList) == DialogResult.OK;
            }
            return allowPrintAndExport;
        }

        private static List<TSystem> ConvertSystemsForPrint(ArrayList systemsToPrint)
        {
            var castedSystem = new List<TSystem>();
            foreach (object system in systemsToPrint)
            {
                var sytemAsSystem = system as TSystem;
                if (sytemAsSystem != null)
                {
                    castedSystem.Add(sytemAsSystem);
                }
            }
            return castedSystem;
        }

        private static string CheckSystemsListForWarnings(IEnumerable<TSystem> systemsToPrint)
        {
            var systemsWithWarnings = new List<string>();
            foreach (TSystem system in systemsToPrint)
            {
                if (system != null)
                {
                    if (system.Warnings.Count > 0)
                    {
                        systemsWithWarnings.Add(system.SystemName);
                    }
                }
                else
                {
                    // A null entry aborts the whole check with an exception instead of being
                    // skipped.
                    throw new ApplicationException("System for print not set.");
                }
            }
            // For example, systems "A" and "B" with warnings give "A, B". With no warnings the
            // result is empty, which the caller treats as "allow".
            return (systemsWithWarnings.Count == 0) ? string.Empty : string.Join(", ", systemsWithWarnings.ToArray());
        }
    }
}
