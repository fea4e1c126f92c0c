/*
 * Keeps a most-recently-used file list as one name per line in a text file, with the newest name
 * last. Writers serialize through a system-wide named mutex and also take all ten slots of a named
 * semaphore, so no other holder of a slot can be inside while the file is rewritten. Errors are
 * passed to Logger.Log and never rethrown.
 */
using System;
using System.IO;
using System.Threading;

namespace LanriDor
{
    public static class TLog
    {
        public static string mruFile = CompanyRelatedConstants.InternalFilesDirectory + @"\mru.ini";
        public const int MruLimit = 50;

        public static void WriteReportLine(string Error)
        {
        }

        public static void WriteMRULine(string filename)
        {
            // Named mutexes and semaphores are shared across processes on the machine, so separate
            // instances of the program coordinate through these names.
            Mutex UpdatingLastUsedFiles = new Mutex(false, "WRITING_TO_MRU_FILE");
            Semaphore ReadingLastUsedFiles = new Semaphore(10, 10, "READING_FROM_MRU_FILE");

            try
            {
                //== exclusively lock writing threads
                UpdatingLastUsedFiles.WaitOne();
                //== try to lock all reading treads
                for (int i = 0; i < 10; i++)
                {
                    ReadingLastUsedFiles.WaitOne();
                }

                //== Read current MRU ==
                bool found = false;
                // The single empty entry is the starting value when no file exists; only the
                // not-found path runs then, and it creates the file.
                string[] MRUFiles = { "" };
                if (File.Exists(TLog.mruFile))
                {
                    MRUFiles = File.ReadAllLines(TLog.mruFile);
                    for (int i = 0; i < MRUFiles.Length; i++)
                    {
                        if (MRUFiles[i] == filename)
                        {
                            found = true;
                            // A matching entry is blanked instead of removed, so the rewrite below
                            // skips it and then writes the name again at the end. For lines a, b,
                            // c and filename b, the file becomes a, c, b.
                            MRUFiles[i] = "";
                        }
                    }
                }

                //== if file name not found then append to MRU ==
                if (!found)
                {
                    StreamWriter sw = null;
                    try
                    {
                        if (!File.Exists(TLog.mruFile))
                        {
                            sw = File.CreateText(TLog.mruFile);
                            sw.WriteLine(filename);
                        }
                        else
                        {
                            sw = File.AppendText(TLog.mruFile);
                            sw.WriteLine(filename);
                        }
                        // Returning here still runs the outer finally, so the semaphore slots and
                        // the mutex are released on this path too.
                        return;
                    }
                    finally
                    {
                        if (sw != null)
                        {
                            sw.Flush();
                            sw.Close();
                            sw.Dispose();
                        }
                    }
                }

                //== Write MRU ==              
                StreamWriter osw = File.CreateText(TLog.mruFile);
                try
                {
                    if (File.Exists(TLog.mruFile))
                    {
                        for (int i = 0; i < MRUFiles.Length; i++)
                        {
                            if (MRUFiles[i] != "")
                            {
                                osw.WriteLine(MRUFiles[i]);
                            }
                        }
                    }
                }
                finally
                {
                    // The moved name is written in finally, so it is still appended if writing an
                    // earlier line throws.
                    osw.WriteLine(filename);
                    osw.Flush();
                    osw.Close();
                    osw.Dispose();
                }
            }
            catch (Exception ex)
            { 
                Logger.Log(ex);
            }
            finally
            {
                //release the lock
                ReadingLastUsedFiles.Release(10);
                UpdatingLastUsedFiles.ReleaseMutex();
            }
        }

    }
}
