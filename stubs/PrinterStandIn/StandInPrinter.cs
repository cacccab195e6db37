// Stand-in for the printer device (not part of the product): a TCP "printer" on 127.0.0.1 that logs what it receives,
// answers BasePrinter's queries from its own state and keeps what each set command writes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PrinterStandIn
{
    public class StandInPrinter
    {
        private static readonly string[] Protocols = { "ESC", "TSC", "STAR" };
        private static readonly byte[] EngineeringPrefix = { 0x12, 0xB9, 0xA4, 0xB3, 0xCC, 0xC3, 0xFC, 0xC1, 0xEE };

        /// <summary>One command: its first bytes, and what it does with the bytes after them. The function returns how many
        /// of those bytes belong to the command, or -1 while the command is not complete yet.</summary>
        private readonly List<KeyValuePair<byte[], Func<byte[], int>>> handlers = new List<KeyValuePair<byte[], Func<byte[], int>>>();
        private readonly List<byte> received = new List<byte>();
        private readonly object logLock = new object();
        private readonly string logPath;
        private int port;
        private TcpListener listener;
        private TcpClient client;
        private Stream stream;

        public Dictionary<string, string> Info = new Dictionary<string, string>
        {
            { "ID", "BT80-000123" }, { "SN", "SN2024060001" }, { "NAME", "POS-80" }, { "FACTORY", "BRITETO" }, { "MAC", "001B10A2C3D4" }
        };
        /// <summary>byte0: 0x10 black mark sensor, 0x20 lid sensor; byte1: 0x01 cutter, 0x02 fiscal, 0x04 80 mm.</summary>
        public byte[] Hardware = { 0x30, 0x05, 0x00, 0x00 };
        public bool DrawerOpen, CoverOpen, PaperOut, PaperNearEnd, CodePageLocked;
        public bool UDiskWritable = true;
        /// <summary>The drawer does not open on ESC p (FormPrinterTest: cashDrawerIsNotOpened).</summary>
        public bool DrawerStuck;
        /// <summary>useBlackMark, sensorPos (0 left, 1 center), autoLocate, autoCut, print start sign, lo, hi, cut start sign, lo, hi.</summary>
        public byte CodePage = 0;
        /// <summary>NV graphics (FormManageImages) by key code: width and height in dots, raster data.</summary>
        public Dictionary<string, (int Width, int Height, byte[] Data)> NvImages = new Dictionary<string, (int Width, int Height, byte[] Data)>();
        /// <summary>F-mode bitmaps (FormDownloadImages), FS p numbers from 1: width and height in dots, column data.</summary>
        public List<(int Width, int Height, byte[] Data)> FlashImages = new List<(int Width, int Height, byte[] Data)>();
        public byte[] BlackMark = { 1, 0, 0, 1, 0, 0, 0, 0, 0, 0 };
        /// <summary>FormSetting: density, speed, cutter, buzzer, baud rate (indexes); a buzzer where Hardware byte1 has 0x08.
        /// FormDIPSettingPPTII_A: its DIP byte (0x01 cutter, 0x02 buzzer, bits 2-3 density, bits 4-5 baud rate).</summary>
        public byte[] Parameters = { 3, 2, 1, 1, 4 };
        public byte PptiiDip = 0x35;
        /// <summary>FormSetingAD: paper sensor AD, its threshold, black mark sensor AD, its threshold.</summary>
        public byte[] AD = { 0xB4, 0x60, 0x9C, 0x50 };
        /// <summary>frmSavingPrintSetting: reduce line spacing, blank feed, barcode height (0 off, 1 on).</summary>
        public byte[] Saving = { 0, 0, 0 };
        /// <summary>Label style (0 receipt, 1 gap, 2 black mark), paper width (0 58 mm, 1 80 mm), USB mode (0 printer class, 1 virtual COM).</summary>
        public byte LabelStyle = 0, PaperWidth = 1, UsbMode = 0;
        /// <summary>FormSetingDIP: the DIP byte; DipHardware answers that the switches are hardware; DipRefuse refuses writes.</summary>
        public byte Dip = 0x05;
        public bool DipHardware, DipRefuse;
        /// <summary>Last file downloaded by FormDownloadFonts: keys FONT, RFID, WEBPAGE, or the TSC DOWNLOAD file name.</summary>
        public Dictionary<string, byte[]> Downloaded = new Dictionary<string, byte[]>();
        /// <summary>FormSettingEthernet: the board type answered to 12 43 42 (0x10/0x11 board, 0x12/0x13 server board, else none) and
        /// its settings: IP 4, mask 4, gateway 4, MAC 6, DHCP 1, server port 2 (low first).</summary>
        public byte EthernetBoard = 0x10;
        public byte[] Ethernet = { 192, 168, 1, 100, 255, 255, 255, 0, 192, 168, 1, 1, 0x00, 0x1B, 0x10, 0xA2, 0xC3, 0xD5, 0, 0x8C, 0x23 };
        /// <summary>FormCLSLearnFlag: 1 paper learned, 0 not. FormMaintenanceCounter: GS g counters by number.</summary>
        public byte LearnFlag = 1;
        public Dictionary<int, long> Counters = new Dictionary<int, long> { { 20, 0 }, { 21, 0 }, { 50, 0 } };
        /// <summary>Last written by FormSetManufactureID, FormSetManufactureDate (yyyyMMdd), FormSetSecretKey (8 bytes).</summary>
        public string ManufactureID = "", ManufactureDate = "";
        public byte[] SecretKey = new byte[8];

        public StandInPrinter(int port, string protocol, string logPath = null)
        {
            this.port = port;
            Protocol = protocol;
            this.logPath = logPath;
            AddHandlers();
        }

        public string Protocol { get; set; }

        public int Port { get { return port; } }

        public byte[] Received
        {
            get { lock (received) return received.ToArray(); }
        }

        public void ClearReceived()
        {
            lock (received) received.Clear();
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Serve) { IsBackground = true, Name = "PrinterStandIn" }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            TcpClient c = client;
            if (c != null) c.Close();
        }

        private void AddHandlers()
        {
            // Protocol: P 50 -> 0 ESC, 1 TSC, 2 STAR; ESC ESC 80 n switches to STAR (1) or ESC (0).
            On(P(0x50), 0, d => Answer((byte)Array.IndexOf(Protocols, Protocol)));
            On(B(0x1B, 0x1B, 0x80), 1, d => Protocol = d[0] == 1 ? "STAR" : "ESC");
            // Hardware bytes: HardwareInfo P 48, GetPrinterHardwareAble P 68; SetPrinterHardwareAble P 57 + 8 bytes (4..7 kept).
            On(P(0x48), 0, d => Answer(Hardware));
            On(P(0x68), 0, d => Answer(Hardware));
            On(P(0x57), 8, d => Hardware = d.Skip(4).ToArray());
            // Printer info, ESC form: answers "_" text NUL; set = P code + text + NUL; print ID / SN.
            On(B(0x1D, 0x49, 0x44), 0, d => AnswerInfo("ID"));
            On(B(0x1D, 0x49, 0x43), 0, d => AnswerInfo("NAME"));
            On(B(0x1D, 0x49, 0x42), 0, d => AnswerInfo("FACTORY"));
            On(P(0x53), 0, d => AnswerInfo("SN"));
            On(P(0x4D), 0, d => AnswerInfo("MAC"));
            OnText(P(0x64), "\0", t => Info["ID"] = t);
            OnText(P(0x73), "\0", t => Info["SN"] = t);
            OnText(P(0x63), "\0", t => Info["NAME"] = t);
            OnText(P(0x62), "\0", t => Info["FACTORY"] = t);
            OnText(P(0x6D), "\0", t => Info["MAC"] = t);
            On(P(0x70, 0x44), 0, d => Log("prints ID: " + Info["ID"]));
            On(P(0x70, 0x53), 0, d => Log("prints SN: " + Info["SN"]));
            // Printer info, TSC form (same stored values).
            On(A("ZZZGETID\r\n"), 0, d => AnswerInfo("ID"));
            On(A("ZZZGETSN\r\n"), 0, d => AnswerInfo("SN"));
            On(A("ZZZGETPRTNAME\r\n"), 0, d => AnswerInfo("NAME"));
            On(A("ZZZGETFACTORY\r\n"), 0, d => AnswerInfo("FACTORY"));
            OnText(A("ZZZSETID="), "\r\n", t => Info["ID"] = t);
            OnText(A("ZZZSETSN="), "\r\n", t => Info["SN"] = t);
            OnText(A("ZZZSETPRTNAME="), "\r\n", t => Info["NAME"] = t);
            OnText(A("ZZZSETFACTORY="), "\r\n", t => Info["FACTORY"] = t);
            On(A("ZZZPRINTID\r\n"), 0, d => Log("prints ID: " + Info["ID"]));
            On(A("ZZZPRINTSN\r\n"), 0, d => Log("prints SN: " + Info["SN"]));
            // Status. ESC DLE EOT n: one byte, fixed bits 0x12; n=1 offline 0x08; n=2 cover open 0x04, paper out 0x20;
            // n=3 no errors; n=4 paper near end 0x0C, paper out 0x60.
            On(B(0x10, 0x04), 1, d => Answer((byte)(0x12 | EscStatus(d[0]))));
            // TSC ESC ! ?: one byte, 0x01 head (cover) open, 0x04 paper out, 0 ready.
            On(B(0x1B, 0x21, 0x3F), 0, d => Answer((byte)((CoverOpen ? 0x01 : 0) | (PaperOut ? 0x04 : 0))));
            // STAR ESC ACK SOH: this stand-in's own 4 bytes (ASB-like): [0] 0x04 = length, [1] 0x20 cover open | 0x08 offline,
            // [2] 0 (no errors), [3] 0x08 paper out | 0x04 paper near end.
            On(B(0x1B, 0x06, 0x01), 0, d => Answer(0x04, (byte)((CoverOpen ? 0x20 : 0) | (CoverOpen || PaperOut ? 0x08 : 0)), 0,
                (byte)((PaperOut ? 0x08 : 0) | (PaperNearEnd ? 0x04 : 0))));
            // Cash drawer: GS r 2 -> 0x01 closed, 0x00 open; ESC p m t1 t2 opens it.
            On(B(0x1D, 0x72, 0x02), 0, d => Answer((byte)(DrawerOpen ? 0x00 : 0x01)));
            On(B(0x1B, 0x70), 3, d => DrawerOpen |= !DrawerStuck);
            // Advanced settings (FormSetingAD, frmSavingPrintSetting, FormLabelStyleSetting, FormSetPaperWidth, FormUSBSetting,
            // FormSetingDIP): P E5 + upper-case letter reads, P E5 + lower-case letter + bytes writes.
            On(P(0xE5, 0x41), 0, d => Answer(AD));
            On(P(0xE5, 0x61), 2, d => { AD[1] = d[0]; AD[3] = d[1]; });
            On(P(0xE5, 0x53), 0, d => Answer(Saving));
            On(P(0xE5, 0x73), 3, d => Saving = d);
            On(P(0xE5, 0x4C), 0, d => Answer(LabelStyle));
            On(P(0xE5, 0x6C), 1, d => LabelStyle = d[0]);
            On(P(0xE5, 0x57), 0, d => Answer(PaperWidth));
            On(P(0xE5, 0x77), 1, d => PaperWidth = d[0]);
            On(P(0xE5, 0x55), 0, d => Answer(UsbMode));
            On(P(0xE5, 0x75), 1, d => UsbMode = d[0]);
            // DIP: answers (1 hardware / 0 software, the byte); a write is answered 0 done or 1 refused.
            On(P(0xE5, 0x44), 0, d => Answer((byte)(DipHardware ? 1 : 0), Dip));
            On(P(0xE5, 0x64), 1, d =>
            {
                if (!DipRefuse) Dip = d[0];
                Answer((byte)(DipRefuse ? 1 : 0));
            });
            // Default code page: P 54 -> 1 byte (the code page number); P 74 n sets it.
            On(P(0x54), 0, d => Answer(CodePage));
            On(P(0x74), 1, d => CodePage = d[0]);
            // FormSetting: P F3 52 -> Parameters; P F3 57 k n sets Parameters[k]; P F3 50 n switches the protocol (0 ESC, 1 TSC).
            // FormDIPSettingPPTII_A: P F3 44 -> PptiiDip; P F3 64 b sets it.
            On(P(0xF3, 0x52), 0, d => Answer(Parameters));
            On(P(0xF3, 0x57), 2, d => Parameters[d[0]] = d[1]);
            On(P(0xF3, 0x50), 1, d => Protocol = Protocols[d[0]]);
            On(P(0xF3, 0x44), 0, d => Answer(PptiiDip));
            On(P(0xF3, 0x64), 1, d => PptiiDip = d[0]);
            // FormDownloadFonts: P 66 font / P 72 RFID / P 77 web page + length (4 bytes, low first) + data;
            // TSC DOWNLOAD F,"NAME",size, + data. Consumed whole so the data is not read as commands.
            foreach (var kind in new[] { (Code: (byte)0x66, Key: "FONT"), (Code: (byte)0x72, Key: "RFID"), (Code: (byte)0x77, Key: "WEBPAGE") })
            {
                handlers.Add(new KeyValuePair<byte[], Func<byte[], int>>(P(kind.Code), rest =>
                {
                    int length = rest.Length < 4 ? int.MaxValue : 4 + BitConverter.ToInt32(rest, 0);
                    if (rest.Length < length) return -1;
                    Downloaded[kind.Key] = rest.Skip(4).Take(length - 4).ToArray();
                    return length;
                }));
            }
            handlers.Add(new KeyValuePair<byte[], Func<byte[], int>>(A("DOWNLOAD F,\""), rest =>
            {
                string head = Encoding.ASCII.GetString(rest, 0, Math.Min(rest.Length, 300));
                int quote = head.IndexOf("\","), comma = quote < 0 ? -1 : head.IndexOf(',', quote + 2);
                if (comma < 0) return -1;
                int length = comma + 1 + int.Parse(head.Substring(quote + 2, comma - quote - 2));
                if (rest.Length < length) return -1;
                Downloaded[head.Substring(0, quote)] = rest.Skip(comma + 1).Take(length - comma - 1).ToArray();
                return length;
            }));
            // FormSettingEthernet / FormServerSettingEthernet: 12 43 42 -> board type; P E6 45 -> the 21 setting bytes; P E6 65 + 21 writes.
            On(B(0x12, 0x43, 0x42), 0, d => Answer(EthernetBoard));
            On(P(0xE6, 0x45), 0, d => Answer(Ethernet));
            On(P(0xE6, 0x65), 21, d => Ethernet = d);
            // FormCLSLearnFlag: P E6 46 -> the learn flag; P E6 66 clears it.
            On(P(0xE6, 0x46), 0, d => Answer(LearnFlag));
            On(P(0xE6, 0x66), 0, d => LearnFlag = 0);
            // FormMaintenanceCounter: GS g 2 0 nL nH -> "_" decimal digits NUL; GS g 0 0 nL nH resets counter n.
            On(B(0x1D, 0x67, 0x32), 3, d => Answer(new byte[] { 0x5F }.Concat(A(Counters[d[1] + d[2] * 256] + "\0")).ToArray()));
            On(B(0x1D, 0x67, 0x30), 3, d => Counters[d[1] + d[2] * 256] = 0);
            // FormSetManufactureID / Date / SecretKey: P E6 69 + text NUL, P E6 79 + yyyyMMdd NUL, P E6 6B + 8 key bytes.
            OnText(P(0xE6, 0x69), "\0", t => ManufactureID = t);
            OnText(P(0xE6, 0x79), "\0", t => ManufactureDate = t);
            On(P(0xE6, 0x6B), 8, d => SecretKey = d);
            // STAR code page query -> "#0,000" d "\n" 00 00; d (index 6) is '1' when the code page cannot be set.
            On(B(0x1B, 0x23, 0x30, 0x3F, 0x30, 0x30, 0x30, 0x30, 0x0A, 0x00), 0, d => Answer(A("#0,000" + (CodePageLocked ? "1" : "0") + "\n\0\0")));
            // Black mark: read the 10 bytes; set use, sensor left/center, auto locate, auto cut; GS ( F a m nL nH sets the
            // print start (a=1) or cutter start (a=2); GS ( M 02 00 01 01 saves.
            On(P(0xF4, 0x01, 0x52), 0, d => Answer(BlackMark));
            On(P(0xF4, 0x01, 0x4F), 1, d => BlackMark[0] = d[0]);
            On(P(0xF4, 0x01, 0x4C), 0, d => BlackMark[1] = 0);
            On(P(0xF4, 0x01, 0x4D), 0, d => BlackMark[1] = 1);
            On(P(0xF4, 0x01, 0x46), 1, d => BlackMark[2] = d[0]);
            On(P(0xF4, 0x01, 0x43), 1, d => BlackMark[3] = d[0]);
            On(B(0x1D, 0x28, 0x46, 0x04, 0x00), 4, d => Array.Copy(d, 1, BlackMark, d[0] == 1 ? 4 : 7, 3));
            On(B(0x1D, 0x28, 0x4D, 0x02, 0x00), 2, d => Log("saves settings"));
            // TSC U disk mode: 2 bytes, 0x08 in the first when writable.
            On(A("ZZZUDISKWRITABLE\r\n"), 0, d => Answer((byte)(UDiskWritable ? 0x08 : 0), 0));
            // FormManageImages: GS ( L pL pH m fn ... and GS 8 L p1..p4 m fn ... (NV graphics).
            handlers.Add(new KeyValuePair<byte[], Func<byte[], int>>(B(0x1D, 0x28, 0x4C), rest => NvGraphics(rest, 2)));
            handlers.Add(new KeyValuePair<byte[], Func<byte[], int>>(B(0x1D, 0x38, 0x4C), rest => NvGraphics(rest, 4)));
            // FormDownloadImages: FS q n [xL xH yL yH d...]1..n replaces the F-mode bitmaps; FS p n m prints bitmap n.
            handlers.Add(new KeyValuePair<byte[], Func<byte[], int>>(B(0x1C, 0x71), DefineFlashImages));
            On(B(0x1C, 0x70), 2, d => Log("prints flash image " + d[0] + (d[0] <= FlashImages.Count ? "" : " (not defined)")));
            // GS v 0 m xL xH yL yH + raster data: consumed whole so the dots are not read as commands.
            handlers.Add(new KeyValuePair<byte[], Func<byte[], int>>(B(0x1D, 0x76, 0x30), rest =>
            {
                int length = rest.Length < 5 ? int.MaxValue : 5 + (rest[1] + rest[2] * 256) * (rest[3] + rest[4] * 256);
                return rest.Length < length ? -1 : length;
            }));
        }

        /// <summary>NV graphics after GS ( L (size 2) or GS 8 L (size 4): fn 67 defines (raster), fn 64 answers the key codes
        /// (37 70, "OK" and the pairs when there are images, NUL: all in one block), fn 69 prints, fn 66 deletes one, fn 65 all.</summary>
        private int NvGraphics(byte[] rest, int size)
        {
            if (rest.Length < size) return -1;
            int length = 0;
            for (int i = 0; i < size; i++) length += rest[i] << (8 * i);
            if (rest.Length < size + length) return -1;
            byte[] d = rest.Skip(size).Take(length).ToArray(); // m fn ...
            switch (d[1])
            {
                case 0x43:
                    NvImages[Encoding.ASCII.GetString(d, 3, 2)] = (d[6] + d[7] * 256, d[8] + d[9] * 256, d.Skip(11).ToArray());
                    Log("stores NV image " + Encoding.ASCII.GetString(d, 3, 2));
                    break;
                case 0x40:
                    Answer(B(0x37, 0x70).Concat(NvImages.Count > 0 ? A("OK" + string.Concat(NvImages.Keys)) : new byte[0]).Concat(B(0)).ToArray());
                    break;
                case 0x45:
                    string key = Encoding.ASCII.GetString(d, 2, 2);
                    Log("prints NV image " + key + (NvImages.ContainsKey(key) ? "" : " (not defined)"));
                    break;
                case 0x42:
                    NvImages.Remove(Encoding.ASCII.GetString(d, 2, 2));
                    break;
                case 0x41:
                    NvImages.Clear();
                    break;
            }
            return size + length;
        }

        private int DefineFlashImages(byte[] rest)
        {
            if (rest.Length < 1) return -1;
            List<(int Width, int Height, byte[] Data)> images = new List<(int Width, int Height, byte[] Data)>();
            int at = 1;
            for (int i = 0; i < rest[0]; i++)
            {
                if (rest.Length < at + 4) return -1;
                int x = rest[at] + rest[at + 1] * 256, y = rest[at + 2] + rest[at + 3] * 256;
                if (rest.Length < at + 4 + x * y * 8) return -1;
                images.Add((x * 8, y * 8, rest.Skip(at + 4).Take(x * y * 8).ToArray()));
                at += 4 + x * y * 8;
            }
            FlashImages = images;
            Log("stores " + images.Count + " flash images");
            return at;
        }

        private int EscStatus(byte n)
        {
            switch (n)
            {
                case 1: return CoverOpen || PaperOut ? 0x08 : 0;
                case 2: return (CoverOpen ? 0x04 : 0) | (PaperOut ? 0x20 : 0);
                case 4: return (PaperNearEnd ? 0x0C : 0) | (PaperOut ? 0x60 : 0);
                default: return 0;
            }
        }

        /// <summary>A command of prefix and a fixed number of data bytes.</summary>
        private void On(byte[] prefix, int length, Action<byte[]> act)
        {
            handlers.Add(new KeyValuePair<byte[], Func<byte[], int>>(prefix, rest =>
            {
                if (rest.Length < length) return -1;
                act(rest.Take(length).ToArray());
                return length;
            }));
        }

        /// <summary>A command of prefix, UTF-8 text and an end mark.</summary>
        private void OnText(byte[] prefix, string end, Action<string> act)
        {
            byte[] mark = A(end);
            handlers.Add(new KeyValuePair<byte[], Func<byte[], int>>(prefix, rest =>
            {
                int i = IndexOf(rest, mark, 0);
                if (i < 0) return -1;
                act(Encoding.UTF8.GetString(rest, 0, i));
                return i + mark.Length;
            }));
        }

        private static byte[] B(params byte[] bytes) { return bytes; }

        private static byte[] P(params byte[] code) { return EngineeringPrefix.Concat(code).ToArray(); }

        private static byte[] A(string s) { return Encoding.UTF8.GetBytes(s); }

        private static int IndexOf(byte[] data, byte[] part, int from)
        {
            for (int i = from; i + part.Length <= data.Length; i++)
            {
                if (StartsWith(data, i, part)) return i;
            }
            return -1;
        }

        private static bool StartsWith(byte[] data, int at, byte[] part)
        {
            for (int j = 0; j < part.Length && at + j < data.Length; j++)
            {
                if (data[at + j] != part[j]) return false;
            }
            return true;
        }

        private void AnswerInfo(string key)
        {
            Answer(new byte[] { 0x5F }.Concat(A(Info[key])).Concat(new byte[] { 0 }).ToArray());
        }

        private void Answer(params byte[] answer)
        {
            Log("answer " + Dump(answer));
            stream.Write(answer, 0, answer.Length);
        }

        private void Serve()
        {
            while (true)
            {
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // Stop() closed the listener
                }
                try
                {
                    Talk(client.GetStream());
                }
                catch (IOException)
                {
                    // the client went away, or Stop()
                }
                catch (ObjectDisposedException)
                {
                }
                client.Close();
            }
        }

        private void Talk(Stream s)
        {
            stream = s;
            byte[] buffer = new byte[0];
            byte[] chunk = new byte[4096];
            int n;
            while ((n = s.Read(chunk, 0, chunk.Length)) > 0)
            {
                byte[] got = chunk.Take(n).ToArray();
                lock (received) received.AddRange(got);
                Log("recv " + Dump(got));
                buffer = buffer.Concat(got).ToArray();
                buffer = buffer.Skip(Parse(buffer)).ToArray();
            }
        }

        /// <summary>Runs the commands in buffer; returns how many bytes were used (a command not complete yet stays).</summary>
        private int Parse(byte[] buffer)
        {
            int at = 0;
            while (at < buffer.Length)
            {
                int used = 1; // unrecognised: printable data
                foreach (KeyValuePair<byte[], Func<byte[], int>> h in handlers)
                {
                    if (!StartsWith(buffer, at, h.Key)) continue;
                    if (buffer.Length - at < h.Key.Length) return at; // only the start of this command came yet
                    int n = h.Value(buffer.Skip(at + h.Key.Length).ToArray());
                    if (n < 0) return at;
                    used = h.Key.Length + n;
                    break;
                }
                at += used;
            }
            return at;
        }

        private static string Dump(byte[] data)
        {
            return string.Join(" ", data.Select(b => b.ToString("X2"))) + "  |" +
                new string(data.Select(b => b >= 0x20 && b < 0x7F ? (char)b : '.').ToArray()) + "|";
        }

        private void Log(string line)
        {
            line = DateTime.Now.ToString("HH:mm:ss.fff ") + line;
            lock (logLock)
            {
                Console.WriteLine(line);
                if (logPath != null) File.AppendAllText(logPath, line + Environment.NewLine);
            }
        }
    }
}
