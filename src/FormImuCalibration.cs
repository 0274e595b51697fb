/*
 * Runs the IMU calibration window. Each button sends one zero-payload command to the device
 * through the owning FormMainSetting, and calibration state comes back in through
 * formImuCalibrationRefresh. The connection flag, the busy check, the command buffer and the
 * serial send all live on mainForm, so this form only builds a command, sends it and raises the
 * matching wait flag there. A button whose command was sent stays disabled until its public
 * ...Enable method is called. Closing the window only hides it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace gimbal
{
    public partial class FormImuCalibration : Form
    {
        /// <summary>
        /// Owning settings form. Every handler reads its connection state and busy check and writes
        /// its command buffer and wait flags, so it must be non-null before any button is clicked
        /// or the window is closed.
        /// </summary>
        public FormMainSetting mainForm;

        public FormImuCalibration(FormMainSetting mainForm)
        {
            InitializeComponent();
            this.mainForm = mainForm;
        }

        /// <summary>
        /// Shows one calibration state report on the controls: finishStatus_ sets the Checked
        /// marks, sensorAndAxis_ sets which accelerometer marks are enabled and highlighted, and
        /// progress_ drives the bar.
        /// </summary>
        public void formImuCalibrationRefresh(byte sensorAndAxis_, byte finishStatus_, byte progress_)
        {
            MethodInvoker formImuCalibrationInvoker = delegate
            {
                // Bit n of finishStatus_ belongs to the face whose SENSOR_AXIS value is n. For
                // example, 0x05 (bits 0 and 2) checks X and Y and clears the other four
                // accelerometer marks.
                checkBoxAccelFinishX.Checked = (finishStatus_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_POSITIVE_X)) != 0;
                checkBoxAccelFinishNX.Checked = (finishStatus_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_NEGATIVE_X)) != 0;
                checkBoxAccelFinishY.Checked = (finishStatus_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_POSITIVE_Y)) != 0;
                checkBoxAccelFinishNY.Checked = (finishStatus_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_NEGATIVE_Y)) != 0;
                checkBoxAccelFinishZ.Checked = (finishStatus_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_POSITIVE_Z)) != 0;
                checkBoxAccelFinishNZ.Checked = (finishStatus_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_NEGATIVE_Z)) != 0;
                // The gyro mark is tested with the SENSOR_AND_AXIS_GYRO enum value used directly
                // as the mask, not through a SENSOR_AXIS shift.
                checkBoxGyroFinish.Checked = (finishStatus_ & (byte)FormMainSetting.imuCalEnum.SENSOR_AND_AXIS_GYRO) != 0;

                // Only a sensorAndAxis_ equal to one of these listed codes is decoded bit by bit.
                // Any other byte disables all six accelerometer marks, and the EnabledChanged
                // handlers then remove their highlight.
                if ((sensorAndAxis_ == (byte)FormMainSetting.imuCalEnum.SENSOR_AND_AXIS_NONE) ||
                   (sensorAndAxis_ == (byte)FormMainSetting.imuCalEnum.SENSOR_AND_AXIS_GYRO) ||
                   (sensorAndAxis_ == (byte)FormMainSetting.imuCalEnum.SENSOR_AND_AXIS_AX) ||
                   (sensorAndAxis_ == (byte)FormMainSetting.imuCalEnum.SENSOR_AND_AXIS_AY) ||
                   (sensorAndAxis_ == (byte)FormMainSetting.imuCalEnum.SENSOR_AND_AXIS_AZ) ||
                   (sensorAndAxis_ == (byte)FormMainSetting.imuCalEnum.SENSOR_AND_AXIS_AN) ||
                   (sensorAndAxis_ == (byte)FormMainSetting.imuCalEnum.SENSOR_AND_AXIS_ACCEL))
                {
                    // Uses the same bit layout as finishStatus_: a code with bit 4 set enables and
                    // highlights the Z mark. The gyro mark's Enabled state is not touched here.
                    checkBoxAccelFinishX.Enabled = (sensorAndAxis_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_POSITIVE_X)) != 0;
                    checkBoxAccelFinishNX.Enabled = (sensorAndAxis_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_NEGATIVE_X)) != 0;
                    checkBoxAccelFinishY.Enabled = (sensorAndAxis_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_POSITIVE_Y)) != 0;
                    checkBoxAccelFinishNY.Enabled = (sensorAndAxis_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_NEGATIVE_Y)) != 0;
                    checkBoxAccelFinishZ.Enabled = (sensorAndAxis_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_POSITIVE_Z)) != 0;
                    checkBoxAccelFinishNZ.Enabled = (sensorAndAxis_ & (1 << (int)SENSOR_AXIS.SENSOR_AXIS_NEGATIVE_Z)) != 0;
                }
                else
                {
                    checkBoxAccelFinishX.Enabled = false;
                    checkBoxAccelFinishNX.Enabled = false;
                    checkBoxAccelFinishY.Enabled = false;
                    checkBoxAccelFinishNY.Enabled = false;
                    checkBoxAccelFinishZ.Enabled = false;
                    checkBoxAccelFinishNZ.Enabled = false;
                }

                // progress_ can be as high as 255, but the bar keeps its default Maximum of 100,
                // and ProgressBar throws when Value goes above Maximum. A report of 150 is
                // therefore shown as 100.
                if (progress_ <= 100)
                {
                    progressBarCalProgress.Value = progress_;
                }
                else
                {
                    progressBarCalProgress.Value = 100;
                }
            };

            // Invoke runs the delegate on the thread that owns the form's handle and blocks until
            // it returns, so every control update happens on the UI thread.
            this.Invoke(formImuCalibrationInvoker);
        }

        private void buttonResetGyroCal_Click(object sender, EventArgs e)
        {
            // If the device is disconnected, or mainForm reports another process in progress, the
            // click does nothing at all.
            if (mainForm.deviceConnected && (!mainForm.onGoingProcessCheck()))
            {
                // cmdText is taken from cmdAckTextArray at the same command index just before
                // packing, so the stored text matches the command about to go out.
                mainForm.dataStream.cmdText = mainForm.dataStream.cmdAckTextArray[(byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_RESET_GYRO];

                // The command carries no payload, which is why the length argument is
                // CMD_LENGTH_0_BYTE.
                mainForm.dataStream.cmdStreamPack(
                    (byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_RESET_GYRO,
                    (byte)FormMainSetting.CMD_BYTE_LENGTH.CMD_LENGTH_0_BYTE,
                    mainForm.dataStream.sendValidData);

                // The button is locked and the wait flag raised only when comPortSend reports
                // success. On failure the button stays clickable for another try.
                if (mainForm.comPortSend(1500))
                {
                    buttonResetGyroCal.Enabled = false;
                    mainForm.deviceResetGyroWait = true;
                }
            }
        }

        /// <summary>
        /// The class never re-enables buttonResetGyroCal on its own. After a successful reset send,
        /// this public method is the only way in this class to unlock it.
        /// </summary>
        public void buttonResetGyroCalEnable()
        {
            buttonResetGyroCal.Enabled = true;
        }

        /// <summary>
        /// Follows the gyro reset sequence, but sends EXE_CMD_IMU_CAL_RESET_ACCEL and raises
        /// deviceResetAccelWait.
        /// </summary>
        private void buttonResetAccelCal_Click(object sender, EventArgs e)
        {
            if (mainForm.deviceConnected && (!mainForm.onGoingProcessCheck()))
            {
                mainForm.dataStream.cmdText = mainForm.dataStream.cmdAckTextArray[(byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_RESET_ACCEL];

                mainForm.dataStream.cmdStreamPack(
                    (byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_RESET_ACCEL,
                    (byte)FormMainSetting.CMD_BYTE_LENGTH.CMD_LENGTH_0_BYTE,
                    mainForm.dataStream.sendValidData);

                if (mainForm.comPortSend(1500))
                {
                    buttonResetAccelCal.Enabled = false;
                    mainForm.deviceResetAccelWait = true;
                }
            }
        }

        public void buttonResetAccelCalEnable()
        {
            buttonResetAccelCal.Enabled = true;
        }

        /// <summary>
        /// Starts accelerometer calibration. After a successful send the button stays locked, with
        /// deviceCalibrateAccelWait set, until buttonCalAccelEnable is called.
        /// </summary>
        private void buttonCalAccel_Click(object sender, EventArgs e)
        {
            if (mainForm.deviceConnected && (!mainForm.onGoingProcessCheck()))
            {
                mainForm.dataStream.cmdText = mainForm.dataStream.cmdAckTextArray[(byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_ACCEL];

                mainForm.dataStream.cmdStreamPack(
                    (byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_ACCEL,
                    (byte)FormMainSetting.CMD_BYTE_LENGTH.CMD_LENGTH_0_BYTE,
                    mainForm.dataStream.sendValidData);

                if (mainForm.comPortSend(1500))
                {
                    buttonCalAccel.Enabled = false;
                    mainForm.deviceCalibrateAccelWait = true;
                }
            }
        }

        public void buttonCalAccelEnable()
        {
            buttonCalAccel.Enabled = true;
        }

        /// <summary>
        /// Starts gyroscope calibration. After a successful send the button stays locked, with
        /// deviceCalibrateGyroWait set, until buttonCalGyroEnable is called.
        /// </summary>
        private void buttonCalGyro_Click(object sender, EventArgs e)
        {
            if (mainForm.deviceConnected && (!mainForm.onGoingProcessCheck()))
            {
                mainForm.dataStream.cmdText = mainForm.dataStream.cmdAckTextArray[(byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_GYRO];

                mainForm.dataStream.cmdStreamPack(
                    (byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_GYRO,
                    (byte)FormMainSetting.CMD_BYTE_LENGTH.CMD_LENGTH_0_BYTE,
                    mainForm.dataStream.sendValidData);

                if (mainForm.comPortSend(1500))
                {
                    buttonCalGyro.Enabled = false;
                    mainForm.deviceCalibrateGyroWait = true;
                }
            }
        }

        public void buttonCalGyroEnable()
        {
            buttonCalGyro.Enabled = true;
        }

        /// <summary>
        /// Sends EXE_CMD_IMU_CAL_WRITE. The flag it raises, deviceSaveGyroAccelWait, is a single
        /// flag covering both sensors.
        /// </summary>
        private void buttonWriteCalValue_Click(object sender, EventArgs e)
        {
            if (mainForm.deviceConnected && (!mainForm.onGoingProcessCheck()))
            {
                mainForm.dataStream.cmdText = mainForm.dataStream.cmdAckTextArray[(byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_WRITE];

                mainForm.dataStream.cmdStreamPack(
                    (byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_WRITE,
                    (byte)FormMainSetting.CMD_BYTE_LENGTH.CMD_LENGTH_0_BYTE,
                    mainForm.dataStream.sendValidData);

                if (mainForm.comPortSend(1500))
                {
                    buttonWriteCalValue.Enabled = false;
                    mainForm.deviceSaveGyroAccelWait = true;
                }
            }
        }

        /// <summary>
        /// Counterpart of the lock in buttonWriteCalValue_Click, and the only place in the class
        /// that clears it.
        /// </summary>
        public void buttonWriteCalValueEnable()
        {
            buttonWriteCalValue.Enabled = true;
        }

        /// <summary>
        /// Paints the mark LightSkyBlue while it is enabled and returns it to the form's own
        /// BackColor when disabled, so the colour follows whatever formImuCalibrationRefresh sets.
        /// The other EnabledChanged handlers apply the same rule to their own checkbox.
        /// </summary>
        private void checkBoxAccelFinishX_EnabledChanged(object sender, EventArgs e)
        {
            if (checkBoxAccelFinishX.Enabled)
            {
                checkBoxAccelFinishX.BackColor = Color.LightSkyBlue;
            }
            else
            {
                checkBoxAccelFinishX.BackColor = BackColor;
            }
        }

        private void checkBoxAccelFinishNX_EnabledChanged(object sender, EventArgs e)
        {
            if (checkBoxAccelFinishNX.Enabled)
            {
                checkBoxAccelFinishNX.BackColor = Color.LightSkyBlue;
            }
            else
            {
                checkBoxAccelFinishNX.BackColor = BackColor;
            }
        }

        private void checkBoxAccelFinishY_EnabledChanged(object sender, EventArgs e)
        {
            if (checkBoxAccelFinishY.Enabled)
            {
                checkBoxAccelFinishY.BackColor = Color.LightSkyBlue;
            }
            else
            {
                checkBoxAccelFinishY.BackColor = BackColor;
            }
        }

        private void checkBoxAccelFinishNY_EnabledChanged(object sender, EventArgs e)
        {
            if (checkBoxAccelFinishNY.Enabled)
            {
                checkBoxAccelFinishNY.BackColor = Color.LightSkyBlue;
            }
            else
            {
                checkBoxAccelFinishNY.BackColor = BackColor;
            }
        }

        private void checkBoxAccelFinishZ_EnabledChanged(object sender, EventArgs e)
        {
            if (checkBoxAccelFinishZ.Enabled)
            {
                checkBoxAccelFinishZ.BackColor = Color.LightSkyBlue;
            }
            else
            {
                checkBoxAccelFinishZ.BackColor = BackColor;
            }
        }

        private void checkBoxAccelFinishNZ_EnabledChanged(object sender, EventArgs e)
        {
            if (checkBoxAccelFinishNZ.Enabled)
            {
                checkBoxAccelFinishNZ.BackColor = Color.LightSkyBlue;
            }
            else
            {
                checkBoxAccelFinishNZ.BackColor = BackColor;
            }
        }

        private void checkBoxGyroFinish_EnabledChanged(object sender, EventArgs e)
        {
            if (checkBoxGyroFinish.Enabled)
            {
                checkBoxGyroFinish.BackColor = Color.LightSkyBlue;
            }
            else
            {
                checkBoxGyroFinish.BackColor = BackColor;
            }
        }

        private void FormImuCalibration_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the close keeps the form and its controls from being disposed. The same
            // instance can then be shown again and still take refresh calls.
            e.Cancel = true;

            // Closing the window sends EXE_CMD_IMU_CAL_DISABLE to take the device out of
            // calibration. If the device is busy or disconnected, nothing is sent but the window
            // still hides.
            if (mainForm.deviceConnected && (!mainForm.onGoingProcessCheck()))
            {
                mainForm.dataStream.cmdText = mainForm.dataStream.cmdAckTextArray[(byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_DISABLE];

                mainForm.dataStream.cmdStreamPack(
                    (byte)FormMainSetting.EXE_CMD.EXE_CMD_IMU_CAL_DISABLE,
                    (byte)FormMainSetting.CMD_BYTE_LENGTH.CMD_LENGTH_0_BYTE,
                    mainForm.dataStream.sendValidData);

                if (mainForm.comPortSend(1500))
                {
                    // The wait flag is raised only after a successful send.
                    mainForm.deviceCalImuStateSendDisableWait = true;
                }
            }

            Hide();
        }
    }
}
