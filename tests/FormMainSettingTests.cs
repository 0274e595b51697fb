/*
 * Drives the main window as a user would, while the test plays the controller board over a pty
 * pair. Each test clicks or sets controls, checks the command frame the form sends, and answers
 * with an acknowledgement or stream frame whose code is one above the command, as 0x14 is answered
 * by 0x15. It then pumps the UI thread until the form shows the result. The constructor and
 * connect give every test the same start: an open port and, where needed, a connected device
 * filled from a setting_t record. The assembly attribute runs the tests one at a time.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace gimbal.Tests
{
    // Each test shows the main window, opens its port on a pty through the COM list and plays
    // the board at the other end.
    public sealed class FormMainSettingTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own pty pair, under a
        /// fresh /dev/ttyUSB number, and its own form.
        /// </summary>
        readonly Board board = new Board();
        readonly FormMainSetting form = new FormMainSetting();

        /// <summary>
        /// The thresholds are in millivolts; the form shows 15000 as 15.
        /// </summary>
        static readonly setting_t defaults = new setting_t
        {
            powerGain = 100, pidSpeed_kp = 100, pidSpeed_ki = 100, pidSpeed_kd = 100, pidSpeed_outMax = 850,
            pidAngle_kp = 100, pidAngle_ki = 100, pidAngle_kd = 100, pidAngle_outMax = 60,
            lowVoltageAlarmThreshold = 14800, lowVoltageMotorOffThreshold = 14000, savedFlag = dataStreamClass.savedFlag,
        };

        public FormMainSettingTests()
        {
            form.Show();
            // On Mono this starts the thread that polls the port and raises DataReceived; on other
            // runtimes it returns at once.
            Program.comPortDataReceivedRaise(form.comPort);
            ComboBox list = control<ComboBox>("comboBoxSelectCom");
            // Control.OnClick is protected, so reflection raises the click a user would make.
            // After it the test expects the list to hold the pty's link, and choosing that item to
            // open the port, as comListShowsThePtyAndOpensIt checks.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
            list.SelectedItem = board.portName;
        }

        public void Dispose()
        {
            // Order: first the form's port, then the form, then the board, which closes its end,
            // kills socat and deletes both links.
            form.comPort.Close();
            form.Dispose();
            board.Dispose();
        }

        T control<T>(string name, Form owner = null) where T : Control
        {
            // Find searches nested controls too; Single fails the test if the name is missing or
            // found twice.
            return (T)(owner ?? form).Controls.Find(name, true).Single();
        }

        string log()
        {
            return control<RichTextBox>("richTextBoxMessage").Text;
        }

        void click(string name, Form owner = null)
        {
            control<Button>(name, owner).PerformClick();
        }

        void connect(setting_t record)
        {
            // The connect command carries no data, so its frame is E1 E5 10 00 10 E9 ED. The 0x11
            // answer carries the 32-byte record the form then shows.
            click("buttonConnect");
            board.expect(0x10);
            board.send(0x11, dataStreamClass.StructToBytes(record));
            // waitFor pumps the UI thread, so the form can handle the answer and relabel the
            // button.
            Assert.True(Board.waitFor(() => control<Button>("buttonConnect").Text == "DISCONNECT"));
            // the controls are filled by a posted update
            Application.DoEvents();
        }

        [Fact]
        public void comListShowsThePtyAndOpensIt()
        {
            Assert.Contains(board.portName, control<ComboBox>("comboBoxSelectCom").Items.Cast<string>());
            Assert.True(form.comPort.IsOpen);
            Assert.True(control<Button>("buttonConnect").Enabled);
        }

        [Fact]
        public void connectFillsTheControlsAndDisconnectEnds()
        {
            setting_t record = defaults;
            record.powerGain = 77;
            record.reverse = 1;
            record.angleTrim = 25;
            record.lowVoltageAlarmThreshold = 15000;
            connect(record);
            Assert.True(Board.waitFor(() => control<NumericUpDown>("numericUpDownPower").Value == 77));
            Assert.True(control<CheckBox>("checkBoxReverse").Checked);
            // angleTrim is held in tenths: 25 shows as 2.5.
            Assert.Equal(2.5m, control<NumericUpDown>("numericUpDownAngleTrim").Value);
            // 15000 mV shows as 15.
            Assert.Equal(15m, control<NumericUpDown>("numericUpDownLowVoltageAlarmThreshold").Value);
            Assert.StartsWith("Device connected", log());

            click("buttonConnect");
            board.expect(0x12);
            board.send(0x13);
            Assert.True(Board.waitFor(() => control<Button>("buttonConnect").Text == "CONNECT"));
            Assert.StartsWith("Device disconnected", log());
        }

        [Fact]
        public void framesInOneReadAreAllDispatched()
        {
            connect(defaults);
            click("buttonConnect");
            board.expect(0x12);
            // The monitor frame and the disconnect answer come in one write. One unpack call takes
            // one frame, so the 0x13 only ends the disconnect if the form keeps unpacking after
            // the first frame.
            board.sendTogether(Board.frame(0xB0, dataStreamClass.StructToBytes(new monitor_t())), Board.frame(0x13));
            Assert.True(Board.waitFor(() => control<Button>("buttonConnect").Text == "CONNECT"));
            Assert.StartsWith("Device disconnected", log());
        }

        [Fact]
        public void readBringsTheBoardsRecord()
        {
            connect(defaults);
            setting_t record = defaults;
            record.pidSpeed_ki = 12;
            record.angleTrim = -35;
            // above the control's maximum of 180
            record.pidAngle_outMax = 200;
            click("buttonRead");
            // Read stays disabled from the click until an answer or a timeout.
            Assert.False(control<Button>("buttonRead").Enabled);
            board.expect(0x14);
            board.send(0x15, dataStreamClass.StructToBytes(record));
            Assert.True(Board.waitFor(() => control<NumericUpDown>("numericUpDownBasicGainsI").Value == 12));
            Assert.Equal(-3.5m, control<NumericUpDown>("numericUpDownAngleTrim").Value);
            // 200 is clamped to the control's maximum rather than rejected.
            Assert.Equal(180m, control<NumericUpDown>("numericUpDownMaxRecoverySpeed").Value);
            Assert.True(control<Button>("buttonRead").Enabled);
        }

        [Fact]
        public void writeSendsTheRecordOfTheControls()
        {
            connect(defaults);
            control<NumericUpDown>("numericUpDownPower").Value = 77;
            control<CheckBox>("checkBoxLowVoltageMotorOffEnable").Checked = true;
            control<NumericUpDown>("numericUpDownBasicGainsP").Value = 11;
            control<NumericUpDown>("numericUpDownAdvancedGainsI").Value = 22;
            control<NumericUpDown>("numericUpDownMaxRecoverySpeed").Value = 90;
            control<NumericUpDown>("numericUpDownAngleTrim").Value = 2.5m;
            control<NumericUpDown>("numericUpDownMotorOffThreshold").Value = 14.2m;
            click("buttonWrite");
            // 7 framing bytes around the 32-byte record.
            byte[] frame = board.received(39);
            Assert.Equal(new byte[] { 0xE1, 0xE5, 0x16, 32 }, frame.Take(4));
            // Traced from the controls: 77 at 4, the motor-off enable 1 at 6, 11 at 8, 850 as 52
            // 03 at 12, 22 at 15, and 90 at 18. Angle trim 2.5 is stored as 25 at 20. 14.80 V
            // becomes 14800 (D0 39) at 22, 14.2 V becomes 14200 (78 37) at 24, and the saved flag
            // sits at 28.
            byte[] expected =
            {
                0, 0, 0, 0, 77, 0, 1, 0, 11, 100, 100, 0, 0x52, 0x03, 100, 22,
                100, 0, 90, 0, 25, 0, 0xD0, 0x39, 0x78, 0x37, 0, 0, 0x78, 0x56, 0xAA, 0x55,
            };
            // padding bytes 11, 17, 26 and 27 are not part of the record
            foreach (int pad in new[] { 11, 17, 26, 27 })
            {
                // Overwriting the padding with zero lets the comparison ignore whatever it holds.
                frame[4 + pad] = 0;
            }
            Assert.Equal(expected, frame.Skip(4).Take(32));
            Assert.Equal(new byte[] { 0xE9, 0xED }, frame.Skip(37));
            board.send(0x17);
            // Write is re-enabled only once the 0x17 answer is handled.
            Assert.True(Board.waitFor(() => control<Button>("buttonWrite").Enabled));
            Assert.StartsWith("Setting saved", log());
        }

        [Fact]
        public void defaultSettingBringsTheBoardsDefaults()
        {
            setting_t record = defaults;
            record.powerGain = 50;
            connect(record);
            click("buttonDefaultSetting");
            board.expect(0x18);
            board.send(0x19, dataStreamClass.StructToBytes(defaults));
            Assert.True(Board.waitFor(() => control<NumericUpDown>("numericUpDownPower").Value == 100));
            Assert.StartsWith("Setting reset", log());
        }

        [Fact]
        public void motorOffThenOn()
        {
            connect(defaults);
            click("buttonMotorOnOff");
            board.expect(0x80);
            board.send(0x81);
            Assert.True(Board.waitFor(() => control<Button>("buttonMotorOnOff").Text == "MOTOR ON"));
            click("buttonMotorOnOff");
            board.expect(0x82);
            board.send(0x83);
            Assert.True(Board.waitFor(() => control<Button>("buttonMotorOnOff").Text == "MOTOR OFF"));
        }

        void monitorSend(ushort battery)
        {
            // Accel values are thousandths and gyro values tenths, so 100 shows as 0.10 and 15 as
            // 1.5.
            monitor_t monitor = new monitor_t { u1Data1 = battery, s2Data1 = 100, s2Data2 = -200, s2Data3 = 980, s3Data1 = 15, s3Data2 = -25, s3Data3 = 3 };
            board.send(0xB0, dataStreamClass.StructToBytes(monitor));
            string volts = (battery / 1000m).ToString("F2");
            // Waiting on the text, in the form's two-place format (13900 as 13.90), makes sure
            // this record is on screen before its colour is checked.
            Assert.True(Board.waitFor(() => control<Label>("labelBatteryVoltage").Text == volts));
        }

        [Fact]
        public void monitorShowsVoltsAgainstTheThresholds()
        {
            // the thresholds of the designer: 14.00 motor off, 14.80 alarm
            connect(defaults);
            // 13.90 is below 14.00, so red; 14.50 lies between the thresholds, so orange; 15.00 is
            // above 14.80, so green.
            monitorSend(13900);
            Assert.Equal(Color.Red, control<Label>("labelBatteryVoltage").ForeColor);
            Assert.Equal(new[] { "0.10", "-0.20", "0.98", "1.5", "-2.5", "0.3" },
                new[] { "labelAccel1", "labelAccel2", "labelAccel3", "labelGyro1", "labelGyro2", "labelGyro3" }.Select(name => control<Label>(name).Text));
            monitorSend(14500);
            Assert.Equal(Color.Orange, control<Label>("labelBatteryVoltage").ForeColor);
            monitorSend(15000);
            Assert.Equal(Color.Green, control<Label>("labelBatteryVoltage").ForeColor);
        }

        [Fact]
        public void imuCalibrationWindow()
        {
            connect(defaults);
            click("buttonImuCalibration");
            board.expect(0x88);
            // The window opens when the 0x88 command is sent, before any answer.
            Form calibration = Application.OpenForms.Cast<Form>().OfType<FormImuCalibration>().Single();
            Assert.True(calibration.Visible);
            board.send(0x89);
            Assert.True(Board.waitFor(() => form.calImuStateSendEnabled));

            // calibrating Y; X, -X and the gyro done
            board.send(0xA0, 0x0C, 0x43, 40);
            // The record holds axis 0x0C, finish status 0x43 and progress 40. 0x43 sets bits 0, 1
            // and 6, which tick X, NX and the gyro box. 0x0C marks the Y pair, which is enabled
            // and highlighted.
            ProgressBar progress = control<ProgressBar>("progressBarCalProgress", calibration);
            Assert.True(Board.waitFor(() => progress.Value == 40));
            string[] axes = { "X", "NX", "Y", "NY", "Z", "NZ" };
            Assert.Equal(new[] { true, true, false, false, false, false, true },
                axes.Select(axis => control<CheckBox>("checkBoxAccelFinish" + axis, calibration).Checked)
                .Concat(new[] { control<CheckBox>("checkBoxGyroFinish", calibration).Checked }));
            Assert.Equal(new[] { false, false, true, true, false, false },
                axes.Select(axis => control<CheckBox>("checkBoxAccelFinish" + axis, calibration).Enabled));
            Assert.Equal(Color.LightSkyBlue, control<CheckBox>("checkBoxAccelFinishY", calibration).BackColor);

            // Each button, its command code and, one above it, the answer that re-enables it.
            foreach (var command in new[] { Tuple.Create("buttonResetGyroCal", 0x70), Tuple.Create("buttonResetAccelCal", 0x72),
                Tuple.Create("buttonCalGyro", 0x74), Tuple.Create("buttonCalAccel", 0x76), Tuple.Create("buttonWriteCalValue", 0x78) })
            {
                Button button = control<Button>(command.Item1, calibration);
                button.PerformClick();
                board.expect((byte)command.Item2);
                Assert.False(button.Enabled);
                board.send((byte)(command.Item2 + 1));
                // The button name shows which command failed.
                Assert.True(Board.waitFor(() => button.Enabled), command.Item1);
            }

            calibration.Close();
            // Closing the window asks the board to stop its state records, and only hides the
            // window.
            board.expect(0x8A);
            Assert.False(calibration.Visible);
            board.send(0x8B);
            Assert.True(Board.waitFor(() => log().StartsWith("Imu calibration state send disabled")));
            Assert.False(form.calImuStateSendEnabled);
            // A state record after 0x8B no longer reaches the window: progress stays 40 instead of
            // 90.
            board.send(0xA0, 0x00, 0x7F, 90);
            // Pumps for half a second with nothing to wait on, giving the form time to handle the
            // record.
            Board.waitFor(() => false, 500);
            Assert.Equal(40, progress.Value);
        }

        [Fact]
        public void commandWithNoAnswerFails()
        {
            connect(defaults);
            click("buttonRead");
            board.expect(0x14);
            // Passes only if the form's own timeout ends within waitFor's three seconds.
            Assert.True(Board.waitFor(() => control<Button>("buttonRead").Enabled));
            Assert.StartsWith("Read failed, Please retry!", log());
            Assert.False(form.deviceReadSettingWait);
        }

        [Fact]
        public void unknownAcknowledgementIsInvalid()
        {
            // Sent without connecting, with a code the form does not know.
            board.send(0x42);
            Assert.True(Board.waitFor(() => log().StartsWith("Invalid reception data!")));
        }
    }
}
