/*
 * Appends the exception to ErrorLog.txt in the writable app-data folder, then shows its message to
 * the user. The icon is a warning only for an ExceptionData whose Action is Warning; any other
 * exception gets an error icon.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BRITETO.ProvideBase;

namespace JalnoTra
{
    static class CurrentProvider
    {
        public static class ExceptionHandler
        {
            /// <summary>Shows the error to the user and appends it to the error log.</summary>
            public static void ProcessException(IWin32Window owner, Exception ex)
            {
                ExceptionData data = ex as ExceptionData;
                try
                {
                    // Each log entry is the current time, then the exception's full text (type,
                    // message and stack trace), on its own line.
                    File.AppendAllText(BaseLogger.GetWriteableAppDataPath() + "ErrorLog.txt", DateTime.Now + " " + ex + Environment.NewLine);
                }
                catch (IOException)
                {
                    MessageBox.Show(owner, MyResources.WriteErrorLog);
                }
                MessageBox.Show(owner, ex.Message, MyResources.note, MessageBoxButtons.OK,
                    data != null && data.Action == ExceptionAction.Warning ? MessageBoxIcon.Warning : MessageBoxIcon.Error);
            }
        }
    }
}
