// Stand-in for the gimbal controller board, on the far end of a pseudo-terminal.
// It answers the program's command frames as the form's handlers expect and
// streams monitor and calibration state records. Each command is answered 20 ms after
// its frame is in, as a board at 115200 baud does (time on the wire and its own handling):
// the form sets each wait flag after comPortSend returns, so an answer handled before
// that is dropped and its command times out.
// usage: mono device.exe PTY [battery mV] [accel x y z (thousandths)] [gyro x y z (tenths)]
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace device
{
    static class Program
    {
        static Stream output;
        static readonly object stateLock = new object();
        static byte[] setting = defaultSetting();
        // battery mV, accel x y z, gyro x y z
        static int[] monitorValues = { 12600, 0, 0, 1000, 0, 0, 0 };
        static bool monitorOn, stateOn, calibrating;
        static byte sensorAndAxis, finishStatus, progress, calibratingBit;

        static void Main(string[] args)
        {
            for (int i = 1; i < args.Length && i <= monitorValues.Length; i++)
            {
                monitorValues[i - 1] = int.Parse(args[i]);
            }
            Stream input = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(streamLoop) { IsBackground = true }.Start();

            List<byte> buffer = new List<byte>();
            byte[] chunk = new byte[256];
            int count;
            while ((count = input.Read(chunk, 0, chunk.Length)) > 0)
            {
                for (int i = 0; i < count; i++)
                {
                    buffer.Add(chunk[i]);
                }
                frameUnpack(buffer);
            }
        }

        // command frame: E1 E5, code, length, data, checksum, E9 ED
        static void frameUnpack(List<byte> buffer)
        {
            while (buffer.Count >= 7)
            {
                if (buffer[0] != 0xE1 || buffer[1] != 0xE5)
                {
                    buffer.RemoveAt(0);
                    continue;
                }
                int length = buffer[3];
                if (buffer.Count < length + 7)
                {
                    return;
                }
                byte sum = 0;
                for (int i = 2; i < length + 4; i++)
                {
                    sum += buffer[i];
                }
                if (buffer[length + 4] != sum || buffer[length + 5] != 0xE9 || buffer[length + 6] != 0xED)
                {
                    // a bad frame is dropped
                    buffer.RemoveAt(0);
                    continue;
                }
                byte[] data = buffer.GetRange(4, length).ToArray();
                byte code = buffer[2];
                buffer.RemoveRange(0, length + 7);
                Thread.Sleep(20);
                lock (stateLock)
                {
                    commandRun(code, data);
                }
            }
        }

        static void commandRun(byte code, byte[] data)
        {
            switch (code)
            {
                case 0x10:
                    ackSend(0x11, setting);
                    monitorOn = true;
                    break;
                case 0x12:
                    monitorOn = false;
                    ackSend(0x13);
                    break;
                case 0x14:
                    ackSend(0x15, setting);
                    break;
                case 0x16:
                    if (data.Length == 32)
                    {
                        setting = data;
                    }
                    ackSend(0x17);
                    break;
                case 0x18:
                    ackSend(0x19, defaultSetting());
                    break;
                case 0x70:
                    finishStatus &= 0x3F;
                    progress = 0;
                    ackSend(0x71);
                    break;
                case 0x72:
                    finishStatus &= 0x40;
                    progress = 0;
                    ackSend(0x73);
                    break;
                case 0x74:
                    ackSend(0x75);
                    calibrationStart(6, 0x40);
                    break;
                case 0x76:
                    ackSend(0x77);
                    // the lowest orientation not yet done: X, -X, Y, -Y, Z, -Z
                    for (int bit = 0; bit < 6; bit++)
                    {
                        if ((finishStatus & (1 << bit)) == 0)
                        {
                            calibrationStart(bit, (byte)(0x03 << (bit / 2 * 2)));
                            break;
                        }
                    }
                    break;
                case 0x78:
                    ackSend(0x79);
                    break;
                case 0x80:
                    ackSend(0x81);
                    break;
                case 0x82:
                    ackSend(0x83);
                    break;
                case 0x88:
                    ackSend(0x89);
                    stateOn = true;
                    break;
                case 0x8A:
                    stateOn = false;
                    ackSend(0x8B);
                    break;
            }
        }

        static void calibrationStart(int bit, byte axis)
        {
            calibrating = true;
            calibratingBit = (byte)bit;
            sensorAndAxis = axis;
            progress = 0;
        }

        // state records every 100 ms, monitor records every 200 ms, never in the same tick,
        // so that each arrives on its own
        static void streamLoop()
        {
            for (int tick = 0; ; tick++)
            {
                Thread.Sleep(50);
                lock (stateLock)
                {
                    if (tick % 2 == 0 && calibrating)
                    {
                        // 100 in about two seconds
                        progress = (byte)Math.Min(100, progress + 5);
                        if (progress == 100)
                        {
                            calibrating = false;
                            finishStatus |= (byte)(1 << calibratingBit);
                            sensorAndAxis = 0x00;
                        }
                    }
                    if (tick % 2 == 0 && stateOn)
                    {
                        ackSend(0xA0, new byte[] { sensorAndAxis, finishStatus, progress });
                    }
                    if (tick % 4 == 1 && monitorOn)
                    {
                        // monitor_t: s2Data1-3 at 6, s3Data1-3 at 12, u1Data1 at 18
                        byte[] monitor = new byte[36];
                        for (int i = 0; i < 3; i++)
                        {
                            put16(monitor, 6 + 2 * i, monitorValues[1 + i]);
                            put16(monitor, 12 + 2 * i, monitorValues[4 + i]);
                        }
                        put16(monitor, 18, monitorValues[0]);
                        ackSend(0xB0, monitor);
                    }
                }
            }
        }

        // setting_t as the board holds it at start
        static byte[] defaultSetting()
        {
            byte[] record = new byte[32];
            record[4] = 100;   // powerGain
            record[8] = 100;   // pidSpeed_kp
            record[9] = 100;   // pidSpeed_ki
            record[10] = 100;  // pidSpeed_kd
            put16(record, 12, 850);    // pidSpeed_outMax
            record[14] = 100;  // pidAngle_kp
            record[15] = 100;  // pidAngle_ki
            record[16] = 100;  // pidAngle_kd
            put16(record, 18, 60);     // pidAngle_outMax
            put16(record, 22, 14800);  // lowVoltageAlarmThreshold
            put16(record, 24, 14000);  // lowVoltageMotorOffThreshold
            put16(record, 28, 0x5678); // savedFlag 0x55AA5678
            put16(record, 30, 0x55AA);
            return record;
        }

        static void put16(byte[] record, int offset, int value)
        {
            record[offset] = (byte)value;
            record[offset + 1] = (byte)(value >> 8);
        }

        // acknowledgement or stream frame: E0 E4, code, length, data, checksum, E8 EC
        static void ackSend(byte code, byte[] data = null)
        {
            data = data ?? new byte[0];
            byte[] frame = new byte[data.Length + 7];
            frame[0] = 0xE0;
            frame[1] = 0xE4;
            frame[2] = code;
            frame[3] = (byte)data.Length;
            byte sum = (byte)(code + data.Length);
            for (int i = 0; i < data.Length; i++)
            {
                frame[4 + i] = data[i];
                sum += data[i];
            }
            frame[data.Length + 4] = sum;
            frame[data.Length + 5] = 0xE8;
            frame[data.Length + 6] = 0xEC;
            output.Write(frame, 0, frame.Length);
            output.Flush();
        }
    }
}
