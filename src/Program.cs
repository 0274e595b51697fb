using System;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace gimbal
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            FormMainSetting form = new FormMainSetting();
            comPortDataReceivedRaise(form.comPort);
            Application.Run(form);
        }

        // Mono's SerialPort never raises DataReceived: poll the port and raise it through
        // SerialPort's own OnDataReceived from a thread of ours, as .NET does from its own.
        public static void comPortDataReceivedRaise(SerialPort port)
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                return;
            }
            MethodInfo raise = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.Instance | BindingFlags.NonPublic,
                null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            Thread poll = new Thread(() =>
            {
                while (true)
                {
                    try
                    {
                        if (port.IsOpen && port.BytesToRead > 0)
                        {
                            // the form's handler does not read its event argument
                            raise.Invoke(port, new object[] { null });
                            continue;
                        }
                    }
                    catch (Exception)
                    {
                        // the port was closed between the check and the read
                    }
                    Thread.Sleep(10);
                }
            });
            poll.IsBackground = true;
            poll.Start();
        }
    }
}
