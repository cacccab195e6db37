using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("Tests")]

namespace JalnoTra
{
    static class Program
    {
        private static readonly string[] ProgramTypes = { "-Factory", "-RAD", "-Technical", "-Dealer", "-Customer" };

        /// <summary>The role from the first argument, or empty.</summary>
        public static string ProgramType = "";

        /// <summary>Set by the language menu: the main window opens again in the chosen culture.</summary>
        public static bool isRun = false;

        public static bool isBRITETOPrinterTest = false;

        /// <summary>Whether the complex test prints the English sample.</summary>
        public static bool isUS = true;

        [STAThread]
        static void Main(string[] args)
        {
            ProgramType = args.Length > 0 && ProgramTypes.Contains(args[0]) ? args[0] : "";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            do
            {
                isUS = Thread.CurrentThread.CurrentUICulture.Name != "zh-CN";
                Application.Run(new FormFunctionTest(args));
            }
            while (isRun);
        }
    }
}
