using System;
using System.IO;
using Xunit;

// The catalogue (TSApplication, ExtraData) is process-wide state: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    internal static class FileDialogs
    {
        /// <summary>
        /// Runs a job whose file dialogs the test answers in a folder with no pictures. Mono's file dialog opens in the
        /// current folder (the program's, which has some) and makes their thumbnails on a thread that waits for the
        /// window's thread; closed meanwhile, the dialog waits for that thread, and neither goes on.
        /// </summary>
        public static void InAFolderWithoutPictures(Action job)
        {
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lanridor-no-pictures")).FullName;
            try
            {
                job();
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
        }
    }
}
