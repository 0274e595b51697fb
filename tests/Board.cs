using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace gimbal.Tests
{
    // The test plays the board: a socat pty pair, the program's end linked at /dev/ttyUSB*,
    // which the COM list shows, and the board's end opened here.
    public sealed class Board : IDisposable
    {
        static int count = 90;
        public readonly string portName;
        readonly string boardName;
        readonly Process socat;
        readonly SerialPort end;

        public Board()
        {
            int number = Interlocked.Increment(ref count);
            portName = "/dev/ttyUSB" + number;
            boardName = "/tmp/gimbal-test-board" + number;
            linksDelete();
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + portName + " pty,raw,echo=0,link=" + boardName);
            Assert.True(waitFor(() => File.Exists(portName) && File.Exists(boardName)));
            end = new SerialPort(boardName, 115200);
            end.Open();
        }

        // pumps the UI thread until done or a few seconds pass
        public static bool waitFor(Func<bool> done, int milliseconds = 3000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        // the next command frame the program sent
        public byte[] received(int length)
        {
            Assert.True(waitFor(() => end.BytesToRead >= length));
            byte[] frame = new byte[length];
            end.Read(frame, 0, length);
            return frame;
        }

        public void expect(byte code)
        {
            Assert.Equal(new byte[] { 0xE1, 0xE5, code, 0, code, 0xE9, 0xED }, received(7));
        }

        public static byte[] frame(byte code, params byte[] data)
        {
            byte sum = (byte)(code + data.Length + data.Sum(b => b));
            return new byte[] { 0xE0, 0xE4, code, (byte)data.Length }.Concat(data).Concat(new byte[] { sum, 0xE8, 0xEC }).ToArray();
        }

        public void send(byte code, params byte[] data)
        {
            sendTogether(frame(code, data));
        }

        // the frames in one write
        public void sendTogether(params byte[][] frames)
        {
            byte[] bytes = frames.SelectMany(part => part).ToArray();
            end.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            end.Close();
            socat.Kill();
            socat.WaitForExit();
            linksDelete();
        }

        // socat leaves its links when killed
        void linksDelete()
        {
            File.Delete(portName);
            File.Delete(boardName);
        }
    }
}
