/*
 * Start shows a MainForm, reflection extensions read its fields and run its handlers by name,
 * Frame builds board frames byte by byte, and PumpUntil keeps the message loop running while a
 * test waits. PtyPair links a serial port name to a file that the test writes and reads, so
 * sending Frame output through Send and waiting with PumpUntil feeds the form as a board would.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using T_Watch;
using Xunit;

namespace TWatch.Tests
{
    /// <summary>
    /// Test helpers: MainForm's members by name, frames built as the board sends them, and a socat
    /// pty pair whose near end is listed by SerialPort.GetPortNames (ptyshim.so is preloaded by
    /// TWatch.runsettings).
    /// </summary>
    static class Board
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static MainForm Start()
        {
            MainForm f = new MainForm();
            f.StartPosition = FormStartPosition.Manual;
            f.Location = new System.Drawing.Point(0, 0);
            f.Show();
            Application.DoEvents();
            return f;
        }

        public static T Get<T>(this MainForm f, string name) => (T)typeof(MainForm).GetField(name, All).GetValue(f);

        public static object Call(this MainForm f, string name, params object[] args) => typeof(MainForm).GetMethod(name, All).Invoke(f, args);

        /// <summary>
        /// Handlers get a null sender and EventArgs.Empty.
        /// </summary>
        public static void Press(this MainForm f, string handler) => f.Call(handler, null, EventArgs.Empty);

        public static string TextOf(this MainForm f, string control) => f.Get<Control>(control).Text;

        /// <summary>One frame; each channel is {tk, raw, env, thr}.</summary>
        public static byte[] Frame(params int[][] channels)
        {
            List<byte> rec = new List<byte>();
            int mask = 0;
            // Records are written in ascending channel number, whatever order the caller gives,
            // and each channel sets bit tk of a 24-bit mask.
            foreach (int[] c in channels.OrderBy(c => c[0]))
            {
                // Each channel takes five bytes: raw and env big-endian, then the low byte of thr,
                // so {0, 850, 1000, 100} gives 03 52 03 E8 64.
                rec.AddRange(new[] { (byte)(c[1] >> 8), (byte)c[1], (byte)(c[2] >> 8), (byte)c[2], (byte)c[3] });
                mask |= 1 << c[0];
            }
            // The checksum covers the record bytes only and is followed by its complement: for
            // that record 420 wraps to 164, then 255 - 164 = 91.
            byte cs = (byte)rec.Sum(b => b);
            return new byte[] { 0xAA, 0x55, (byte)channels.Length, (byte)(mask >> 16), (byte)(mask >> 8), (byte)mask, cs, (byte)(0xFF - cs) }.Concat(rec).ToArray();
        }

        public static void PumpUntil(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // Polls every 10 ms for up to 5 s. The final Assert calls done once more, so a
            // condition met on the last pass still passes.
            while (!done() && sw.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out");
        }
    }

    sealed class PtyPair : IDisposable
    {
        /// <summary>
        /// Each process gets its own name from /dev/ttyUSB40 to /dev/ttyUSB89, so process 1234 uses
        /// /dev/ttyUSB74.
        /// </summary>
        public readonly string Near = "/dev/ttyUSB" + (40 + Process.GetCurrentProcess().Id % 50);
        readonly string far = Path.Combine(Path.GetTempPath(), "twatch-far-" + Guid.NewGuid().ToString("N"));
        readonly Process socat;
        readonly FileStream stream;

        public PtyPair()
        {
            this.socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + this.Near + " pty,raw,echo=0,link=" + this.far) { UseShellExecute = false });
            // Waits up to 100 × 50 ms for socat to create both links before opening the far end.
            for (int i = 0; i < 100 && !(File.Exists(this.Near) && File.Exists(this.far)); i++)
            {
                Thread.Sleep(50);
            }
            this.stream = new FileStream(this.far, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        public void Send(byte[] bytes)
        {
            this.stream.Write(bytes, 0, bytes.Length);
            this.stream.Flush();
        }

        public int ReadByte()
        {
            // The blocking read runs on a task, so a form that sends nothing fails after 5 s
            // instead of hanging the test.
            Task<int> read = Task.Run(() => this.stream.ReadByte());
            Assert.True(read.Wait(5000), "nothing received");
            return read.Result;
        }

        public void Dispose()
        {
            this.socat.Kill();
            this.socat.WaitForExit();
            this.stream.Dispose();
            File.Delete(this.Near);
            File.Delete(this.far);
        }
    }
}
