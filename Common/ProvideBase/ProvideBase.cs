using System;
using System.IO;

namespace BRITETO.ProvideBase
{
    public enum ExceptionAction { Warning, Error }

    /// <summary>
    /// An exception that carries the message to show and how to treat it.
    /// </summary>
    public class ExceptionData : Exception
    {
        /// <summary>
        /// The message is what is shown; inner keeps the cause.
        /// </summary>
        public ExceptionData(Exception inner, string message, ExceptionAction action)
            : base(message, inner)
        {
            Action = action;
        }

        public ExceptionAction Action { get; private set; }
    }

    public static class BaseLogger
    {
        /// <summary>
        /// A writable folder for the program's files, ending with a path separator.
        /// </summary>
        public static string GetWriteableAppDataPath()
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BRITETO");
            // Does nothing when the folder exists. The trailing separator lets callers append a
            // file name, as with "Printers.xml".
            Directory.CreateDirectory(path);
            return path + Path.DirectorySeparatorChar;
        }
    }
}

namespace BRITETO.Printer.PrinterConfigure
{
    public static class ResourceMine
    {
        /// <summary>Image key of the labels: they show no image.</summary>
        public static string String1 = "";
    }
}
