/*
 * Opens and drives a printer's connection over a serial line, a parallel device or file, or a TCP
 * socket, all behind the IPort interface. PortUtility picks the class from the PortType string of
 * the settings. BasePort wraps each Write and Read so that a failure raises Error before it is
 * rethrown, and each subclass supplies its own opening, closing and raw transfer. A read that gets
 * nothing within ReadTimeout returns 0 instead of throwing, and callers take 0 as the end of an
 * answer. OpenPort must come before any write or read, because the handles are created there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;

namespace BRITETO.EntLib.Ports
{
    /// <summary>
    /// What a configured printer's port is: COM (name, baud rate), LPT (name or path) or TCPIP (address, port).
    /// </summary>
    public interface IPortSettings
    {
        string PortType { get; }
        string ComName { get; }
        int BaudRate { get; }
        string LptName { get; }
        string IPAddress { get; }
        int TcpPort { get; }
    }

    /// <summary>
    /// Mutable settings: only the fields of the chosen PortType are used, and the others are kept
    /// but ignored.
    /// </summary>
    public class PortSettings : IPortSettings
    {
        public string PortType { get; set; }
        public string ComName { get; set; }
        public int BaudRate { get; set; }
        public string LptName { get; set; }
        public string IPAddress { get; set; }
        public int TcpPort { get; set; }

        /// <summary>
        /// Gives the text the printer list shows. For example, COM with name COM3 and rate 9600
        /// gives "COM COM3 9600". Any type other than COM or LPT is written in the TCPIP form.
        /// </summary>
        public override string ToString()
        {
            switch (PortType)
            {
                case "COM": return "COM " + ComName + " " + BaudRate;
                case "LPT": return "LPT " + LptName;
                default: return "TCPIP " + IPAddress + ":" + TcpPort;
            }
        }
    }

    public class DataReceivedEventArgs : EventArgs
    {
        public DataReceivedEventArgs(byte[] bytes)
        {
            BytesReceived = bytes;
        }

        public byte[] BytesReceived { get; private set; }
    }

    public interface IPort
    {
        bool IsOpen { get; }
        /// <summary>Milliseconds a read waits for the first byte.</summary>
        int ReadTimeout { get; set; }
        /// <summary>Whether received data is handed on asynchronously; reads here are synchronous.</summary>
        bool ReceiveDataAsync { get; set; }
        event EventHandler Error;
        void OpenPort();
        void ClosePort();
        void WriteData(byte[] data, int count);
        /// <summary>Reads what arrives within ReadTimeout, up to count bytes; 0 when nothing came.</summary>
        int ReadData(byte[] buffer, int offset, int count);
    }

    public static class PortUtility
    {
        /// <summary>
        /// The type strings are matched exactly, case included. Any other value, null included,
        /// throws ArgumentException, and no port object is made.
        /// </summary>
        public static IPort CreatePortObjectFromPortSettins(IPortSettings settings)
        {
            switch (settings.PortType)
            {
                case "COM": return new ComPort(settings);
                case "LPT": return new LptPort(settings);
                case "TCPIP": return new TcpPort(settings);
                default: throw new ArgumentException("Unknown port type: " + settings.PortType);
            }
        }
    }

    public abstract class BasePort : IPort
    {
        /// <summary>
        /// Kept by reference and read again at each OpenPort.
        /// </summary>
        protected readonly IPortSettings settings;

        protected BasePort(IPortSettings settings)
        {
            this.settings = settings;
            // A new port waits 2000 ms for the first byte of a read unless the caller sets another
            // value.
            ReadTimeout = 2000;
        }

        public abstract bool IsOpen { get; }
        public int ReadTimeout { get; set; }
        public bool ReceiveDataAsync { get; set; }
        public event EventHandler Error;
        public abstract void OpenPort();
        public abstract void ClosePort();
        protected abstract void Write(byte[] data, int count);
        protected abstract int Read(byte[] buffer, int offset, int count);

        /// <summary>
        /// Error fires before the exception is rethrown with its stack intact, so handlers see the
        /// failure and the caller still gets it. A timeout that Read turns into 0 raises nothing.
        /// </summary>
        public void WriteData(byte[] data, int count)
        {
            try
            {
                Write(data, count);
            }
            catch (Exception)
            {
                if (Error != null) Error(this, EventArgs.Empty);
                throw;
            }
        }

        public int ReadData(byte[] buffer, int offset, int count)
        {
            try
            {
                return Read(buffer, offset, count);
            }
            catch (Exception)
            {
                if (Error != null) Error(this, EventArgs.Empty);
                throw;
            }
        }
    }

    public class ComPort : BasePort
    {
        private SerialPort port;
        // A pseudo terminal (e.g. socat's), which Mono's SerialPort cannot open as it sets the modem lines: used as a plain stream.
        private FileStream tty;
        /// <summary>
        /// The BeginRead still outstanding after a timeout. It is kept so the next Read waits on it
        /// instead of starting a second read into the same buffer, and so the bytes it brings are
        /// not lost.
        /// </summary>
        private IAsyncResult pending;
        private readonly byte[] ttyBuffer = new byte[4096];
        /// <summary>
        /// Bytes read from the tty but not yet handed out, because one EndRead can return more
        /// bytes than the caller's count.
        /// </summary>
        private readonly Queue<byte> ttyReceived = new Queue<byte>();

        public ComPort(IPortSettings settings) : base(settings) { }

        /// <summary>
        /// True while the tty stream is in use or the serial port reports itself open.
        /// </summary>
        public override bool IsOpen { get { return tty != null || port != null && port.IsOpen; } }

        public override void OpenPort()
        {
            port = new SerialPort(settings.ComName, settings.BaudRate);
            try
            {
                // If Open throws IOException and the name is a path starting with "/", the
                // SerialPort is dropped and the same path is opened as a read/write FileStream.
                // Any other failure, or any failure on a name such as COM3, goes to the caller.
                port.Open();
            }
            catch (IOException) when (settings.ComName.StartsWith("/"))
            {
                port = null;
                tty = new FileStream(settings.ComName, FileMode.Open, FileAccess.ReadWrite);
            }
        }

        public override void ClosePort()
        {
            if (tty == null)
            {
                port.Close();
                return;
            }
            tty.Close();
            tty = null;
            // Dropping the pending read and the queued bytes means bytes from before a close are
            // never returned after a reopen.
            pending = null;
            ttyReceived.Clear();
        }

        protected override void Write(byte[] data, int count)
        {
            if (tty == null)
            {
                port.Write(data, 0, count);
                return;
            }
            tty.Write(data, 0, count);
            // Flush pushes the bytes out of the FileStream's buffer to the device at once.
            tty.Flush();
        }

        protected override int Read(byte[] buffer, int offset, int count)
        {
            if (tty == null)
            {
                // The timeout is copied before every read, so a change to ReadTimeout takes effect
                // on the next call.
                port.ReadTimeout = ReadTimeout;
                try
                {
                    return port.Read(buffer, offset, count);
                }
                catch (TimeoutException)
                {
                    // A silent line gives 0, as IPort requires, instead of an exception that would
                    // raise Error.
                    return 0;
                }
            }
            // New bytes are fetched only when the queue is empty; otherwise queued bytes are
            // returned at once without waiting.
            if (ttyReceived.Count == 0)
            {
                pending = pending ?? tty.BeginRead(ttyBuffer, 0, ttyBuffer.Length, null, null);
                // On timeout the read stays pending and 0 is returned.
                if (!pending.AsyncWaitHandle.WaitOne(ReadTimeout))
                {
                    return 0;
                }
                // EndRead gives how many bytes came, at most 4096. A result of 0 at end of stream
                // leaves the queue empty, and the call returns 0.
                int n = tty.EndRead(pending);
                pending = null;
                for (int i = 0; i < n; i++) ttyReceived.Enqueue(ttyBuffer[i]);
            }
            int got = 0;
            // For example, if 10 bytes arrive and count is 4, 4 are copied and 6 stay queued for
            // the next calls, which return them without waiting.
            while (got < count && ttyReceived.Count > 0)
            {
                buffer[offset + got++] = ttyReceived.Dequeue();
            }
            return got;
        }
    }

    public class TcpPort : BasePort
    {
        private TcpClient client;

        public TcpPort(IPortSettings settings) : base(settings) { }

        public override bool IsOpen { get { return client != null && client.Connected; } }

        public override void OpenPort()
        {
            client = new TcpClient();
            try
            {
                // The connect task is waited on for at most 3000 ms. A timeout becomes an
                // IOException, and a refused or failed connection comes out of Wait as an
                // exception too.
                if (!client.ConnectAsync(settings.IPAddress, settings.TcpPort).Wait(3000))
                {
                    throw new IOException("Timed out connecting to " + settings.IPAddress + ":" + settings.TcpPort);
                }
            }
            catch (Exception)
            {
                // The client is closed and cleared on every failure, so IsOpen stays false and a
                // later OpenPort starts fresh.
                client.Close();
                client = null;
                throw;
            }
            // NoDelay turns off Nagle's algorithm, so short command writes are sent at once
            // instead of being held back for more data.
            client.NoDelay = true;
        }

        public override void ClosePort()
        {
            client.Close();
            client = null;
        }

        protected override void Write(byte[] data, int count)
        {
            client.GetStream().Write(data, 0, count);
        }

        protected override int Read(byte[] buffer, int offset, int count)
        {
            // Poll takes microseconds, so 2000 ms becomes 2,000,000. Poll also reports readable
            // when the peer has closed the connection; Available is then 0, so a closed connection
            // returns 0 instead of blocking in Read.
            if (!client.Client.Poll(ReadTimeout * 1000, SelectMode.SelectRead) || client.Available == 0)
            {
                return 0;
            }
            return client.GetStream().Read(buffer, offset, count);
        }
    }

    /// <summary>
    /// A parallel port: a write-only stream on the port's device or file; nothing is read back.
    /// </summary>
    public class LptPort : BasePort
    {
        private FileStream stream;

        public LptPort(IPortSettings settings) : base(settings) { }

        public override bool IsOpen { get { return stream != null; } }

        public override void OpenPort()
        {
            // Append with write access opens the device or file, creating a file when none exists,
            // and every write goes to its end.
            stream = new FileStream(settings.LptName, FileMode.Append, FileAccess.Write);
        }

        public override void ClosePort()
        {
            stream.Close();
            stream = null;
        }

        protected override void Write(byte[] data, int count)
        {
            stream.Write(data, 0, count);
            stream.Flush();
        }

        protected override int Read(byte[] buffer, int offset, int count)
        {
            // Always 0, so the reading loops in callers end on their first call.
            return 0;
        }
    }
}
