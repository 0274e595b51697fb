/*
 * Builds command frames for a device into sendBuffer and pulls acknowledgment frames out of
 * receiveBuffer. A caller fills receiveBuffer, then calls receiveStreamUnpack, which sets
 * receiveAck, receiveValidData and receiveSuccess for one valid frame. After that, structUpdate
 * can turn the payload into a marshalled struct, and getReceiveAckText can look up its text. Going
 * the other way, StructToBytes can produce a payload for cmdStreamPack, and the finished frame is
 * then read from sendBuffer and sendBufferLength. All state lives in public fields shared by these
 * calls, so the order of calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace gimbal
{
    public class dataStreamClass
    {
        /// <summary>
        /// Outgoing frame layout is head1, head2, cmd, length, data bytes, sum, tail1, tail2, so a
        /// frame is 7 bytes plus its data length.
        /// </summary>
        public const byte CMD_head1 = 0xe1;
        public const byte CMD_head2 = 0xe5;
        public const byte CMD_tail1 = 0xe9;
        public const byte CMD_tail2 = 0xed;

        /// <summary>
        /// Reply frames use their own markers, so receiveStreamUnpack matches only frames starting
        /// E0 E4 and ending E8 EC, never an echoed command frame.
        /// </summary>
        public const byte ACK_head1 = 0xe0;
        public const byte ACK_head2 = 0xe4;
        public const byte ACK_tail1 = 0xe8;
        public const byte ACK_tail2 = 0xec;

        /// <summary>
        /// Indexed directly by a command or ack code byte; codes with no text assigned in the
        /// constructor stay null.
        /// </summary>
        public string[] cmdAckTextArray = new string[255];
        public string cmdText = "";
        public string ackText = "";

        public const UInt32 savedFlag = 0x55aa5678; 
        public UInt16 sendCmd;                                          // cmd code
        public List<byte> sendBuffer = new List<byte>(1024);           //1k send buffer
        public byte[] sendValidData = new byte[64];
        /// <summary>
        /// Set by cmdStreamPack to the full frame length, for example 9 for a 2-byte payload.
        /// </summary>
        public byte sendBufferLength;             // use to send data
        public bool sendSuccess;

        public List<byte> receiveBuffer = new List<byte>(1024 * 1024);  // 1M receive buffer
        public byte receiveAck;                                           // ack code
        /// <summary>
        /// Holds at most 79 payload bytes, because receiveStreamUnpack rejects length bytes of 80
        /// or more.
        /// </summary>
        public byte[] receiveValidData = new byte[80];                    // receive valid databuffer
        public byte receiveValidDataLength;                                // receive valid data lenth
        public bool receiveSuccess;

        /// <summary>
        /// Two head bytes, ack code, length byte, sum byte and two tail bytes: the size of a frame
        /// with an empty payload.
        /// </summary>
        private readonly byte LEAST_LENGTH = 7;

        public const byte CMD_connect = 0x10;
        public const byte ACK_connect = 0x11;

        public const byte CMD_disconnect = 0x12;
        public const byte ACK_disconnect = 0x13;

        public const byte CMD_readSetting = 0x14;
        public const byte ACK_readSetting = 0x15;

        public const byte CMD_writeSetting = 0x16;
        public const byte ACK_writeSetting = 0x17;

        public const byte CMD_resetSetting = 0x18;
        public const byte ACK_resetSetting = 0x19;

        public const byte CMD_resetGyro = 0x70;
        public const byte ACK_resetGyro = 0x71;

        public const byte CMD_resetAccel = 0x72;
        public const byte ACK_resetAccel = 0x73;

        public const byte CMD_calibrateGyro = 0x74;
        public const byte ACK_calibrateGyro = 0x75;

        public const byte CMD_calibrateAccel = 0x76;
        public const byte ACK_calibrateAccel = 0x77;

        public const byte CMD_saveGyroAccel = 0x78;
        public const byte ACK_saveGyroAccel = 0x79;

        public const byte CMD_motorOff = 0x80;
        public const byte ACK_motorOff = 0x81;

        public const byte CMD_motorOn = 0x82;
        public const byte ACK_motorOn = 0x83;

        public const byte CMD_monitorSendEnable = 0x84;
        public const byte ACK_monitorSendEnable = 0x85;

        public const byte CMD_monitorSendDisable = 0x86;
        public const byte ACK_monitorSendDisable = 0x87;

        public const byte CMD_calImuStateSendEnable = 0x88;
        public const byte ACK_calImuStateSendEnable = 0x89;

        public const byte CMD_calImuStateSendDisable = 0x8A;
        public const byte ACK_calImuStateSendDisable = 0x8B;

        //-------Stream---------

        public const byte STREAM_calImuState = 0xA0;
        public const byte STREAM_monitor = 0xB0;

        /// <summary>
        /// Each command code and its ack code (the command code plus one) get a text, so both sides
        /// of an exchange can be shown.
        /// </summary>
        public dataStreamClass()
        {
            cmdAckTextArray[CMD_connect] = "Connect device";
            cmdAckTextArray[ACK_connect] = "Device connected";

            cmdAckTextArray[CMD_disconnect] = "Disconnect device";
            cmdAckTextArray[ACK_disconnect] = "Device disconnected";

            cmdAckTextArray[CMD_readSetting] = "Read Setting";
            cmdAckTextArray[ACK_readSetting] = "Setting received";

            cmdAckTextArray[CMD_writeSetting] = "Save setting";
            cmdAckTextArray[ACK_writeSetting] = "Setting saved";

            cmdAckTextArray[CMD_resetSetting] = "Reset setting";
            cmdAckTextArray[ACK_resetSetting] = "Setting reset, click [WRITE] button to save";

            cmdAckTextArray[CMD_resetGyro] = "reset gyro";
            cmdAckTextArray[ACK_resetGyro] = "Gyro calibration reset";

            cmdAckTextArray[CMD_resetAccel] = "Reset accel";
            cmdAckTextArray[ACK_resetAccel] = "Accel calibration reset";

            cmdAckTextArray[CMD_calibrateGyro] = "Calibrate gyro";
            cmdAckTextArray[ACK_calibrateGyro] = "Gyro calibration begins";

            cmdAckTextArray[CMD_calibrateAccel] = "Calibrate accel";
            cmdAckTextArray[ACK_calibrateAccel] = "Accel calibration begins";

            cmdAckTextArray[CMD_saveGyroAccel] = "Save imu calibration value";
            cmdAckTextArray[ACK_saveGyroAccel] = "Imu calibration value saved";

            cmdAckTextArray[CMD_motorOff] = "Motor off";
            cmdAckTextArray[ACK_motorOff] = "Motor off";

            cmdAckTextArray[CMD_motorOn] = "Motor on";
            cmdAckTextArray[ACK_motorOn] = "Motor on";

            cmdAckTextArray[CMD_monitorSendEnable] = "Monitor send enable";
            cmdAckTextArray[ACK_monitorSendEnable] = "Monitor send enabled";

            cmdAckTextArray[CMD_monitorSendDisable] = "Monitor send disable";
            cmdAckTextArray[ACK_monitorSendDisable] = "Monitor send disabled";

            cmdAckTextArray[CMD_calImuStateSendEnable] = "imu calibration state send enable";
            cmdAckTextArray[ACK_calImuStateSendEnable] = "Imu calibration state send enabled";

            cmdAckTextArray[CMD_calImuStateSendDisable] = "imu calibration state send disable";
            cmdAckTextArray[ACK_calImuStateSendDisable] = "Imu calibration state send disabled";
        }
        // receive data unpack
        public void receiveStreamUnpack()
        {
            Int32 tempBufferSize = 0;
            byte tempDataSize = 0;
            byte tempSumCode = 0;
            byte tempCheckSum = 0;

            tempBufferSize = receiveBuffer.Count;

            // Scans from the front and drops bytes until one whole valid frame sits at index 0.
            // Example: [07, E0, E4, 15, 02, 0A, 0B, 2C, E8, EC]. The 07 is dropped, the data size
            // is 2, so 9 bytes are needed, the tail is found at 7 and 8, and 0x15+0x02+0x0A+0x0B =
            // 0x2C matches the sum at 6.
            while (tempBufferSize >= LEAST_LENGTH)// Least length
            {
                if ((receiveBuffer[0] == ACK_head1) && (receiveBuffer[1] == ACK_head2))
                {
                    // Index 3 is the payload length, and index 2 is the ack code.
                    tempDataSize = receiveBuffer[3];

                    // Keeps the copy into the 80-byte receiveValidData in bounds.
                    if (tempDataSize < 80)
                    {
                        // The frame is not fully received yet, so its bytes are left in place for
                        // a later call.
                        if (tempBufferSize < (tempDataSize + LEAST_LENGTH)) break;

                        // check tail
                        if ((receiveBuffer[tempDataSize + LEAST_LENGTH - 2] == ACK_tail1) && (receiveBuffer[tempDataSize + LEAST_LENGTH - 1] == ACK_tail2))
                        {
                            // check sumcode
                            tempSumCode = receiveBuffer[tempDataSize + LEAST_LENGTH - 3];

                            // The byte sum wraps modulo 256 and covers the ack code, the length
                            // byte and the payload, which are indices 2 through dataSize+3.
                            tempCheckSum = 0;
                            for (int i = 0; i < (tempDataSize + 2); i++)
                            {
                                tempCheckSum += receiveBuffer[i + 2];
                            }

                            // if success
                            if (tempSumCode == tempCheckSum)
                            {
                                //----------- get valid data -----------------
                                receiveAck = receiveBuffer[2];
                                // receiveValidData is not cleared, so bytes past this length keep
                                // data from earlier frames.
                                receiveValidDataLength = tempDataSize;

                                receiveBuffer.CopyTo(4, receiveValidData, 0, tempDataSize);

                                //-------remove frame data from buffer------
                                receiveBuffer.RemoveRange(0, LEAST_LENGTH + tempDataSize);
                                // Only one frame is taken per call, so the caller must call again
                                // to drain any further frames already buffered.
                                receiveSuccess = true;

                                return;
                            }
                            else
                            {
                                // Only the two header bytes are dropped, not the whole frame, so a
                                // real header inside the rejected bytes can still be found.
                                receiveBuffer.RemoveRange(0, 2);
                                tempBufferSize -= 2;
                                continue;
                            }
                        }
                        else
                        {
                            // When the tail is wrong, the length byte was likely false, so the
                            // scan resyncs two bytes on.
                            receiveBuffer.RemoveRange(0, 2);
                            tempBufferSize -= 2;
                            continue;
                        }
                    }
                    else
                    {
                        // A length of 80 or more cannot be a valid frame, so the header is treated
                        // as noise.
                        receiveBuffer.RemoveRange(0, 2);
                        tempBufferSize -= 2;
                        continue;
                    }
                }
                else
                {
                    // A byte that does not start a header is discarded one at a time.
                    receiveBuffer.RemoveAt(0);
                    tempBufferSize--;
                }
            }
            // Reached when fewer than 7 bytes remain or a frame is incomplete, and receiveSuccess
            // is left unchanged.
            return;
        }

        // update command__setting struct
        public object structUpdate(Type strType, int size)
        {
            // Copies the last payload into a buffer of the requested size, and any bytes past the
            // payload stay zero. BytesToStruct returns null if size is smaller than strType's
            // marshalled size.
            byte[] tempByte = new byte[size];

            for (int i = 0; i < receiveValidDataLength; i++)
            {
                tempByte[i] = receiveValidData[i];
            }

            return BytesToStruct(tempByte, strType);
        }
        // get cmd text, i.e. cmdAckTextArray[x]
        public void getReceiveAckText()
        {
            // The text goes into cmdText even though the code is an ack code; ackText is not
            // written here.
            cmdText = cmdAckTextArray[receiveAck];

        }

        // ***packed command to list***
        public void cmdStreamPack(byte cmd, byte dataLength, byte[] data)
        {
            // Example: cmd 0x16, dataLength 2, data {01, 02} gives E1 E5 16 02 01 02 1B E9 ED,
            // where 0x1B = 0x16+0x02+0x01+0x02.
            byte i = 0;
            byte tempSum = 0;

            // Clearing first means sendBuffer only ever holds the latest frame.
            sendBuffer.Clear();

            sendBuffer.Add(CMD_head1);                 //CmdHead1
            sendBuffer.Add(CMD_head2);                 //CmdHead2
            sendBuffer.Add(cmd);                       //Cmd
            sendBuffer.Add(dataLength);                //DataLEN
            // The checksum starts with cmd plus length, matching the sum that receiveStreamUnpack
            // checks on replies.
            tempSum = (byte)(sendBuffer[2] + sendBuffer[3]);


            // Reads exactly dataLength bytes from data, so data must hold at least that many.
            for (i = 0; i < dataLength; i++)
            {
                sendBuffer.Add(data[i]);                //DATA[i]
                tempSum += sendBuffer[i + 4];
            }

            sendBuffer.Add(tempSum);           // sum of cmd + datalen + data[i]
            sendBuffer.Add(CMD_tail1);        // tail 1
            sendBuffer.Add(CMD_tail2);        // tail 2

            sendBufferLength = (byte)sendBuffer.Count;
        }

        
        /// <summary>
        /// Marshal.SizeOf gives the unmanaged layout size, and the cast to byte fits the one-byte
        /// length field, wrapping above 255.
        /// </summary>
        public byte setting_GetSize()
        {
            return (byte)Marshal.SizeOf(new setting_t());
        }
        public byte imuCalState_GetSize()
        {
            return (byte)Marshal.SizeOf(new imuCalState_t());
        }
        public byte monitor_GetSize()
        {
            return (byte)Marshal.SizeOf(new monitor_t());
        }

        // ************* helper function *******************
        public static byte[] StructToBytes(object structObj)
        {
            //Count bytes of structure
            int size = Marshal.SizeOf(structObj);

            //declare byte array
            byte[] bytes = new byte[size];

            //allocate bytes into pointer
            IntPtr structPtr = Marshal.AllocHGlobal(size);

            //copy struct to pointer
            Marshal.StructureToPtr(structObj, structPtr, false);

            //copy pointer to byte array
            Marshal.Copy(structPtr, bytes, 0, size);

            //release pointer
            Marshal.FreeHGlobal(structPtr);

            // The bytes follow the struct's unmanaged layout, so they can serve as the data
            // argument of cmdStreamPack.
            return bytes;
        }
        /// <summary>
        /// Copies only the first Marshal.SizeOf(strType) bytes and ignores any extra ones. A
        /// shorter array yields null instead of an exception.
        /// </summary>
        public static object BytesToStruct(byte[] bytes, Type strType)
        {
            int size = Marshal.SizeOf(strType);

            if (size > bytes.Length)
            {
                return null;
            }

            IntPtr structPtr = Marshal.AllocHGlobal(size);

            Marshal.Copy(bytes, 0, structPtr, size);

            object obj = Marshal.PtrToStructure(structPtr, strType);

            // PtrToStructure has already built a managed object from the memory, so freeing it
            // here does not affect obj.
            Marshal.FreeHGlobal(structPtr);

            return obj;
        }






    }



}
