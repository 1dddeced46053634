/*
 * Writes to the pole display by opening the serial port for each call and closing it right after,
 * so no port stays held between calls. Each line is cut or padded to exactly 20 characters, so a
 * write replaces everything shown. Failures are logged and returned as false instead of thrown.
 */
using PeripheralService.IService;
using System;
using System.IO.Ports;
using System.Text;

namespace PeripheralService.Service
{
    /// <summary>
    /// A two-line, 20-column pole display on a serial port (9600 8N1). Form feed (0x0C) clears it
    /// and moves the cursor home; the second line follows after CR LF.
    /// </summary>
    public class LineDisplayService : ILineDisplayService
    {
        private const int Columns = 20;
        private const string ClearCommand = "\x0C";

        public bool Write(string port, string line1, string line2)
        {
            return Send(port, ClearCommand + Fit(line1) + "\r\n" + Fit(line2));
        }

        public bool Clear(string port)
        {
            return Send(port, ClearCommand);
        }

        private static string Fit(string line)
        {
            line = line ?? "";
            // For example, "Total" gets 15 trailing spaces, a 25-character line loses its last 5,
            // and null prints as 20 spaces.
            return line.Length > Columns ? line.Substring(0, Columns) : line.PadRight(Columns);
        }

        private bool Send(string port, string text)
        {
            // Startup registers one instance for the process, so this lock makes concurrent
            // requests use the ports one at a time.
            lock (this)
            {
                try
                {
                    using (var serial = new SerialPort(port, 9600, Parity.None, 8, StopBits.One))
                    {
                        serial.Encoding = Encoding.ASCII;
                        serial.WriteTimeout = 2000;
                        serial.Open();
                        serial.Write(text);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    MainForm.Log.Error($"Pole display {port} failed", ex);
                    return false;
                }
            }
        }
    }
}
