/*
 * Plain data holders for device settings, monitor readings and IMU calibration state, plus the bit
 * positions used to read the calibration bytes.
 */
namespace gimbal
{
    /// <summary>
    /// PID gains are single bytes, while output limits and voltage thresholds are 16-bit unsigned
    /// values and angleTrim is signed.
    /// </summary>
    public struct setting_t
    {
        public byte encoderType;
        public byte cameraImuType;
        public byte cameraImuDirection;
        public byte motorPolePairs;
        public byte powerGain;
        public byte reverse;
        public byte lowVoltageMotorOffEnable;
        public byte manualAngleSettingEnable;

        public byte pidSpeed_kp;
        public byte pidSpeed_ki;
        public byte pidSpeed_kd;
        public ushort pidSpeed_outMax;

        public byte pidAngle_kp;
        public byte pidAngle_ki;
        public byte pidAngle_kd;
        public ushort pidAngle_outMax;

        public short angleTrim;
        public ushort lowVoltageAlarmThreshold;
        public ushort lowVoltageMotorOffThreshold;
        public uint savedFlag;
    }

    /// <summary>
    /// Eighteen 16-bit readings: nine signed (s1 to s3) and nine unsigned (u1 to u3), three per
    /// group.
    /// </summary>
    public struct monitor_t
    {
        public short s1Data1;
        public short s1Data2;
        public short s1Data3;
        public short s2Data1;
        public short s2Data2;
        public short s2Data3;
        public short s3Data1;
        public short s3Data2;
        public short s3Data3;
        public ushort u1Data1;
        public ushort u1Data2;
        public ushort u1Data3;
        public ushort u2Data1;
        public ushort u2Data2;
        public ushort u2Data3;
        public ushort u3Data1;
        public ushort u3Data2;
        public ushort u3Data3;
    }

    /// <summary>
    /// Holds one calibration state report; its three bytes line up with the parameters of
    /// FormImuCalibration.formImuCalibrationRefresh.
    /// </summary>
    public struct imuCalState_t
    {
        public byte sensorAndAxis;
        public byte finishStatus;
        public byte progress;
    }

    // bit order of finishStatus and sensorAndAxis
    public enum SENSOR_AXIS
    {
        /// <summary>
        /// The values are bit positions, not masks: POSITIVE_X is tested as 1 &lt;&lt; 0 = 1, and
        /// NEGATIVE_Z as 1 &lt;&lt; 5 = 32.
        /// </summary>
        SENSOR_AXIS_POSITIVE_X = 0,
        SENSOR_AXIS_NEGATIVE_X = 1,
        SENSOR_AXIS_POSITIVE_Y = 2,
        SENSOR_AXIS_NEGATIVE_Y = 3,
        SENSOR_AXIS_POSITIVE_Z = 4,
        SENSOR_AXIS_NEGATIVE_Z = 5,
    }
}
