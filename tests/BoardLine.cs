using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using Xunit;

// The tests share the WMI_SERIALPORTS file and the X display, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaveDor.Tests
{
    /// <summary>
    /// A socat pty pair: the program's end is Host; on the far end runs the board stand-in, or
    /// nothing when the test plays the board itself.
    /// </summary>
    sealed class BoardLine : IDisposable
    {
        public static readonly string TestDir = Path.GetDirectoryName(new Uri(typeof(BoardLine).Assembly.CodeBase).LocalPath);
        public const string BoardPnpId = @"USB\VID_2047&PID_0013&MI_02\6&2B1F5F3&0&0002";

        public readonly string Dir = Path.Combine(Path.GetTempPath(), "boardline-" + Guid.NewGuid().ToString("N"));
        public string Host { get { return Path.Combine(Dir, "ttyHost"); } }
        public string Far { get { return Path.Combine(Dir, "ttyBoard"); } }
        public string Flash { get { return Path.Combine(Dir, "flash.bin"); } }
        Process socat;
        Process board;

        public BoardLine(bool withBoard, string cogError = null)
        {
            Directory.CreateDirectory(Dir);
            socat = Start("socat", "pty,raw,echo=0,link=" + Far + " pty,raw,echo=0,link=" + Host);
            for (int i = 0; i < 50 && !(File.Exists(Host) && File.Exists(Far)); i++)
            {
                Thread.Sleep(100);
            }
            if (withBoard)
            {
                board = Start("mono", Path.Combine(TestDir, "Board.exe") + " " + Far + " " + Flash + (cogError == null ? "" : " --cog-error " + cogError));
                // The first line comes once the flash file and the line are open.
                Assert.StartsWith("Board on", board.StandardOutput.ReadLine());
                board.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
            }
        }

        public FileStream OpenFar()
        {
            return new FileStream(Far, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
        }

        /// <summary>
        /// Lists the given ports for the WMI stand-in as the board's serial interface.
        /// </summary>
        public static string ListPorts(params string[] ports)
        {
            string file = Path.Combine(Path.GetTempPath(), "serialports-" + Guid.NewGuid().ToString("N"));
            File.WriteAllLines(file, Array.ConvertAll(ports, p => p + "\t" + BoardPnpId + "\tMSP Application UART1"));
            Environment.SetEnvironmentVariable("WMI_SERIALPORTS", file);
            return file;
        }

        /// <summary>
        /// A white picture with a black rectangle.
        /// </summary>
        public static string MakeImage()
        {
            string file = Path.Combine(Path.GetTempPath(), "rect-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmp = new Bitmap(264, 176))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Black, 20, 20, 100, 80);
                bmp.Save(file);
            }
            return file;
        }

        static Process Start(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true };
            return Process.Start(info);
        }

        public void Dispose()
        {
            foreach (Process p in new[] { board, socat })
            {
                if (p != null && !p.HasExited)
                {
                    p.Kill();
                    p.WaitForExit();
                }
            }
            Directory.Delete(Dir, true);
        }
    }
}
