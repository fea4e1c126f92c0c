using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace LanriDor
{
    /// <summary>
    /// Logs errors and aditional messages to set listener (default file in .\Internal\Log\ProgramLog_YYYY-mm.Log).
    /// </summary>
    public class Logger
    {
        private static TextWriterTraceListener _listener;

        /// <summary>
        /// Created lazily on first use, so the monthly file name comes from the date of the first
        /// write and stays the same for the rest of the process.
        /// </summary>
        private static TextWriterTraceListener Listener
        {
            get
            {
                if (_listener == null)
                    TraceInit();

                return _listener;
            }
        }

        /// <summary>
        /// Logs the Current Exception stack trace and info.
        /// </summary>
        /// <param name="ex">The Exception.</param>
        public static void Log(Exception ex)
        {
            Log(ex, string.Empty);
        }

        /// <summary>
        /// Logs the Current Exception stack trace and info.
        /// </summary>
        /// <param name="ex">The Exception.</param>
        /// <param name="aditionalMessage">The aditional message.</param>
        public static void Log(Exception ex, string aditionalMessage)
        {
            // A failure while logging is swallowed so that logging never raises a new exception
            // inside the caller's error handling.
            try
            {
                StringBuilder allMessages = new StringBuilder();
                GetFormatedException(ex, aditionalMessage, allMessages);
                Log(allMessages.ToString());
            }
            catch { }
        }

        /// <summary>
        /// Logs the specified message.
        /// </summary>
        /// <param name="message">The message.</param>
        public static void Log(string message)
        {
            try
            {
                Listener.WriteLine(string.Format("{0}: {1}", DateTime.Now, message));
                // Flushes after every write so the entries survive an abrupt exit.
                Listener.Flush();
            }
            catch { }
        }

        /// <summary>
        /// Logs the separator.
        /// </summary>
        public static void LogSeparator()
        {
            try
            {
                Listener.WriteLine(string.Format("{0}--------------------------------------------------------------", Environment.NewLine));
                Listener.Flush();
            }
            catch { }
        }

        /// <summary>
        /// Gets the formated exception.
        /// </summary>
        /// <param name="ex">The Exception.</param>
        /// <param name="aditionalMessage">The aditional message.</param>
        /// <param name="messageContainer">The message container.</param>
        private static void GetFormatedException(Exception ex, string aditionalMessage, StringBuilder messageContainer)
        {
            messageContainer.AppendFormat("[Error]{0}", Environment.NewLine);
            messageContainer.AppendFormat("[Aditional info]:{0}{1}", aditionalMessage, Environment.NewLine);
            messageContainer.AppendFormat("[Error message]:{0}{1}", ex.Message, Environment.NewLine);
            messageContainer.AppendFormat("[Error type]:{0}{1}", ex.GetType(), Environment.NewLine);
            messageContainer.AppendFormat("[Stack]:{0}{1}", ex.StackTrace, Environment.NewLine);

            // Recurses down the whole InnerException chain, and each inner exception is tagged
            // "Inner Exception".
            if (ex.InnerException != null)
                GetFormatedException(ex.InnerException, "Inner Exception", messageContainer);
        }

        /// <summary>
        /// Inits the Listener and sets the specified system.
        /// </summary>
        private static void TraceInit()
        {
            try
            {
                // Gives a writer-less fallback, so _listener is set even if a step below throws.
                _listener = new TextWriterTraceListener();

                // "yyyy-MM" gives one file per month, for example ProgramLog_2024-03.Log.
                string logFileName = string.Format("ProgramLog_{0}.Log", DateTime.Now.ToString("yyyy-MM"));
                //Folder Path
                string folderUrl = CompanyRelatedConstants.InternalFilesDirectory;
                folderUrl = Path.Combine(folderUrl, "Log");
                DirectoryInfo logFolder = new DirectoryInfo(folderUrl);
                if (!logFolder.Exists)
                {
                    logFolder.Create();
                }

                string logFullPath = Path.Combine(folderUrl, logFileName);
                _listener = new TextWriterTraceListener(logFullPath);

            }
            catch
            {
                // If the folder or file cannot be created, a listener with no writer is kept so
                // the later WriteLine calls still have an object to use.
                _listener = new TextWriterTraceListener();
            }
        }
    }
}
