/*
 * Implements the main window of a serial configuration tool for a motor-driven device. It opens a
 * chosen COM port, sends framed commands built by dataStreamClass, and turns the device's replies
 * into control values, log text and live battery and sensor readings. Each button handler packs
 * one command and writes it through comPortSend, which arms the one-shot timer1, and then raises a
 * matching Wait flag. comPort_DataReceived clears that flag and stops the timer when the matching
 * acknowledgement arrives; if none arrives, timer1_Elapsed clears the flag and reports the
 * failure. The Wait flags, the setting, imuCalState and monitor structs and the receive buffer are
 * shared by the UI thread, the serial event thread and the timer thread, so the latter two reach
 * controls only through Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;
using System.IO.Ports;

namespace gimbal
{
	/// <summary>
	/// Owns comPort, timer1 and the FormImuCalibration child. The main window's buttons refuse to
	/// send while onGoingProcessCheck reports a pending command, so at most one of those commands
	/// is in flight.
	/// </summary>
	public class FormMainSetting : System.Windows.Forms.Form
	{
		// commands of the calibration window; values are the protocol codes
		public enum EXE_CMD : byte
		{
			EXE_CMD_IMU_CAL_RESET_GYRO = dataStreamClass.CMD_resetGyro,
			EXE_CMD_IMU_CAL_RESET_ACCEL = dataStreamClass.CMD_resetAccel,
			EXE_CMD_IMU_CAL_GYRO = dataStreamClass.CMD_calibrateGyro,
			EXE_CMD_IMU_CAL_ACCEL = dataStreamClass.CMD_calibrateAccel,
			EXE_CMD_IMU_CAL_WRITE = dataStreamClass.CMD_saveGyroAccel,
			// sent on closing the window: takes the board out of calibration
			EXE_CMD_IMU_CAL_DISABLE = dataStreamClass.CMD_calImuStateSendDisable,
		}

		public enum CMD_BYTE_LENGTH : byte
		{
			CMD_LENGTH_0_BYTE = 0,
		}

		// sensorAndAxis codes of the calibration state packet: masks of 1 << SENSOR_AXIS
		public enum imuCalEnum : byte
		{
			SENSOR_AND_AXIS_NONE = 0x00,
			SENSOR_AND_AXIS_AX = 0x03,
			SENSOR_AND_AXIS_AY = 0x0C,
			SENSOR_AND_AXIS_AZ = 0x30,
			/// <summary>
			/// Union of the three axis masks above: 0x03 | 0x0C | 0x30 = 0x3F.
			/// </summary>
			SENSOR_AND_AXIS_ACCEL = 0x3F,
			SENSOR_AND_AXIS_GYRO = 0x40,
			SENSOR_AND_AXIS_AN = 0x80,
		}

		/// <summary>
		/// Created once in the constructor and reused; the receive and timeout handlers call its
		/// refresh and button-enable methods.
		/// </summary>
		private FormImuCalibration childForm1;
		/// <summary>
		/// Set to the receive buffer's size on each read, then incremented once per dispatched
		/// frame.
		/// </summary>
		public int rxDataCount;
		/// <summary>
		/// Set only by the connect and disconnect acknowledgements. It gates every command button
		/// except Connect, and it gates the monitor display.
		/// </summary>
		public bool deviceConnected;
		/// <summary>
		/// Chooses whether the motor button sends motor-off or motor-on; it changes only when the
		/// device acknowledges.
		/// </summary>
		public bool deviceMotorOff;
		/// <summary>
		/// True only between the enable and disable acknowledgements; calibration state packets are
		/// dropped while it is false.
		/// </summary>
		public bool calImuStateSendEnabled;
		/// <summary>
		/// Each Wait flag is set by a handler after comPortSend succeeds. It is cleared either by
		/// the matching acknowledgement or by timer1_Elapsed when the timeout expires.
		/// </summary>
		public bool deviceConnectWait;
		public bool deviceDisconnectWait;
		public bool deviceReadSettingWait;
		public bool deviceWriteSettingWait;
		public bool deviceResetSettingWait;
		public bool deviceMotorOffWait;
		public bool deviceMotorOnWait;
		public bool deviceCalImuStateSendEnableWait;
		public bool deviceCalImuStateSendDisableWait;
		public bool deviceResetGyroWait;
		public bool deviceResetAccelWait;
		public bool deviceCalibrateGyroWait;
		public bool deviceCalibrateAccelWait;
		public bool deviceSaveGyroAccelWait;
		/// <summary>
		/// Thresholds in volts, cached from the two numeric controls for the battery colouring in
		/// the monitor handler.
		/// </summary>
		public decimal lowVoltageAlarmThreshold;
		public decimal motorOffThreshold;
		/// <summary>
		/// Handshake with comPortClosing: Listening marks a port read in progress on the serial
		/// event thread, and comPortClosing tells that thread not to read while the port is being
		/// switched.
		/// </summary>
		private bool Listening;
		private bool comPortClosing;
		/// <summary>
		/// Overwritten from received payloads by structUpdate; buttonWrite_Click fills it from the
		/// controls and sends it through StructToBytes.
		/// </summary>
		public setting_t setting;
		public imuCalState_t imuCalState;
		public monitor_t monitor;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonConnect;
		private System.Windows.Forms.ComboBox comboBoxSelectCom;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBoxBasic;
		private System.Windows.Forms.GroupBox groupBoxAdvanced;
		private System.Windows.Forms.Label labelBasicGainsD;
		private System.Windows.Forms.Label labelBasicGainsI;
		private System.Windows.Forms.Label labelBasicGainsP;
		private System.Windows.Forms.Label labelAdvancedGainsI;
		private System.Windows.Forms.Label labelAdvancedGainsP;
		private System.Windows.Forms.NumericUpDown numericUpDownBasicGainsP;
		private System.Windows.Forms.NumericUpDown numericUpDownBasicGainsD;
		private System.Windows.Forms.NumericUpDown numericUpDownBasicGainsI;
		private System.Windows.Forms.NumericUpDown numericUpDownAdvancedGainsI;
		private System.Windows.Forms.NumericUpDown numericUpDownAdvancedGainsP;
		private System.Windows.Forms.Label labelRecoverySpeed;
		private System.Windows.Forms.NumericUpDown numericUpDownMaxRecoverySpeed;
		private System.Windows.Forms.NumericUpDown numericUpDownPower;
		private System.Windows.Forms.Label labelPower;
		private System.Windows.Forms.Button buttonRead;
		private System.Windows.Forms.Button buttonWrite;
		private System.Windows.Forms.Button buttonDefaultSetting;
		private System.Windows.Forms.CheckBox checkBoxReverse;
		private System.Windows.Forms.Button buttonMotorOnOff;
		private System.Windows.Forms.RichTextBox richTextBoxMessage;
		private System.Windows.Forms.Button buttonImuCalibration;
		private System.Windows.Forms.GroupBox groupBoxMotor;
		private System.Windows.Forms.Label labelAngleTrim;
		private System.Windows.Forms.NumericUpDown numericUpDownAngleTrim;
		private System.Windows.Forms.GroupBox groupBoxBattery;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelVoltageAlarmThreshold;
		private System.Windows.Forms.Label labelBatteryVoltage;
		private System.Windows.Forms.Label labelAccel1;
		private System.Windows.Forms.Label labelAccel2;
		private System.Windows.Forms.Label labelAccel3;
		private System.Windows.Forms.Label labelGyro3;
		private System.Windows.Forms.Label labelGyro2;
		private System.Windows.Forms.Label labelGyro1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label labelBatteryVoltageUnit;
		private System.Windows.Forms.CheckBox checkBoxLowVoltageMotorOffEnable;
		private System.Windows.Forms.CheckBox checkBoxManualAngleSettingEnable;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.NumericUpDown numericUpDownLowVoltageAlarmThreshold;
		private System.Windows.Forms.NumericUpDown numericUpDownMotorOffThreshold;
		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread, which is why its handler
		/// uses Invoke; here it serves as a one-shot reply timeout.
		/// </summary>
		public System.Timers.Timer timer1 = new System.Timers.Timer();
		public SerialPort comPort = new SerialPort();
		public List<char> outputStream = new List<char>(100);
		/// <summary>
		/// Holds the send and receive buffers, the unpack state and the acknowledgement text used
		/// by every handler.
		/// </summary>
		public dataStreamClass dataStream = new dataStreamClass();

		public FormMainSetting()
		{
			InitializeComponent();
			// the thresholds' handlers are attached after the designer sets their values
			lowVoltageAlarmThreshold = numericUpDownLowVoltageAlarmThreshold.Value;
			motorOffThreshold = numericUpDownMotorOffThreshold.Value;
			
			// The child gets this form so it can issue its commands through the shared port and
			// flags.
			childForm1 = new FormImuCalibration(this);

			//serial port setting
			comPort.BaudRate = 115200;
			comPort.StopBits = System.IO.Ports.StopBits.One;
			comPort.Parity = System.IO.Ports.Parity.None;
			comPort.NewLine = " ";
			comPort.RtsEnable = false;
			// DataReceived fires on a secondary thread, so the handler never touches controls
			// directly.
			comPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(comPort_DataReceived);

			timer1.Elapsed += new ElapsedEventHandler(timer1_Elapsed);
			// Stays off until comPortSend arms it.
			timer1.Enabled = false;
		}

		/// <summary>
		/// Drains the bytes available on the port, appends them to dataStream.receiveBuffer, then
		/// dispatches each complete frame the unpacker reports. Acknowledgements act only when
		/// their Wait flag is set. Setting payloads are also checked against the struct size, so a
		/// late or wrong-sized reply leaves the state alone and the timeout reports failure.
		/// </summary>
		void comPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Listening is set before the closing check, so the port-change loop either waits for
			// this read or this event sees the change and drops out without calling Read.
			Listening = true;
			if(comPortClosing == true)
			{
				Listening = false;
				return;
			}
			
			// The read length is fixed here, so bytes arriving after this line wait for the next
			// event.
			int ByteLength = comPort.BytesToRead;
			byte[] InputData = new byte[ByteLength];
			comPort.Read(InputData, 0, ByteLength);
			dataStream.receiveBuffer.AddRange(InputData);
			// Cleared as soon as the port read is done; the dispatching below no longer touches
			// comPort, so a port switch may proceed meanwhile.
			Listening = false;

			rxDataCount = dataStream.receiveBuffer.Count;

			//if receive data is successfully unpacked
			dataStream.receiveStreamUnpack();
			while(dataStream.receiveSuccess == true)
			{
				rxDataCount ++;
				dataStream.getReceiveAckText();
				
				switch(dataStream.receiveAck)
				{
					//GET_CONNECT_STRING_ACK
				case dataStreamClass.ACK_connect:
					if(deviceConnectWait == true)
					{
						// A connect reply carries the whole setting struct; any other length
						// leaves the wait pending.
						if(dataStream.receiveValidDataLength == dataStream.setting_GetSize())
						{
							deviceConnectWait = false;
							deviceConnected = true;
							// The struct is rebuilt from the current frame's payload;
							// setting.GetType() only names the target type.
							setting = (setting_t)dataStream.structUpdate(setting.GetType(), dataStream.receiveValidDataLength);
							
							// Stopping the timer keeps timer1_Elapsed from reporting a failure
							// after the success.
							timer1.Enabled = false;
							// Invoke makes this thread wait for the UI thread.
							// formMainSettingRefresh inside it only queues its own update, which
							// runs after this delegate and reads setting at that moment.
							this.Invoke((MethodInvoker)delegate {
							            	buttonConnect.Enabled = true;
							            	formMainSettingRefresh();
							            	buttonConnect.Text = "DISCONNECT";
							            	// Messages are prepended, so the newest line is always
							            	// at the top of the log.
							            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
							            });
						}
					}
					break;
					
					//END_CONNECT_STRING_ACK
				case dataStreamClass.ACK_disconnect:
					// A disconnect reply has no payload to check.
					if(deviceDisconnectWait == true)
					{
						deviceDisconnectWait = false;
						deviceConnected = false;
						
						timer1.Enabled = false;
						this.Invoke((MethodInvoker)delegate {
						            	buttonConnect.Enabled = true;
						            	buttonConnect.Text = "CONNECT";
						            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
						            });
					}
					break;
					
					//READ_SETTING_PARAMETER_ACK
				case dataStreamClass.ACK_readSetting:
					if(deviceReadSettingWait == true)
					{
						if(dataStream.receiveValidDataLength == dataStream.setting_GetSize())
						{
							deviceReadSettingWait = false;
							setting = (setting_t)dataStream.structUpdate(setting.GetType(), dataStream.receiveValidDataLength);
							
							timer1.Enabled = false;
							this.Invoke((MethodInvoker)delegate {
							            	formMainSettingRefresh();
							            	buttonRead.Enabled = true;
							            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
							            });
						}
					}
					break;
					
					//WRITE_SETTING_PARAMETER_ACK
				case dataStreamClass.ACK_writeSetting:
					if(deviceWriteSettingWait == true)
					{
						deviceWriteSettingWait = false;
						
						timer1.Enabled = false;
						this.Invoke((MethodInvoker)delegate {
						            	buttonWrite.Enabled = true;
						            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
						            });
					}
					break;
					
					//DEFAULT_SETTING_PARAMETER_ACK
				case dataStreamClass.ACK_resetSetting:
					if(deviceResetSettingWait == true)
					{
						if(dataStream.receiveValidDataLength == dataStream.setting_GetSize())
						{
							deviceResetSettingWait = false;
							setting = (setting_t)dataStream.structUpdate(setting.GetType(), dataStream.receiveValidDataLength);
							
							timer1.Enabled = false;
							this.Invoke((MethodInvoker)delegate {
							            	formMainSettingRefresh();
							            	buttonDefaultSetting.Enabled = true;
							            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
							            });
						}
					}
					break;
					
					//MOTOR_OFF_ACK
				case dataStreamClass.ACK_motorOff:
					if(deviceMotorOffWait == true)
					{
						deviceMotorOffWait = false;
						// The motor state changes only on the device's acknowledgement, never on
						// the click itself.
						deviceMotorOff = true;
						
						timer1.Enabled = false;
						this.Invoke((MethodInvoker)delegate {
						            	buttonMotorOnOff.Enabled = true;
						            	buttonMotorOnOff.Text = "MOTOR ON";
						            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
						            });
					}
					break;
					
					//MOTOR_ON_ACK
				case dataStreamClass.ACK_motorOn:
					if(deviceMotorOnWait == true)
					{
						deviceMotorOnWait = false;
						deviceMotorOff = false;
						
						timer1.Enabled = false;
						this.Invoke((MethodInvoker)delegate {
						            	buttonMotorOnOff.Enabled = true;
						            	buttonMotorOnOff.Text = "MOTOR OFF";
						            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
						            });
					}
					break;
					
					//ENABLE_CAL_IMU_STATE_SEND_ACK
				case dataStreamClass.ACK_calImuStateSendEnable:
					// Unlike the acknowledgements above, this one is logged even when no enable
					// was pending.
					if(deviceCalImuStateSendEnableWait == true)
					{
						deviceCalImuStateSendEnableWait = false;
						timer1.Enabled = false;
						
						calImuStateSendEnabled = true;
					}
					this.Invoke((MethodInvoker)delegate {
					            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
					            });
					break;
					
					//DISABLE_CAL_IMU_STATE_SEND_ACK
				case dataStreamClass.ACK_calImuStateSendDisable:
					if(deviceCalImuStateSendDisableWait == true)
					{
						deviceCalImuStateSendDisableWait = false;
						timer1.Enabled = false;
						
						calImuStateSendEnabled = false;
					}
					this.Invoke((MethodInvoker)delegate {
					            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
					            });
					break;
					
					//RESET_GYRO_OFFSET_PARAMETER_ACK
				case dataStreamClass.ACK_resetGyro:
					// The child's button is re-enabled and the reply logged whether or not a reset
					// was waiting; the same holds for the calibrate and save replies below.
					if(deviceResetGyroWait == true)
					{
						deviceResetGyroWait = false;
						timer1.Enabled = false;
					}
					this.Invoke((MethodInvoker)delegate {
					            	childForm1.buttonResetGyroCalEnable();
					            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
					            });
					break;
					
					//RESET_ACCEL_OFFSET_ACK
				case dataStreamClass.ACK_resetAccel:
					if(deviceResetAccelWait == true)
					{
						deviceResetAccelWait = false;
						timer1.Enabled = false;
					}
					this.Invoke((MethodInvoker)delegate {
					            	childForm1.buttonResetAccelCalEnable();
					            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
					            });
					break;
					
					//CAL_GYRO_OFFSET_ACK
				case dataStreamClass.ACK_calibrateGyro:
					if(deviceCalibrateGyroWait == true)
					{
						deviceCalibrateGyroWait = false;
						timer1.Enabled = false;
					}
					this.Invoke((MethodInvoker)delegate {
					            	childForm1.buttonCalGyroEnable();
					            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
					            });
					break;
					
					//CAL_ACCEL_OFFSET_ACK
				case dataStreamClass.ACK_calibrateAccel:
					if(deviceCalibrateAccelWait == true)
					{
						deviceCalibrateAccelWait = false;
						timer1.Enabled = false;
					}
					this.Invoke((MethodInvoker)delegate {
					            	childForm1.buttonCalAccelEnable();
					            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
					            });
					break;
					
					//SAVE_GYRO_ACCEL_OFFSET_ACK
				case dataStreamClass.ACK_saveGyroAccel:
					if(deviceSaveGyroAccelWait == true)
					{
						deviceSaveGyroAccelWait = false;
						timer1.Enabled = false;
					}
					this.Invoke((MethodInvoker)delegate {
					            	childForm1.buttonWriteCalValueEnable();
					            	richTextBoxMessage.Text = dataStream.cmdText + "\n" + richTextBoxMessage.Text;
					            });
					break;
					
					//SEND_CAL_IMU_STATE_PACKET
				case dataStreamClass.STREAM_calImuState:
					// A correctly sized state packet is decoded only while calibration streaming
					// is enabled; otherwise it is dropped.
					if(dataStream.receiveValidDataLength == dataStream.imuCalState_GetSize())
					{
						if(calImuStateSendEnabled == true)
						{
							imuCalState = (imuCalState_t)dataStream.structUpdate(imuCalState.GetType(), dataStream.receiveValidDataLength);
							this.Invoke((MethodInvoker)delegate {
							            	childForm1.formImuCalibrationRefresh(imuCalState.sensorAndAxis, imuCalState.finishStatus, imuCalState.progress);
							            });
						}
					}
					break;
					
					//SEND_MONITOR_PACKET
				case dataStreamClass.STREAM_monitor:
					// The monitor struct is updated from every correctly sized packet, but it is
					// displayed only while connected.
					if(dataStream.receiveValidDataLength == dataStream.monitor_GetSize())
					{
						monitor = (monitor_t)dataStream.structUpdate(monitor.GetType(), dataStream.receiveValidDataLength);
						
						if(deviceConnected == true)
						{
							// BeginInvoke does not wait, so monitor packets never stall the serial
							// thread. The delegate reads the monitor field when it runs, and that
							// field may already hold a newer packet.
							this.BeginInvoke((MethodInvoker)delegate {
							            	// u1Data1 is in thousandths of a volt and is tested
							            	// against the motor-off threshold first. With
							            	// thresholds of 14.00 and 14.80, a reading of 14230
							            	// gives 14.23 V, which is not below 14.00 but is below
							            	// 14.80, so the label turns orange.
							            	if((decimal)monitor.u1Data1 / 1000 < motorOffThreshold)
							            	{
							            		labelBatteryVoltage.ForeColor = Color.Red;
							            		labelBatteryVoltageUnit.ForeColor = Color.Red;
							            	}
							            	else if((decimal)monitor.u1Data1 / 1000 < lowVoltageAlarmThreshold)
							            	{
							            		labelBatteryVoltage.ForeColor = Color.Orange;
							            		labelBatteryVoltageUnit.ForeColor = Color.Orange;
							            	}
							            	else
							            	{
							            		labelBatteryVoltage.ForeColor = Color.Green;
							            		labelBatteryVoltageUnit.ForeColor = Color.Green;
							            	}
							            	
							            	labelBatteryVoltage.Text = ((decimal)monitor.u1Data1 / 1000).ToString("F2");
							            	// Accel values are scaled by 1/1000 and gyro values by
							            	// 1/10: s2Data1 = -981 shows -0.98, and s3Data1 = 125
							            	// shows 12.5.
							            	labelAccel1.Text = ((decimal)monitor.s2Data1 / 1000).ToString("F2");
							            	labelAccel2.Text = ((decimal)monitor.s2Data2 / 1000).ToString("F2");
							            	labelAccel3.Text = ((decimal)monitor.s2Data3 / 1000).ToString("F2");
							            	labelGyro1.Text = ((decimal)monitor.s3Data1 / 10).ToString("F1");
							            	labelGyro2.Text = ((decimal)monitor.s3Data2 / 10).ToString("F1");
							            	labelGyro3.Text = ((decimal)monitor.s3Data3 / 10).ToString("F1");
							            });
						}
					}
					break;
					
				default:
					// Any frame whose acknowledgement code matches no case is reported and
					// otherwise ignored.
					this.Invoke((MethodInvoker)delegate {
					            	richTextBoxMessage.Text = "Invalid reception data!\n" + richTextBoxMessage.Text;
					            });
					break;
				}
				
				// Every complete frame in the buffer is dispatched in this event.
				dataStream.receiveSuccess = false;
				dataStream.receiveStreamUnpack();
			}
		}

		//Process timeout when command execution timeout
		void timer1_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Only the first set flag in this order is cleared and reported, then the method
			// returns. Each branch re-enables the button its command disabled.
			if(deviceConnectWait)
			{
				deviceConnectWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	buttonConnect.Enabled = true;
				            	// Restores the colour that a pending connect replaced;
				            	// deviceConnected stays false.
				            	buttonConnect.BackColor = SystemColors.ControlLight;
				            	richTextBoxMessage.Text = "Connect failed, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceDisconnectWait)
			{
				deviceDisconnectWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	buttonConnect.Enabled = true;
				            	// The disconnect did not complete, so the button returns to the
				            	// colour shown while connected.
				            	buttonConnect.BackColor = SystemColors.ActiveCaption;
				            	richTextBoxMessage.Text = "Disconnect failed, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceReadSettingWait)
			{
				deviceReadSettingWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	buttonRead.Enabled = true;
				            	richTextBoxMessage.Text = "Read failed, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceWriteSettingWait)
			{
				deviceWriteSettingWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	buttonWrite.Enabled = true;
				            	richTextBoxMessage.Text = "Write failed, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceResetSettingWait)
			{
				deviceResetSettingWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	buttonDefaultSetting.Enabled = true;
				            	richTextBoxMessage.Text = "Reset setting failed, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceMotorOffWait)
			{
				deviceMotorOffWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	buttonMotorOnOff.Enabled = true;
				            	richTextBoxMessage.Text = "Motor off failed, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceMotorOnWait)
			{
				deviceMotorOnWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	buttonMotorOnOff.Enabled = true;
				            	richTextBoxMessage.Text = "Motor on failed, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceCalImuStateSendEnableWait)
			{
				deviceCalImuStateSendEnableWait = false;
				// The failure is logged only while the calibration window is open; the flag is
				// cleared either way.
				if(childForm1.Visible == true)
				{
					this.Invoke((MethodInvoker)delegate {
					            	richTextBoxMessage.Text = "Can't enter Calibration procedure, Please retry!\n" + richTextBoxMessage.Text;
					            });
				}
				return;
			}
			else if(deviceCalImuStateSendDisableWait)
			{
				deviceCalImuStateSendDisableWait = false;
				if(childForm1.Visible == true)
				{
					this.Invoke((MethodInvoker)delegate {
					            	richTextBoxMessage.Text = "Can't exit Calibration procedure, Please retry!\n" + richTextBoxMessage.Text;
					            });
				}
				return;
			}
			else if(deviceResetGyroWait)
			{
				// The calibration branches re-enable the child's button, because the child
				// disabled it when sending.
				deviceResetGyroWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	childForm1.buttonResetGyroCalEnable();
				            	richTextBoxMessage.Text = "Can't clear gyro calibration value, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceResetAccelWait)
			{
				deviceResetAccelWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	childForm1.buttonResetAccelCalEnable();
				            	richTextBoxMessage.Text = "Can't clear accel calibration value, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceCalibrateGyroWait)
			{
				deviceCalibrateGyroWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	childForm1.buttonCalGyroEnable();
				            	richTextBoxMessage.Text = "Gyro calibration failed, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceCalibrateAccelWait)
			{
				deviceCalibrateAccelWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	childForm1.buttonCalAccelEnable();
				            	richTextBoxMessage.Text = "Accel calibration failed, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
			else if(deviceSaveGyroAccelWait)
			{
				deviceSaveGyroAccelWait = false;
				this.Invoke((MethodInvoker)delegate {
				            	childForm1.buttonWriteCalValueEnable();
				            	richTextBoxMessage.Text = "Imu calibration save failed, Please retry!\n" + richTextBoxMessage.Text;
				            });
				return;
			}
		}

		/// <summary>
		/// Copies the setting struct into the controls, scaling the stored integers back to display
		/// units. It only queues the work with BeginInvoke, so it returns before the controls
		/// change.
		/// </summary>
		private void formMainSettingRefresh()
		{
			this.BeginInvoke((MethodInvoker)delegate {
			            	numericUpDownPower.Value = setting.powerGain;
			            	if(setting.reverse != 0)
			            	{
			            		checkBoxReverse.Checked = true;
			            	}
			            	else
			            	{
			            		checkBoxReverse.Checked = false;
			            	}
			            	if(setting.lowVoltageMotorOffEnable != 0)
			            	{
			            		checkBoxLowVoltageMotorOffEnable.Checked = true;
			            	}
			            	else
			            	{
			            		checkBoxLowVoltageMotorOffEnable.Checked = false;
			            	}
			            	if(setting.manualAngleSettingEnable != 0)
			            	{
			            		checkBoxManualAngleSettingEnable.Checked = true;
			            	}
			            	else
			            	{
			            		checkBoxManualAngleSettingEnable.Checked = false;
			            	}
			            	numericUpDownBasicGainsP.Value = setting.pidSpeed_kp;
			            	numericUpDownBasicGainsI.Value = setting.pidSpeed_ki;
			            	numericUpDownBasicGainsD.Value = setting.pidSpeed_kd;
			            	
			            	numericUpDownAdvancedGainsP.Value = setting.pidAngle_kp;
			            	numericUpDownAdvancedGainsI.Value = setting.pidAngle_ki;
			            	
			            	// The control's Maximum is 180, and assigning a Value beyond Maximum
			            	// throws ArgumentOutOfRangeException, so any larger stored value is
			            	// shown as 180.
			            	if(setting.pidAngle_outMax <= 180)
			            	{
			            		numericUpDownMaxRecoverySpeed.Value = setting.pidAngle_outMax;
			            	}
			            	else
			            	{
			            		numericUpDownMaxRecoverySpeed.Value = 180;
			            	}
			            	
			            	// angleTrim is stored in tenths of a degree: -25 shows -2.5.
			            	numericUpDownAngleTrim.Value = (decimal)setting.angleTrim / 10;
			            	
			            	// Thresholds are stored in millivolts, so 14000 shows 14.00. Setting
			            	// these Values raises ValueChanged, which refreshes the cached
			            	// thresholds used for the battery colour.
			            	numericUpDownMotorOffThreshold.Value =  (decimal)setting.lowVoltageMotorOffThreshold / 1000;
			            	numericUpDownLowVoltageAlarmThreshold.Value =  (decimal)setting.lowVoltageAlarmThreshold / 1000;
			            });
		}

		//Send command to device with timeout setting
		public bool comPortSend(int timeOut)
		{
			// Writes the whole of dataStream.sendBuffer, which the caller packed with
			// cmdStreamPack; timeOut is in milliseconds.
			bool result = true;
			
			try
			{
				comPort.Write(dataStream.sendBuffer.ToArray(), 0, dataStream.sendBuffer.Count);
			}
			catch
			{
				// A write error shows a message box and returns false without arming the timer, so
				// the caller never sets its Wait flag.
				System.Windows.Forms.MessageBox.Show("COM port error!");
				result = false;
			}
			finally
			{
				if(result)
				{
					timer1.Interval = timeOut;
					// AutoReset false makes the timer fire once; each send restarts it with the
					// new interval.
					timer1.AutoReset = false;
					timer1.Enabled = true;
				}
			}
			return result;
		}

		/// <summary>
		/// True while any of the eight listed Wait flags is set. The calibration-state disable wait
		/// and the reset, calibrate and save waits are not consulted here.
		/// </summary>
		public bool onGoingProcessCheck()
		{
			if(deviceConnectWait || 
				deviceDisconnectWait || 
				deviceReadSettingWait || 
				deviceWriteSettingWait || 
				deviceResetSettingWait || 
				deviceMotorOffWait || 
				deviceMotorOnWait || 
				deviceCalImuStateSendEnableWait)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Switches between connect and disconnect according to deviceConnected. Nothing is sent
		/// while the port is closed or a listed command is pending.
		/// </summary>
		void buttonConnect_Click(object sender, EventArgs e)
		{
			if(comPort.IsOpen == false)
			{
				MessageBox.Show("Please select a COM port!");
				return;
			}
			
			if(!onGoingProcessCheck())
			{
				if(!deviceConnected)
				{
					dataStream.cmdText = dataStream.cmdAckTextArray[dataStreamClass.CMD_connect];
					// Connect carries no payload, so the length is 0.
					dataStream.cmdStreamPack(dataStreamClass.CMD_connect, 0, dataStream.sendValidData);
					if(comPortSend(1500))
					{
						// The button stays disabled until the acknowledgement or the 1500 ms
						// timeout re-enables it.
						buttonConnect.BackColor = SystemColors.ActiveCaption;
						buttonConnect.Enabled = false;
						deviceConnectWait = true;
					}
				}
				else
				{
					dataStream.cmdText = dataStream.cmdAckTextArray[dataStreamClass.CMD_disconnect];
					dataStream.cmdStreamPack(dataStreamClass.CMD_disconnect, 0, dataStream.sendValidData);
					if(comPortSend(1500))
					{
						buttonConnect.BackColor = SystemColors.Window;
						buttonConnect.Enabled = false;
						deviceDisconnectWait = true;
					}
				}
			}
		}

		void buttonRead_Click(object sender, EventArgs e)
		{
			if(deviceConnected == true && !onGoingProcessCheck())
			{
				dataStream.cmdText = dataStream.cmdAckTextArray[dataStreamClass.CMD_readSetting];
				dataStream.cmdStreamPack(dataStreamClass.CMD_readSetting, 0, dataStream.sendValidData);
				if(comPortSend(1500))
				{
					buttonRead.Enabled = false;
					deviceReadSettingWait = true;
				}
			}
		}

		void buttonWrite_Click(object sender, EventArgs e)
		{
			if(deviceConnected == true && !onGoingProcessCheck())
			{
				// These fields are always sent as constants, whatever the device returned.
				setting.encoderType = 0;	//fixed protocol
				setting.cameraImuType = 0;	//fixed protocol
				setting.cameraImuDirection = 0;	//fixed protocol
				setting.motorPolePairs = 0;	//fixed protocol
				setting.powerGain = (byte)numericUpDownPower.Value;
				if(checkBoxReverse.Checked == true)
				{
					setting.reverse = 1;
				}
				else
				{
					setting.reverse = 0;
				}
				if(checkBoxLowVoltageMotorOffEnable.Checked == true)
				{
					setting.lowVoltageMotorOffEnable = 1;
				}
				else
				{
					setting.lowVoltageMotorOffEnable = 0;
				}
				if(checkBoxManualAngleSettingEnable.Checked == true)
				{
					setting.manualAngleSettingEnable = 1;
				}
				else
				{
					setting.manualAngleSettingEnable = 0;
				}
				setting.pidSpeed_kp = (byte)numericUpDownBasicGainsP.Value;
				setting.pidSpeed_ki = (byte)numericUpDownBasicGainsI.Value;
				setting.pidSpeed_kd = (byte)numericUpDownBasicGainsD.Value;
				// The speed loop's output limit and the angle loop's D gain have no control and
				// are sent as fixed values.
				setting.pidSpeed_outMax = 850;	//fixed protocol
				setting.pidAngle_kp = (byte)numericUpDownAdvancedGainsP.Value;
				setting.pidAngle_ki = (byte)numericUpDownAdvancedGainsI.Value;
				setting.pidAngle_kd = 100;
				// The control's 10..180 range fits in a byte.
				setting.pidAngle_outMax = (byte)numericUpDownMaxRecoverySpeed.Value;
				// Degrees become tenths: 2.5 becomes 25, and the control's range of -10.0 to 10.0
				// keeps the result within a short.
				setting.angleTrim = (short)(numericUpDownAngleTrim.Value * 10);
				// Volts become millivolts: 14.80 becomes 14800, and the 25.2 maximum keeps the
				// result under the ushort limit.
				setting.lowVoltageMotorOffThreshold = (ushort)(numericUpDownMotorOffThreshold.Value * 1000);
				setting.lowVoltageAlarmThreshold = (ushort)(numericUpDownLowVoltageAlarmThreshold.Value * 1000);
				setting.savedFlag = dataStreamClass.savedFlag;	//fixed protocol
				
				dataStream.cmdText = dataStream.cmdAckTextArray[dataStreamClass.CMD_writeSetting];
				// Unlike the other commands, this one carries a payload: the whole setting struct,
				// with its length taken from setting_GetSize.
				dataStream.cmdStreamPack(dataStreamClass.CMD_writeSetting, dataStream.setting_GetSize(), dataStreamClass.StructToBytes(setting));
				if(comPortSend(1500))
				{
					buttonWrite.Enabled = false;
					deviceWriteSettingWait = true;
				}
			}
		}

		void buttonImuCalibration_Click(object sender, EventArgs e)
		{
			if(deviceConnected == true && !onGoingProcessCheck())
			{
				childForm1.StartPosition = FormStartPosition.Manual;
				
				// Centres the child horizontally over this form, 50 px below its top. With widths
				// of 800 and 400, the child's X is Location.X + 200.
				var childFormTopLeftPoint = new Point {
					X=Location.X + ((Size.Width - childForm1.Size.Width) / 2),
					Y=Location.Y + 50};
				childForm1.Location = childFormTopLeftPoint;
				
				// The window is shown before the enable command is sent, so it stays open even if
				// the send fails or times out.
				childForm1.Show();
				
				dataStream.cmdText = dataStream.cmdAckTextArray[dataStreamClass.CMD_calImuStateSendEnable];
				dataStream.cmdStreamPack(dataStreamClass.CMD_calImuStateSendEnable, 0, dataStream.sendValidData);
				if(comPortSend(1500))
				{
					// No button is disabled for this wait; only the acknowledgement or the timeout
					// clears it.
					deviceCalImuStateSendEnableWait = true;
				}
			}
		}

		void buttonDefaultSetting_Click(object sender, EventArgs e)
		{
			if(deviceConnected == true && !onGoingProcessCheck())
			{
				dataStream.cmdText = dataStream.cmdAckTextArray[dataStreamClass.CMD_resetSetting];
				// The device answers with its default settings, which the acknowledgement handler
				// loads into the controls.
				dataStream.cmdStreamPack(dataStreamClass.CMD_resetSetting, 0, dataStream.sendValidData);
				if(comPortSend(1500))
				{
					buttonDefaultSetting.Enabled = false;
					deviceResetSettingWait = true;
				}
			}
		}

		void buttonMotorOnOff_Click(object sender, EventArgs e)
		{
			if(deviceConnected == true && !onGoingProcessCheck())
			{
				if(deviceMotorOff == false)
				{
					dataStream.cmdText = dataStream.cmdAckTextArray[dataStreamClass.CMD_motorOff];
					dataStream.cmdStreamPack(dataStreamClass.CMD_motorOff, 0, dataStream.sendValidData);
					if(comPortSend(1500))
					{
						buttonMotorOnOff.Enabled = false;
						deviceMotorOffWait = true;
					}
				}
				else if(deviceMotorOff == true)
				{
					dataStream.cmdText = dataStream.cmdAckTextArray[dataStreamClass.CMD_motorOn];
					dataStream.cmdStreamPack(dataStreamClass.CMD_motorOn, 0, dataStream.sendValidData);
					if(comPortSend(1500))
					{
						buttonMotorOnOff.Enabled = false;
						deviceMotorOnWait = true;
					}
				}
			}
		}

		/// <summary>
		/// Switches the port: it stops further reads, waits out any read in progress, closes the
		/// port, then opens the newly selected name.
		/// </summary>
		void comboBoxSelectCom_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(comboBoxSelectCom.SelectedIndex != -1)
			{
				if(comPort.IsOpen == true)
				{
					comPortClosing = true;
					// DoEvents keeps the UI thread pumping, so an Invoke in a running receive
					// handler can finish instead of leaving this loop waiting forever.
					while(Listening)
					{
						Application.DoEvents();
					}
					comPort.Close();
				}
				
				// Reset before opening so that the next DataReceived event reads normally.
				comPortClosing = false;
				comPort.PortName = comboBoxSelectCom.Text;
				try
				{
					comPort.Open();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				finally
				{
					// Connect becomes usable only if the open succeeded.
					buttonConnect.Enabled = comPort.IsOpen;
				}
			}
		}

		void comboBoxSelectCom_Click(object sender, EventArgs e)
		{
			// The list is rebuilt on each click. The sort is by string, so COM10 is listed before
			// COM2.
			string[] portNames = SerialPort.GetPortNames();
			Array.Sort(portNames);
			comboBoxSelectCom.Items.Clear();
			comboBoxSelectCom.Items.AddRange(portNames);
		}

		void FormMainSetting_Load(object sender, EventArgs e)
		{

		}

		void numericUpDownLowVoltageAlarmThreshold_ValueChanged(object sender, EventArgs e)
		{
			// The battery colouring reads this cached value rather than the control.
			lowVoltageAlarmThreshold = numericUpDownLowVoltageAlarmThreshold.Value;
		}

		void numericUpDownMotorOffThreshold_ValueChanged(object sender, EventArgs e)
		{
			motorOffThreshold = numericUpDownMotorOffThreshold.Value;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container before the base form.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires their events. The designer's decimal arrays give gain and
		/// power ranges of 0..255, each defaulting to 100, matching the byte casts in
		/// buttonWrite_Click. Angle trim runs from -10 to 10 in steps of 0.1, and recovery speed
		/// from 10 to 180, defaulting to 60. Both thresholds run from 0 to 25.2 in steps of 0.01,
		/// defaulting to 14.80 for the alarm and 14.00 for motor-off. Each threshold's ValueChanged
		/// handler is attached after its Value is set.
		/// </summary>
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMainSetting));
			this.buttonConnect = new System.Windows.Forms.Button();
			this.comboBoxSelectCom = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBoxBasic = new System.Windows.Forms.GroupBox();
			this.numericUpDownBasicGainsD = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownBasicGainsI = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownBasicGainsP = new System.Windows.Forms.NumericUpDown();
			this.labelBasicGainsD = new System.Windows.Forms.Label();
			this.labelBasicGainsI = new System.Windows.Forms.Label();
			this.labelBasicGainsP = new System.Windows.Forms.Label();
			this.numericUpDownPower = new System.Windows.Forms.NumericUpDown();
			this.labelPower = new System.Windows.Forms.Label();
			this.groupBoxAdvanced = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.checkBoxManualAngleSettingEnable = new System.Windows.Forms.CheckBox();
			this.labelAngleTrim = new System.Windows.Forms.Label();
			this.numericUpDownAngleTrim = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownAdvancedGainsI = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownAdvancedGainsP = new System.Windows.Forms.NumericUpDown();
			this.labelAdvancedGainsI = new System.Windows.Forms.Label();
			this.labelAdvancedGainsP = new System.Windows.Forms.Label();
			this.labelRecoverySpeed = new System.Windows.Forms.Label();
			this.numericUpDownMaxRecoverySpeed = new System.Windows.Forms.NumericUpDown();
			this.buttonRead = new System.Windows.Forms.Button();
			this.buttonWrite = new System.Windows.Forms.Button();
			this.buttonDefaultSetting = new System.Windows.Forms.Button();
			this.checkBoxReverse = new System.Windows.Forms.CheckBox();
			this.buttonMotorOnOff = new System.Windows.Forms.Button();
			this.richTextBoxMessage = new System.Windows.Forms.RichTextBox();
			this.buttonImuCalibration = new System.Windows.Forms.Button();
			this.groupBoxMotor = new System.Windows.Forms.GroupBox();
			this.groupBoxBattery = new System.Windows.Forms.GroupBox();
			this.numericUpDownMotorOffThreshold = new System.Windows.Forms.NumericUpDown();
			this.numericUpDownLowVoltageAlarmThreshold = new System.Windows.Forms.NumericUpDown();
			this.checkBoxLowVoltageMotorOffEnable = new System.Windows.Forms.CheckBox();
			this.labelBatteryVoltageUnit = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.labelVoltageAlarmThreshold = new System.Windows.Forms.Label();
			this.labelBatteryVoltage = new System.Windows.Forms.Label();
			this.labelAccel1 = new System.Windows.Forms.Label();
			this.labelAccel2 = new System.Windows.Forms.Label();
			this.labelAccel3 = new System.Windows.Forms.Label();
			this.labelGyro3 = new System.Windows.Forms.Label();
			this.labelGyro2 = new System.Windows.Forms.Label();
			this.labelGyro1 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBoxBasic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBasicGainsD)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBasicGainsI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBasicGainsP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPower)).BeginInit();
			this.groupBoxAdvanced.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngleTrim)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdvancedGainsI)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdvancedGainsP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxRecoverySpeed)).BeginInit();
			this.groupBoxMotor.SuspendLayout();
			this.groupBoxBattery.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotorOffThreshold)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowVoltageAlarmThreshold)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonConnect
			// 
			this.buttonConnect.BackColor = System.Drawing.SystemColors.Window;
			this.buttonConnect.FlatAppearance.BorderSize = 0;
			this.buttonConnect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonConnect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonConnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonConnect.Location = new System.Drawing.Point(328, 17);
			this.buttonConnect.Margin = new System.Windows.Forms.Padding(6);
			this.buttonConnect.Name = "buttonConnect";
			this.buttonConnect.Size = new System.Drawing.Size(154, 37);
			this.buttonConnect.TabIndex = 1;
			this.buttonConnect.TabStop = false;
			this.buttonConnect.Text = "CONNECT";
			this.buttonConnect.UseVisualStyleBackColor = false;
			this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
			// 
			// comboBoxSelectCom
			// 
			this.comboBoxSelectCom.BackColor = System.Drawing.SystemColors.Window;
			this.comboBoxSelectCom.FormattingEnabled = true;
			this.comboBoxSelectCom.Location = new System.Drawing.Point(154, 21);
			this.comboBoxSelectCom.Margin = new System.Windows.Forms.Padding(6);
			this.comboBoxSelectCom.Name = "comboBoxSelectCom";
			this.comboBoxSelectCom.Size = new System.Drawing.Size(148, 31);
			this.comboBoxSelectCom.TabIndex = 0;
			this.comboBoxSelectCom.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectCom_SelectedIndexChanged);
			this.comboBoxSelectCom.Click += new System.EventHandler(this.comboBoxSelectCom_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(10, 24);
			this.label1.Margin = new System.Windows.Forms.Padding(6, 0, 6, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(118, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Select COM";
			// 
			// groupBoxBasic
			// 
			this.groupBoxBasic.Controls.Add(this.numericUpDownBasicGainsD);
			this.groupBoxBasic.Controls.Add(this.numericUpDownBasicGainsI);
			this.groupBoxBasic.Controls.Add(this.numericUpDownBasicGainsP);
			this.groupBoxBasic.Controls.Add(this.labelBasicGainsD);
			this.groupBoxBasic.Controls.Add(this.labelBasicGainsI);
			this.groupBoxBasic.Controls.Add(this.labelBasicGainsP);
			this.groupBoxBasic.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxBasic.Location = new System.Drawing.Point(14, 70);
			this.groupBoxBasic.Name = "groupBoxBasic";
			this.groupBoxBasic.Size = new System.Drawing.Size(343, 98);
			this.groupBoxBasic.TabIndex = 6;
			this.groupBoxBasic.TabStop = false;
			this.groupBoxBasic.Text = "Basic";
			// 
			// numericUpDownBasicGainsD
			// 
			this.numericUpDownBasicGainsD.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownBasicGainsD.Location = new System.Drawing.Point(238, 52);
			this.numericUpDownBasicGainsD.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDownBasicGainsD.Name = "numericUpDownBasicGainsD";
			this.numericUpDownBasicGainsD.Size = new System.Drawing.Size(70, 29);
			this.numericUpDownBasicGainsD.TabIndex = 2;
			this.numericUpDownBasicGainsD.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownBasicGainsD.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// numericUpDownBasicGainsI
			// 
			this.numericUpDownBasicGainsI.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownBasicGainsI.Location = new System.Drawing.Point(121, 52);
			this.numericUpDownBasicGainsI.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDownBasicGainsI.Name = "numericUpDownBasicGainsI";
			this.numericUpDownBasicGainsI.Size = new System.Drawing.Size(70, 29);
			this.numericUpDownBasicGainsI.TabIndex = 1;
			this.numericUpDownBasicGainsI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownBasicGainsI.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// numericUpDownBasicGainsP
			// 
			this.numericUpDownBasicGainsP.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownBasicGainsP.Location = new System.Drawing.Point(8, 52);
			this.numericUpDownBasicGainsP.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDownBasicGainsP.Name = "numericUpDownBasicGainsP";
			this.numericUpDownBasicGainsP.Size = new System.Drawing.Size(70, 29);
			this.numericUpDownBasicGainsP.TabIndex = 0;
			this.numericUpDownBasicGainsP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownBasicGainsP.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// labelBasicGainsD
			// 
			this.labelBasicGainsD.AutoSize = true;
			this.labelBasicGainsD.Location = new System.Drawing.Point(264, 27);
			this.labelBasicGainsD.Name = "labelBasicGainsD";
			this.labelBasicGainsD.Size = new System.Drawing.Size(20, 18);
			this.labelBasicGainsD.TabIndex = 2;
			this.labelBasicGainsD.Text = "D";
			// 
			// labelBasicGainsI
			// 
			this.labelBasicGainsI.AutoSize = true;
			this.labelBasicGainsI.Location = new System.Drawing.Point(150, 27);
			this.labelBasicGainsI.Name = "labelBasicGainsI";
			this.labelBasicGainsI.Size = new System.Drawing.Size(11, 18);
			this.labelBasicGainsI.TabIndex = 1;
			this.labelBasicGainsI.Text = "I";
			// 
			// labelBasicGainsP
			// 
			this.labelBasicGainsP.AutoSize = true;
			this.labelBasicGainsP.Location = new System.Drawing.Point(33, 27);
			this.labelBasicGainsP.Name = "labelBasicGainsP";
			this.labelBasicGainsP.Size = new System.Drawing.Size(19, 18);
			this.labelBasicGainsP.TabIndex = 0;
			this.labelBasicGainsP.Text = "P";
			// 
			// numericUpDownPower
			// 
			this.numericUpDownPower.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownPower.Location = new System.Drawing.Point(8, 53);
			this.numericUpDownPower.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDownPower.Name = "numericUpDownPower";
			this.numericUpDownPower.Size = new System.Drawing.Size(70, 29);
			this.numericUpDownPower.TabIndex = 0;
			this.numericUpDownPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownPower.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// labelPower
			// 
			this.labelPower.AutoSize = true;
			this.labelPower.Location = new System.Drawing.Point(11, 28);
			this.labelPower.Name = "labelPower";
			this.labelPower.Size = new System.Drawing.Size(53, 18);
			this.labelPower.TabIndex = 8;
			this.labelPower.Text = "Power";
			// 
			// groupBoxAdvanced
			// 
			this.groupBoxAdvanced.Controls.Add(this.label6);
			this.groupBoxAdvanced.Controls.Add(this.checkBoxManualAngleSettingEnable);
			this.groupBoxAdvanced.Controls.Add(this.labelAngleTrim);
			this.groupBoxAdvanced.Controls.Add(this.numericUpDownAngleTrim);
			this.groupBoxAdvanced.Controls.Add(this.numericUpDownAdvancedGainsI);
			this.groupBoxAdvanced.Controls.Add(this.numericUpDownAdvancedGainsP);
			this.groupBoxAdvanced.Controls.Add(this.labelAdvancedGainsI);
			this.groupBoxAdvanced.Controls.Add(this.labelAdvancedGainsP);
			this.groupBoxAdvanced.Controls.Add(this.labelRecoverySpeed);
			this.groupBoxAdvanced.Controls.Add(this.numericUpDownMaxRecoverySpeed);
			this.groupBoxAdvanced.Font = new System.Drawing.Font("Arial", 12F);
			this.groupBoxAdvanced.Location = new System.Drawing.Point(14, 276);
			this.groupBoxAdvanced.Name = "groupBoxAdvanced";
			this.groupBoxAdvanced.Size = new System.Drawing.Size(594, 104);
			this.groupBoxAdvanced.TabIndex = 8;
			this.groupBoxAdvanced.TabStop = false;
			this.groupBoxAdvanced.Text = "Advanced";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(484, 16);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(100, 36);
			this.label6.TabIndex = 15;
			this.label6.Text = "Manual angle\r\ncontrol";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkBoxManualAngleSettingEnable
			// 
			this.checkBoxManualAngleSettingEnable.AutoSize = true;
			this.checkBoxManualAngleSettingEnable.Font = new System.Drawing.Font("Arial", 12F);
			this.checkBoxManualAngleSettingEnable.Location = new System.Drawing.Point(523, 65);
			this.checkBoxManualAngleSettingEnable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.checkBoxManualAngleSettingEnable.Name = "checkBoxManualAngleSettingEnable";
			this.checkBoxManualAngleSettingEnable.Size = new System.Drawing.Size(15, 14);
			this.checkBoxManualAngleSettingEnable.TabIndex = 14;
			this.checkBoxManualAngleSettingEnable.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.checkBoxManualAngleSettingEnable.UseVisualStyleBackColor = true;
			// 
			// labelAngleTrim
			// 
			this.labelAngleTrim.AutoSize = true;
			this.labelAngleTrim.Location = new System.Drawing.Point(235, 15);
			this.labelAngleTrim.Name = "labelAngleTrim";
			this.labelAngleTrim.Size = new System.Drawing.Size(78, 36);
			this.labelAngleTrim.TabIndex = 13;
			this.labelAngleTrim.Text = "Angle trim\r\n(degree)";
			this.labelAngleTrim.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// numericUpDownAngleTrim
			// 
			this.numericUpDownAngleTrim.DecimalPlaces = 1;
			this.numericUpDownAngleTrim.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownAngleTrim.Increment = new decimal(new int[] {
			1,
			0,
			0,
			65536});
			this.numericUpDownAngleTrim.Location = new System.Drawing.Point(238, 59);
			this.numericUpDownAngleTrim.Maximum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numericUpDownAngleTrim.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			-2147483648});
			this.numericUpDownAngleTrim.Name = "numericUpDownAngleTrim";
			this.numericUpDownAngleTrim.Size = new System.Drawing.Size(70, 29);
			this.numericUpDownAngleTrim.TabIndex = 2;
			this.numericUpDownAngleTrim.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// numericUpDownAdvancedGainsI
			// 
			this.numericUpDownAdvancedGainsI.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownAdvancedGainsI.Location = new System.Drawing.Point(121, 59);
			this.numericUpDownAdvancedGainsI.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDownAdvancedGainsI.Name = "numericUpDownAdvancedGainsI";
			this.numericUpDownAdvancedGainsI.Size = new System.Drawing.Size(70, 29);
			this.numericUpDownAdvancedGainsI.TabIndex = 1;
			this.numericUpDownAdvancedGainsI.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownAdvancedGainsI.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// numericUpDownAdvancedGainsP
			// 
			this.numericUpDownAdvancedGainsP.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownAdvancedGainsP.Location = new System.Drawing.Point(9, 59);
			this.numericUpDownAdvancedGainsP.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.numericUpDownAdvancedGainsP.Name = "numericUpDownAdvancedGainsP";
			this.numericUpDownAdvancedGainsP.Size = new System.Drawing.Size(70, 29);
			this.numericUpDownAdvancedGainsP.TabIndex = 0;
			this.numericUpDownAdvancedGainsP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownAdvancedGainsP.Value = new decimal(new int[] {
			100,
			0,
			0,
			0});
			// 
			// labelAdvancedGainsI
			// 
			this.labelAdvancedGainsI.AutoSize = true;
			this.labelAdvancedGainsI.Location = new System.Drawing.Point(150, 33);
			this.labelAdvancedGainsI.Name = "labelAdvancedGainsI";
			this.labelAdvancedGainsI.Size = new System.Drawing.Size(11, 18);
			this.labelAdvancedGainsI.TabIndex = 6;
			this.labelAdvancedGainsI.Text = "I";
			// 
			// labelAdvancedGainsP
			// 
			this.labelAdvancedGainsP.AutoSize = true;
			this.labelAdvancedGainsP.Location = new System.Drawing.Point(34, 34);
			this.labelAdvancedGainsP.Name = "labelAdvancedGainsP";
			this.labelAdvancedGainsP.Size = new System.Drawing.Size(19, 18);
			this.labelAdvancedGainsP.TabIndex = 5;
			this.labelAdvancedGainsP.Text = "P";
			// 
			// labelRecoverySpeed
			// 
			this.labelRecoverySpeed.AutoSize = true;
			this.labelRecoverySpeed.Location = new System.Drawing.Point(359, 16);
			this.labelRecoverySpeed.Name = "labelRecoverySpeed";
			this.labelRecoverySpeed.Size = new System.Drawing.Size(92, 36);
			this.labelRecoverySpeed.TabIndex = 5;
			this.labelRecoverySpeed.Text = "Recovery\r\nspeed (dps)";
			this.labelRecoverySpeed.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// numericUpDownMaxRecoverySpeed
			// 
			this.numericUpDownMaxRecoverySpeed.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownMaxRecoverySpeed.Location = new System.Drawing.Point(366, 59);
			this.numericUpDownMaxRecoverySpeed.Maximum = new decimal(new int[] {
			180,
			0,
			0,
			0});
			this.numericUpDownMaxRecoverySpeed.Minimum = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numericUpDownMaxRecoverySpeed.Name = "numericUpDownMaxRecoverySpeed";
			this.numericUpDownMaxRecoverySpeed.Size = new System.Drawing.Size(70, 29);
			this.numericUpDownMaxRecoverySpeed.TabIndex = 3;
			this.numericUpDownMaxRecoverySpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownMaxRecoverySpeed.Value = new decimal(new int[] {
			60,
			0,
			0,
			0});
			// 
			// buttonRead
			// 
			this.buttonRead.BackColor = System.Drawing.SystemColors.Window;
			this.buttonRead.FlatAppearance.BorderSize = 0;
			this.buttonRead.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonRead.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonRead.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonRead.Location = new System.Drawing.Point(618, 97);
			this.buttonRead.Margin = new System.Windows.Forms.Padding(6);
			this.buttonRead.Name = "buttonRead";
			this.buttonRead.Size = new System.Drawing.Size(154, 51);
			this.buttonRead.TabIndex = 4;
			this.buttonRead.TabStop = false;
			this.buttonRead.Text = "READ";
			this.buttonRead.UseVisualStyleBackColor = false;
			this.buttonRead.Click += new System.EventHandler(this.buttonRead_Click);
			// 
			// buttonWrite
			// 
			this.buttonWrite.BackColor = System.Drawing.SystemColors.Window;
			this.buttonWrite.FlatAppearance.BorderSize = 0;
			this.buttonWrite.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonWrite.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonWrite.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonWrite.Location = new System.Drawing.Point(617, 183);
			this.buttonWrite.Margin = new System.Windows.Forms.Padding(6);
			this.buttonWrite.Name = "buttonWrite";
			this.buttonWrite.Size = new System.Drawing.Size(154, 51);
			this.buttonWrite.TabIndex = 5;
			this.buttonWrite.TabStop = false;
			this.buttonWrite.Text = "WRITE";
			this.buttonWrite.UseVisualStyleBackColor = false;
			this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
			// 
			// buttonDefaultSetting
			// 
			this.buttonDefaultSetting.BackColor = System.Drawing.SystemColors.Window;
			this.buttonDefaultSetting.FlatAppearance.BorderSize = 0;
			this.buttonDefaultSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonDefaultSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonDefaultSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonDefaultSetting.Location = new System.Drawing.Point(618, 17);
			this.buttonDefaultSetting.Margin = new System.Windows.Forms.Padding(6);
			this.buttonDefaultSetting.Name = "buttonDefaultSetting";
			this.buttonDefaultSetting.Size = new System.Drawing.Size(154, 51);
			this.buttonDefaultSetting.TabIndex = 3;
			this.buttonDefaultSetting.TabStop = false;
			this.buttonDefaultSetting.Text = "Default setting";
			this.buttonDefaultSetting.UseVisualStyleBackColor = false;
			this.buttonDefaultSetting.Click += new System.EventHandler(this.buttonDefaultSetting_Click);
			// 
			// checkBoxReverse
			// 
			this.checkBoxReverse.AutoSize = true;
			this.checkBoxReverse.Font = new System.Drawing.Font("Arial", 12F);
			this.checkBoxReverse.Location = new System.Drawing.Point(115, 54);
			this.checkBoxReverse.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.checkBoxReverse.Name = "checkBoxReverse";
			this.checkBoxReverse.Size = new System.Drawing.Size(85, 22);
			this.checkBoxReverse.TabIndex = 1;
			this.checkBoxReverse.Text = "Reverse";
			this.checkBoxReverse.UseVisualStyleBackColor = true;
			// 
			// buttonMotorOnOff
			// 
			this.buttonMotorOnOff.BackColor = System.Drawing.SystemColors.Window;
			this.buttonMotorOnOff.FlatAppearance.BorderSize = 0;
			this.buttonMotorOnOff.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonMotorOnOff.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonMotorOnOff.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonMotorOnOff.Font = new System.Drawing.Font("Arial", 15F);
			this.buttonMotorOnOff.Location = new System.Drawing.Point(221, 29);
			this.buttonMotorOnOff.Margin = new System.Windows.Forms.Padding(6);
			this.buttonMotorOnOff.Name = "buttonMotorOnOff";
			this.buttonMotorOnOff.Size = new System.Drawing.Size(106, 54);
			this.buttonMotorOnOff.TabIndex = 2;
			this.buttonMotorOnOff.TabStop = false;
			this.buttonMotorOnOff.Text = "MOTOR OFF";
			this.buttonMotorOnOff.UseVisualStyleBackColor = false;
			this.buttonMotorOnOff.Click += new System.EventHandler(this.buttonMotorOnOff_Click);
			// 
			// richTextBoxMessage
			// 
			this.richTextBoxMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxMessage.Location = new System.Drawing.Point(14, 388);
			this.richTextBoxMessage.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.richTextBoxMessage.Name = "richTextBoxMessage";
			this.richTextBoxMessage.Size = new System.Drawing.Size(594, 112);
			this.richTextBoxMessage.TabIndex = 9;
			this.richTextBoxMessage.Text = "";
			// 
			// buttonImuCalibration
			// 
			this.buttonImuCalibration.BackColor = System.Drawing.SystemColors.Window;
			this.buttonImuCalibration.FlatAppearance.BorderSize = 0;
			this.buttonImuCalibration.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonImuCalibration.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightSkyBlue;
			this.buttonImuCalibration.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.buttonImuCalibration.Location = new System.Drawing.Point(618, 327);
			this.buttonImuCalibration.Margin = new System.Windows.Forms.Padding(6);
			this.buttonImuCalibration.Name = "buttonImuCalibration";
			this.buttonImuCalibration.Size = new System.Drawing.Size(154, 51);
			this.buttonImuCalibration.TabIndex = 2;
			this.buttonImuCalibration.TabStop = false;
			this.buttonImuCalibration.Text = "IMU calibration";
			this.buttonImuCalibration.UseVisualStyleBackColor = false;
			this.buttonImuCalibration.Click += new System.EventHandler(this.buttonImuCalibration_Click);
			// 
			// groupBoxMotor
			// 
			this.groupBoxMotor.Controls.Add(this.numericUpDownPower);
			this.groupBoxMotor.Controls.Add(this.labelPower);
			this.groupBoxMotor.Controls.Add(this.checkBoxReverse);
			this.groupBoxMotor.Controls.Add(this.buttonMotorOnOff);
			this.groupBoxMotor.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxMotor.Location = new System.Drawing.Point(14, 173);
			this.groupBoxMotor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupBoxMotor.Name = "groupBoxMotor";
			this.groupBoxMotor.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.groupBoxMotor.Size = new System.Drawing.Size(343, 97);
			this.groupBoxMotor.TabIndex = 7;
			this.groupBoxMotor.TabStop = false;
			this.groupBoxMotor.Text = "Motor";
			// 
			// groupBoxBattery
			// 
			this.groupBoxBattery.Controls.Add(this.numericUpDownMotorOffThreshold);
			this.groupBoxBattery.Controls.Add(this.numericUpDownLowVoltageAlarmThreshold);
			this.groupBoxBattery.Controls.Add(this.checkBoxLowVoltageMotorOffEnable);
			this.groupBoxBattery.Controls.Add(this.labelBatteryVoltageUnit);
			this.groupBoxBattery.Controls.Add(this.label2);
			this.groupBoxBattery.Controls.Add(this.labelVoltageAlarmThreshold);
			this.groupBoxBattery.Controls.Add(this.labelBatteryVoltage);
			this.groupBoxBattery.Font = new System.Drawing.Font("Arial", 12F);
			this.groupBoxBattery.Location = new System.Drawing.Point(363, 70);
			this.groupBoxBattery.Name = "groupBoxBattery";
			this.groupBoxBattery.Size = new System.Drawing.Size(245, 200);
			this.groupBoxBattery.TabIndex = 9;
			this.groupBoxBattery.TabStop = false;
			this.groupBoxBattery.Text = "Battery";
			// 
			// numericUpDownMotorOffThreshold
			// 
			this.numericUpDownMotorOffThreshold.DecimalPlaces = 2;
			this.numericUpDownMotorOffThreshold.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownMotorOffThreshold.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.numericUpDownMotorOffThreshold.Location = new System.Drawing.Point(153, 147);
			this.numericUpDownMotorOffThreshold.Maximum = new decimal(new int[] {
			252,
			0,
			0,
			65536});
			this.numericUpDownMotorOffThreshold.Name = "numericUpDownMotorOffThreshold";
			this.numericUpDownMotorOffThreshold.Size = new System.Drawing.Size(82, 29);
			this.numericUpDownMotorOffThreshold.TabIndex = 1;
			this.numericUpDownMotorOffThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownMotorOffThreshold.Value = new decimal(new int[] {
			1400,
			0,
			0,
			131072});
			this.numericUpDownMotorOffThreshold.ValueChanged += new System.EventHandler(this.numericUpDownMotorOffThreshold_ValueChanged);
			// 
			// numericUpDownLowVoltageAlarmThreshold
			// 
			this.numericUpDownLowVoltageAlarmThreshold.DecimalPlaces = 2;
			this.numericUpDownLowVoltageAlarmThreshold.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.numericUpDownLowVoltageAlarmThreshold.Increment = new decimal(new int[] {
			1,
			0,
			0,
			131072});
			this.numericUpDownLowVoltageAlarmThreshold.Location = new System.Drawing.Point(153, 84);
			this.numericUpDownLowVoltageAlarmThreshold.Maximum = new decimal(new int[] {
			252,
			0,
			0,
			65536});
			this.numericUpDownLowVoltageAlarmThreshold.Name = "numericUpDownLowVoltageAlarmThreshold";
			this.numericUpDownLowVoltageAlarmThreshold.Size = new System.Drawing.Size(82, 29);
			this.numericUpDownLowVoltageAlarmThreshold.TabIndex = 0;
			this.numericUpDownLowVoltageAlarmThreshold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownLowVoltageAlarmThreshold.Value = new decimal(new int[] {
			1480,
			0,
			0,
			131072});
			this.numericUpDownLowVoltageAlarmThreshold.ValueChanged += new System.EventHandler(this.numericUpDownLowVoltageAlarmThreshold_ValueChanged);
			// 
			// checkBoxLowVoltageMotorOffEnable
			// 
			this.checkBoxLowVoltageMotorOffEnable.AutoSize = true;
			this.checkBoxLowVoltageMotorOffEnable.Font = new System.Drawing.Font("Arial", 12F);
			this.checkBoxLowVoltageMotorOffEnable.Location = new System.Drawing.Point(121, 155);
			this.checkBoxLowVoltageMotorOffEnable.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.checkBoxLowVoltageMotorOffEnable.Name = "checkBoxLowVoltageMotorOffEnable";
			this.checkBoxLowVoltageMotorOffEnable.Size = new System.Drawing.Size(15, 14);
			this.checkBoxLowVoltageMotorOffEnable.TabIndex = 9;
			this.checkBoxLowVoltageMotorOffEnable.UseVisualStyleBackColor = true;
			// 
			// labelBatteryVoltageUnit
			// 
			this.labelBatteryVoltageUnit.AutoSize = true;
			this.labelBatteryVoltageUnit.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBatteryVoltageUnit.Location = new System.Drawing.Point(157, 28);
			this.labelBatteryVoltageUnit.Name = "labelBatteryVoltageUnit";
			this.labelBatteryVoltageUnit.Size = new System.Drawing.Size(33, 32);
			this.labelBatteryVoltageUnit.TabIndex = 24;
			this.labelBatteryVoltageUnit.Text = "V";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 143);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(71, 36);
			this.label2.TabIndex = 14;
			this.label2.Text = "Motor off\r\nthreshold";
			// 
			// labelVoltageAlarmThreshold
			// 
			this.labelVoltageAlarmThreshold.AutoSize = true;
			this.labelVoltageAlarmThreshold.Location = new System.Drawing.Point(5, 77);
			this.labelVoltageAlarmThreshold.Name = "labelVoltageAlarmThreshold";
			this.labelVoltageAlarmThreshold.Size = new System.Drawing.Size(114, 36);
			this.labelVoltageAlarmThreshold.TabIndex = 13;
			this.labelVoltageAlarmThreshold.Text = "Low voltage\r\nalarm threshold";
			// 
			// labelBatteryVoltage
			// 
			this.labelBatteryVoltage.AutoSize = true;
			this.labelBatteryVoltage.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelBatteryVoltage.Location = new System.Drawing.Point(67, 27);
			this.labelBatteryVoltage.Name = "labelBatteryVoltage";
			this.labelBatteryVoltage.Size = new System.Drawing.Size(51, 32);
			this.labelBatteryVoltage.TabIndex = 11;
			this.labelBatteryVoltage.Text = "----";
			// 
			// labelAccel1
			// 
			this.labelAccel1.AutoSize = true;
			this.labelAccel1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAccel1.Location = new System.Drawing.Point(630, 421);
			this.labelAccel1.Name = "labelAccel1";
			this.labelAccel1.Size = new System.Drawing.Size(21, 22);
			this.labelAccel1.TabIndex = 15;
			this.labelAccel1.Text = "0";
			// 
			// labelAccel2
			// 
			this.labelAccel2.AutoSize = true;
			this.labelAccel2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAccel2.Location = new System.Drawing.Point(630, 449);
			this.labelAccel2.Name = "labelAccel2";
			this.labelAccel2.Size = new System.Drawing.Size(21, 22);
			this.labelAccel2.TabIndex = 16;
			this.labelAccel2.Text = "0";
			// 
			// labelAccel3
			// 
			this.labelAccel3.AutoSize = true;
			this.labelAccel3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelAccel3.Location = new System.Drawing.Point(630, 478);
			this.labelAccel3.Name = "labelAccel3";
			this.labelAccel3.Size = new System.Drawing.Size(21, 22);
			this.labelAccel3.TabIndex = 17;
			this.labelAccel3.Text = "0";
			// 
			// labelGyro3
			// 
			this.labelGyro3.AutoSize = true;
			this.labelGyro3.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGyro3.Location = new System.Drawing.Point(716, 478);
			this.labelGyro3.Name = "labelGyro3";
			this.labelGyro3.Size = new System.Drawing.Size(21, 22);
			this.labelGyro3.TabIndex = 20;
			this.labelGyro3.Text = "0";
			// 
			// labelGyro2
			// 
			this.labelGyro2.AutoSize = true;
			this.labelGyro2.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGyro2.Location = new System.Drawing.Point(716, 449);
			this.labelGyro2.Name = "labelGyro2";
			this.labelGyro2.Size = new System.Drawing.Size(21, 22);
			this.labelGyro2.TabIndex = 19;
			this.labelGyro2.Text = "0";
			// 
			// labelGyro1
			// 
			this.labelGyro1.AutoSize = true;
			this.labelGyro1.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelGyro1.Location = new System.Drawing.Point(716, 421);
			this.labelGyro1.Name = "labelGyro1";
			this.labelGyro1.Size = new System.Drawing.Size(21, 22);
			this.labelGyro1.TabIndex = 18;
			this.labelGyro1.Text = "0";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(625, 389);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 22);
			this.label4.TabIndex = 22;
			this.label4.Text = "accel";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(710, 389);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(47, 22);
			this.label5.TabIndex = 23;
			this.label5.Text = "gyro";
			// 
			// FormMainSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 23F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(784, 512);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.labelGyro3);
			this.Controls.Add(this.labelGyro2);
			this.Controls.Add(this.labelGyro1);
			this.Controls.Add(this.labelAccel3);
			this.Controls.Add(this.labelAccel2);
			this.Controls.Add(this.labelAccel1);
			this.Controls.Add(this.groupBoxBattery);
			this.Controls.Add(this.groupBoxMotor);
			this.Controls.Add(this.buttonImuCalibration);
			this.Controls.Add(this.buttonConnect);
			this.Controls.Add(this.richTextBoxMessage);
			this.Controls.Add(this.buttonDefaultSetting);
			this.Controls.Add(this.buttonWrite);
			this.Controls.Add(this.buttonRead);
			this.Controls.Add(this.groupBoxAdvanced);
			this.Controls.Add(this.groupBoxBasic);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.comboBoxSelectCom);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Arial", 15F);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(6);
			this.MaximizeBox = false;
			this.Name = "FormMainSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FENNENIA TRU-HORIZON V1.0";
			this.Load += new System.EventHandler(this.FormMainSetting_Load);
			this.groupBoxBasic.ResumeLayout(false);
			this.groupBoxBasic.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBasicGainsD)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBasicGainsI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownBasicGainsP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownPower)).EndInit();
			this.groupBoxAdvanced.ResumeLayout(false);
			this.groupBoxAdvanced.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAngleTrim)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdvancedGainsI)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownAdvancedGainsP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMaxRecoverySpeed)).EndInit();
			this.groupBoxMotor.ResumeLayout(false);
			this.groupBoxMotor.PerformLayout();
			this.groupBoxBattery.ResumeLayout(false);
			this.groupBoxBattery.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMotorOffThreshold)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownLowVoltageAlarmThreshold)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
