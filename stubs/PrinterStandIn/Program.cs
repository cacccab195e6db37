// Stand-in for the printer device (not part of the product): console start of StandInPrinter.
using System;
using System.Threading;

namespace PrinterStandIn
{
    /// <summary>
    /// Runs a StandInPrinter from port, protocol and log arguments until the process is ended.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("Usage: PrinterStandIn.exe <port> [ESC|TSC|STAR] [logfile]");
                return 1;
            }
            StandInPrinter printer = new StandInPrinter(int.Parse(args[0]), args.Length > 1 ? args[1].ToUpperInvariant() : "ESC",
                args.Length > 2 ? args[2] : null);
            printer.Start();
            Console.WriteLine("Printer stand-in (not a real printer): {0} protocol, listening on 127.0.0.1:{1}{2}. Ctrl+C ends it.",
                printer.Protocol, printer.Port, args.Length > 2 ? ", log " + args[2] : "");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
