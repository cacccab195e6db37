/*
 * Sends commands to one printer through an IPort and reads its answers. SetPortsettings must run
 * first: it builds the port object from the settings, and the calls that touch the port depend on
 * it. Commands come from a table keyed by Command and take three forms: engineering codes behind a
 * fixed prefix, plain byte sequences, or TSC text lines. Query-style methods open the port only
 * for their own exchange and close it again if it was closed before, while WriteData and the test
 * prints open it and leave it open. The protocol the printer last reported is kept in
 * iWhichProtocol.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BRITETO.EntLib.Ports;

namespace BRITETO.Printer
{
    /// <summary>
    /// Keys of the command table. Every member has exactly one entry there, so a lookup by Command
    /// always finds its bytes.
    /// </summary>
    public enum Command
    {
        HardwareInfo, GetPrinterHardwareAble, SetPrinterHardwareAble,
        GetSerialNumber, SetSerialNumber, PrintSerialNumber,
        GetInternalSerialNumber, SetInternalSerialNumber, PrintInternalSerialNumber,
        GetPrinterName, SetPrinterName, GetFactoryInfo, SetFactoryInfo,
        GetBTMACAddress, SetBTMACAddress,
        GetIDStringTSC, SetIDStringTSC, PrintIDStringTSC,
        GetSNStringTSC, SetSNStringTSC, PrintSNStringTSC,
        GetPrinterNameTSC, SetPrinterNameTSC, GetFactoryInfoTSC, SetFactoryInfoTSC
    }

    public static class PrinterUtility
    {
        /// <summary>
        /// The type string is only stored as ModelName; no port is set, so SetPortsettings must be
        /// called next.
        /// </summary>
        public static BasePrinter CreatePrinterObject(string type)
        {
            return new BasePrinter(type);
        }
    }

    /// <summary>
    /// A printer of one model on one port: opens the port, writes commands and reads the answers.
    /// </summary>
    public class BasePrinter
    {
        /// <summary>
        /// Protocol codes as stored in iWhichProtocol; TSC is 1, given by TSC_Protocol.
        /// </summary>
        private const int ESC_PROTOCOL = 0;
        private const int STAR_PROTOCOL = 2;
        // ESC engineering commands: this prefix, then a code and its data
        public static readonly byte[] EngineeringPrefix = { 0x12, 0xB9, 0xA4, 0xB3, 0xCC, 0xC3, 0xFC, 0xC1, 0xEE };

        /// <summary>
        /// Built once and shared by all instances. Engineering entries are the prefix followed by
        /// one or two code bytes. TSC get and print commands end in CR LF, while TSC set commands
        /// end in "=" so that a value and CR LF can be appended.
        /// </summary>
        private static readonly Dictionary<Command, byte[]> commands = new Dictionary<Command, byte[]>
        {
            { Command.HardwareInfo, Engineering(0x48) },
            { Command.GetPrinterHardwareAble, Engineering(0x68) },
            { Command.SetPrinterHardwareAble, Engineering(0x57) },
            { Command.GetSerialNumber, new byte[] { 0x1D, 0x49, 0x44 } },
            { Command.SetSerialNumber, Engineering(0x64) },
            { Command.PrintSerialNumber, Engineering(0x70, 0x44) },
            { Command.GetInternalSerialNumber, Engineering(0x53) },
            { Command.SetInternalSerialNumber, Engineering(0x73) },
            { Command.PrintInternalSerialNumber, Engineering(0x70, 0x53) },
            { Command.GetPrinterName, new byte[] { 0x1D, 0x49, 0x43 } },
            { Command.SetPrinterName, Engineering(0x63) },
            { Command.GetFactoryInfo, new byte[] { 0x1D, 0x49, 0x42 } },
            { Command.SetFactoryInfo, Engineering(0x62) },
            { Command.GetBTMACAddress, Engineering(0x4D) },
            { Command.SetBTMACAddress, Engineering(0x6D) },
            { Command.GetIDStringTSC, Ascii("ZZZGETID\r\n") },
            { Command.SetIDStringTSC, Ascii("ZZZSETID=") },
            { Command.PrintIDStringTSC, Ascii("ZZZPRINTID\r\n") },
            { Command.GetSNStringTSC, Ascii("ZZZGETSN\r\n") },
            { Command.SetSNStringTSC, Ascii("ZZZSETSN=") },
            { Command.PrintSNStringTSC, Ascii("ZZZPRINTSN\r\n") },
            { Command.GetPrinterNameTSC, Ascii("ZZZGETPRTNAME\r\n") },
            { Command.SetPrinterNameTSC, Ascii("ZZZSETPRTNAME=") },
            { Command.GetFactoryInfoTSC, Ascii("ZZZGETFACTORY\r\n") },
            { Command.SetFactoryInfoTSC, Ascii("ZZZSETFACTORY=") },
        };

        private IPortSettings portSettings;
        private IPort port;
        /// <summary>
        /// Kept here as well as on the port, so the value survives SetPortsettings, which creates a
        /// new port object.
        /// </summary>
        private int readTimeout = 2000;

        /// <summary>The protocol the printer gave at the last query: 0 ESC, 1 TSC, 2 STAR.</summary>
        public int iWhichProtocol = ESC_PROTOCOL;

        public BasePrinter(string modelName)
        {
            ModelName = modelName;
        }

        public string ModelName { get; private set; }

        public int TSC_Protocol { get { return 1; } }

        public string PortType { get { return portSettings.PortType; } }

        /// <summary>
        /// An LPT port never reads anything back, so protocol queries skip it.
        /// </summary>
        public bool SupportBidi { get { return PortType != "LPT"; } }

        public int ReadTimeout
        {
            get { return readTimeout; }
            set { readTimeout = value; if (port != null) port.ReadTimeout = value; }
        }

        public bool IsPortOpen { get { return port != null && port.IsOpen; } }

        /// <summary>Whether the port can be opened now.</summary>
        public bool CanClaimPort
        {
            get
            {
                // Tests by opening and closing the port, and a port that is already open counts as
                // claimable. Any exception gives false, including the one thrown when no port has
                // been set.
                if (IsPortOpen) return true;
                try
                {
                    OpenPort();
                    ClosePort();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// For example, Engineering(0x70, 0x44) is the nine prefix bytes followed by 0x70 0x44,
        /// eleven bytes in all.
        /// </summary>
        public static byte[] Engineering(params byte[] code)
        {
            return Concat(EngineeringPrefix, code);
        }

        private static byte[] Ascii(string s)
        {
            return Encoding.ASCII.GetBytes(s);
        }

        private static byte[] Concat(byte[] a, byte[] b)
        {
            byte[] all = new byte[a.Length + b.Length];
            Array.Copy(a, all, a.Length);
            Array.Copy(b, 0, all, a.Length, b.Length);
            return all;
        }

        public void SetPortsettings(IPortSettings settings)
        {
            // An open port is closed first, because the old port object is replaced here and could
            // no longer be reached to close it.
            if (IsPortOpen) ClosePort();
            portSettings = settings;
            port = PortUtility.CreatePortObjectFromPortSettins(settings);
            // Carries the printer's timeout over to the new port.
            port.ReadTimeout = readTimeout;
        }

        public void OpenPort()
        {
            // Calling this on a port that is already open does nothing.
            if (!IsPortOpen) port.OpenPort();
        }

        public void ClosePort()
        {
            if (IsPortOpen) port.ClosePort();
        }

        public void WriteData(byte[] data, int count)
        {
            // Opens the port when needed and leaves it open afterwards.
            OpenPort();
            port.WriteData(data, count);
        }

        public int ReadData(ref byte[] buffer)
        {
            return ReadData(ref buffer, 0, buffer.Length);
        }

        /// <summary>Reads until count bytes came or none came within ReadTimeout.</summary>
        public int ReadData(ref byte[] buffer, int offset, int count)
        {
            int got = 0, n;
            // Stops at the first read that returns 0. With count 4, reads of 3 then 1 give 4;
            // reads of 3 then 0 give 3, after one more wait of up to ReadTimeout.
            while (got < count && (n = ReadDataS(ref buffer, offset + got, count - got)) > 0)
            {
                got += n;
            }
            return got;
        }

        public int ReadData(ref byte[] buffer, int offset, int count, int tries)
        {
            int got = 0;
            // Tries again only while nothing has come, so a partial answer ends the loop. Against
            // a silent printer, 3 tries take about three ReadTimeout waits and return 0.
            for (int i = 0; i < tries && got == 0; i++)
            {
                got = ReadData(ref buffer, offset, count);
            }
            return got;
        }

        /// <summary>One read: what arrives within ReadTimeout, up to count bytes.</summary>
        public int ReadDataS(ref byte[] buffer, int offset, int count)
        {
            OpenPort();
            return port.ReadData(buffer, offset, count);
        }

        public byte[] UnionArray(byte[] a, byte[] b)
        {
            // A null side counts as empty, so two nulls give an empty array.
            return Concat(a ?? new byte[0], b ?? new byte[0]);
        }

        /// <summary>Opens the port for the job when it is closed and leaves it as it was found.</summary>
        private T WithPort<T>(Func<T> job)
        {
            // Remembered so that only a port opened here is closed in the finally, even when the
            // job throws.
            bool wasOpen = IsPortOpen;
            OpenPort();
            try
            {
                return job();
            }
            finally
            {
                if (!wasOpen) ClosePort();
            }
        }

        private byte[] Query(byte[] command, int count)
        {
            return WithPort(() =>
            {
                // Bytes the printer does not send stay 0, because ReadData stops at a timeout and
                // the whole array is returned.
                byte[] answer = new byte[count];
                WriteData(command, command.Length);
                ReadData(ref answer, 0, count);
                return answer;
            });
        }

        /// <summary>The protocol the printer answers to the engineering query 0x50: 0 ESC, 1 TSC, 2 STAR.</summary>
        private int QueryProtocol()
        {
            // One answer byte is read. With no answer it stays 0, which counts as ESC.
            return SupportBidi ? Query(Engineering(0x50), 1)[0] : ESC_PROTOCOL;
        }

        /// <summary>0 ESC or 1 TSC, asked of the printer.</summary>
        public int IsESCProtocol()
        {
            // Any answer other than 1, including 2, is recorded as ESC.
            iWhichProtocol = QueryProtocol() == TSC_Protocol ? TSC_Protocol : ESC_PROTOCOL;
            return iWhichProtocol;
        }

        /// <summary>0 ESC or 2 STAR, asked of the printer.</summary>
        public int IsStarProtocol()
        {
            // Any answer other than 2, including 1, is recorded as ESC.
            iWhichProtocol = QueryProtocol() == STAR_PROTOCOL ? STAR_PROTOCOL : ESC_PROTOCOL;
            return iWhichProtocol;
        }

        public void SetSTARProtocol(bool on)
        {
            byte[] cmd = { 0x1B, 0x1B, 0x80, (byte)(on ? 1 : 0) };
            WriteData(cmd, cmd.Length);
            // Recorded without reading any reply; WriteData leaves the port open.
            iWhichProtocol = on ? STAR_PROTOCOL : ESC_PROTOCOL;
        }

        /// <summary>The printer's hardware bytes (black mark sensor 0x10 and lid sensor 0x20 of the first byte, cutter, fiscal, width of the second).</summary>
        public byte[] GetPrinterHardwareInfo(Command command)
        {
            // Four bytes are read, and any the printer does not send are 0.
            return Query(commands[command], 4);
        }

        public void SetPrinterHardwareInfo(byte[] data, Command command)
        {
            // The data follows the command bytes directly, with no separator.
            byte[] cmd = UnionArray(commands[command], data);
            WithPort(() => { WriteData(cmd, cmd.Length); return 0; });
        }

        /// <summary>A string the printer answers as "_" text NUL.</summary>
        public string GetPrinterAnyInfo(Command command)
        {
            return WithPort(() =>
            {
                WriteData(commands[command], commands[command].Length);
                List<byte> text = new List<byte>();
                byte[] one = new byte[1];
                // Bytes are read one at a time until a NUL or a read that times out, so a printer
                // that never sends NUL costs one ReadTimeout wait at the end.
                while (ReadDataS(ref one, 0, 1) > 0 && one[0] != 0)
                {
                    text.Add(one[0]);
                }
                // TrimStart removes every leading underscore: "_AB12" gives "AB12" and "__X" gives
                // "X".
                return Encoding.UTF8.GetString(text.ToArray()).TrimStart('_');
            });
        }

        public void SetDeviceAnyInfo(string info, Command command)
        {
            // The text is encoded as UTF-8 and ended by a NUL, so "AB" adds 0x41 0x42 0x00.
            byte[] cmd = UnionArray(commands[command], UnionArray(Encoding.UTF8.GetBytes(info), new byte[] { 0 }));
            WithPort(() => { WriteData(cmd, cmd.Length); return 0; });
        }

        /// <summary>A TSC set line: the first prefixLength bytes of the command, the text, CR LF.</summary>
        public void SetDeviceAnyInfoTSC(string info, Command command, int prefixLength)
        {
            byte[] prefix = new byte[prefixLength];
            // For example, SetSNStringTSC is "ZZZSETSN=", nine bytes; a prefixLength of 9 sends it
            // whole, followed by the text and CR LF. A prefixLength beyond the command's length
            // makes Array.Copy throw.
            Array.Copy(commands[command], prefix, prefixLength);
            byte[] cmd = UnionArray(prefix, Encoding.UTF8.GetBytes(info + "\r\n"));
            WithPort(() => { WriteData(cmd, cmd.Length); return 0; });
        }

        public void PrintDeviceInfo(Command command)
        {
            // Sends the table entry as it is; nothing is read back.
            WithPort(() => { WriteData(commands[command], commands[command].Length); return 0; });
        }

        /// <summary>ESC d n: print and feed n lines.</summary>
        public void FeedLine(int lines)
        {
            // The line count is cut to one byte, so 300 becomes 44.
            WriteData(new byte[] { 0x1B, 0x64, (byte)lines }, 3);
        }

        /// <summary>GS V 66 0: feed to the cutter and cut.</summary>
        public void CutPaper()
        {
            WriteData(new byte[] { 0x1D, 0x56, 0x42, 0x00 }, 4);
        }

        /// <summary>ESC barcode sample: CODE128, CODE39 and EAN13, each with its text below.</summary>
        public void btnBarcodeTestCode()
        {
            // The whole sample is built into one array and sent in a single write; nothing is read
            // back, and the port stays open.
            byte[] cmd = UnionArray(new byte[] { 0x1B, 0x40, 0x1B, 0x61, 0x01, 0x1D, 0x48, 0x02, 0x1D, 0x68, 0x50, 0x1D, 0x77, 0x02 },
                Ascii("CODE128\n"));
            cmd = UnionArray(cmd, new byte[] { 0x1D, 0x6B, 0x49, 0x0A, 0x7B, 0x42 });
            cmd = UnionArray(cmd, Ascii("12345678\nCODE39\n"));
            cmd = UnionArray(cmd, new byte[] { 0x1D, 0x6B, 0x04 });
            cmd = UnionArray(cmd, Ascii("ABC123\0\nEAN13\n"));
            cmd = UnionArray(cmd, new byte[] { 0x1D, 0x6B, 0x02 });
            cmd = UnionArray(cmd, Ascii("692012345678\0\n"));
            WriteData(cmd, cmd.Length);
        }

        /// <summary>TSC label with a CODE128, a CODE39 and an EAN13 barcode.</summary>
        public void btnBarcodeTestTSCCode()
        {
            byte[] cmd = Ascii("SIZE 60 mm,40 mm\r\nGAP 2 mm,0 mm\r\nCLS\r\n" +
                "BARCODE 40,20,\"128\",60,1,0,2,2,\"12345678\"\r\n" +
                "BARCODE 40,110,\"39\",60,1,0,2,4,\"ABC123\"\r\n" +
                "BARCODE 40,200,\"EAN13\",60,1,0,2,2,\"692012345678\"\r\n" +
                "PRINT 1,1\r\n");
            // Sent in one write, each TSC line ended by CR LF; nothing is read back.
            WriteData(cmd, cmd.Length);
        }

        /// <summary>Solid black blocks across the head (GS v 0 raster), to find dead dots.</summary>
        public void btnBlockPrintCode()
        {
            // Uses 48 bytes per row when ModelName followed by a comma occurs in
            // GlobalConst.Use58mm, otherwise 72. The comma stops a name from matching the
            // beginning of a longer listed name.
            int widthBytes = GlobalConst.Use58mm.IndexOf(ModelName + ",") != -1 ? 48 : 72;
            const int rows = 120;
            // Header plus data: 8 + 48 × 120 = 5768 bytes, or 8 + 72 × 120 = 8648.
            byte[] raster = new byte[8 + widthBytes * rows];
            // widthBytes and rows go in as single bytes, each followed by 0, so both must stay
            // below 256.
            byte[] header = { 0x1D, 0x76, 0x30, 0x00, (byte)widthBytes, 0x00, (byte)rows, 0x00 };
            Array.Copy(header, raster, header.Length);
            for (int i = header.Length; i < raster.Length; i++)
            {
                // Every data bit is set, so every dot of the block is black.
                raster[i] = 0xFF;
            }
            WriteData(raster, raster.Length);
            FeedLine(3);
        }
    }
}
