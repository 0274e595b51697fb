/*
 * Checks dataStreamClass framing and record conversion directly, with no port. cmdStreamPack
 * builds command frames. receiveStreamUnpack takes one acknowledgement frame per call from
 * receiveBuffer, skipping bad bytes until it finds a valid frame. StructToBytes, structUpdate and
 * BytesToStruct move a setting_t between bytes and fields. Expected bytes are written as hex
 * strings that hex turns into arrays.
 */
using System.Linq;
using Xunit;

namespace gimbal.Tests
{
    public class dataStreamClassTests
    {
        static byte[] hex(string text)
        {
            return text.Split(' ').Select(b => System.Convert.ToByte(b, 16)).ToArray();
        }

        [Fact]
        public void packAddsHeadChecksumAndTail()
        {
            dataStreamClass stream = new dataStreamClass();
            // With no data the checksum is just the code plus a zero length: 10.
            stream.cmdStreamPack(0x10, 0, stream.sendValidData);
            Assert.Equal(hex("E1 E5 10 00 10 E9 ED"), stream.sendBuffer.ToArray());

            // the checksum wraps: 16 + 02 + F0 + 20 = 128
            stream.cmdStreamPack(0x16, 2, new byte[] { 0xF0, 0x20 });
            // sendBuffer holds only the new frame, so each pack replaces the previous one rather
            // than appending.
            Assert.Equal(hex("E1 E5 16 02 F0 20 28 E9 ED"), stream.sendBuffer.ToArray());
            Assert.Equal(9, stream.sendBufferLength);
        }

        [Fact]
        public void unpackWaitsForTheRestOfASplitFrame()
        {
            dataStreamClass stream = new dataStreamClass();
            stream.receiveBuffer.AddRange(hex("E0 E4 15 02 0A"));
            // Only 5 of the 9 bytes are in, so nothing is taken and the bytes stay.
            stream.receiveStreamUnpack();
            Assert.False(stream.receiveSuccess);
            Assert.Equal(5, stream.receiveBuffer.Count);

            stream.receiveBuffer.AddRange(hex("0B 2C E8 EC"));
            stream.receiveStreamUnpack();
            // The checksum 2C is 15 + 02 + 0A + 0B.
            Assert.True(stream.receiveSuccess);
            Assert.Equal(0x15, stream.receiveAck);
            Assert.Equal(2, stream.receiveValidDataLength);
            Assert.Equal(hex("0A 0B"), stream.receiveValidData.Take(2).ToArray());
            Assert.Empty(stream.receiveBuffer);
        }

        [Theory]
        // junk before the frame
        [InlineData("00 E0 11 E4 E0 E4 13 00 13 E8 EC")]
        // a bad checksum, then a frame inside the rejected bytes
        [InlineData("E0 E4 15 07 E0 E4 13 00 13 E8 EC 00 E8 EC")]
        // a bad tail, then a frame inside the rejected bytes
        [InlineData("E0 E4 15 07 E0 E4 13 00 13 E8 EC DA E8 00")]
        // a length of 80 or more is a false header
        [InlineData("E0 E4 15 50 E0 E4 13 00 13 E8 EC")]
        public void unpackFindsTheFrameAfterBadBytes(string bytes)
        {
            dataStreamClass stream = new dataStreamClass();
            stream.receiveBuffer.AddRange(hex(bytes));
            // In the second and third cases the claimed 7-byte payload is itself a valid frame, so
            // a rejected header must not discard its whole claimed length. The third case's
            // checksum DA is correct; only the tail fails. In the fourth case, the unpacker would
            // otherwise wait for 87 bytes that never come.
            stream.receiveStreamUnpack();
            Assert.True(stream.receiveSuccess);
            Assert.Equal(0x13, stream.receiveAck);
        }

        [Fact]
        public void unpackTakesOneFramePerCall()
        {
            dataStreamClass stream = new dataStreamClass();
            stream.receiveBuffer.AddRange(hex("E0 E4 11 00 11 E8 EC E0 E4 13 00 13 E8 EC"));
            stream.receiveStreamUnpack();
            Assert.Equal(0x11, stream.receiveAck);
            // The second frame's 7 bytes are left for the next call.
            Assert.Equal(7, stream.receiveBuffer.Count);
            stream.receiveStreamUnpack();
            Assert.Equal(0x13, stream.receiveAck);
        }

        [Fact]
        public void unpackTakesTheLongestPayload()
        {
            dataStreamClass stream = new dataStreamClass();
            byte[] data = Enumerable.Repeat((byte)1, 79).ToArray();
            stream.receiveBuffer.AddRange(hex("E0 E4 15 4F"));
            stream.receiveBuffer.AddRange(data);
            stream.receiveBuffer.AddRange(hex("B3 E8 EC"));
            // 79 is 4F, the longest accepted length; the checksum is 15 + 4F + 79 ones = 179 = B3.
            stream.receiveStreamUnpack();
            Assert.True(stream.receiveSuccess);
            Assert.Equal(data, stream.receiveValidData.Take(79).ToArray());
            Assert.Empty(stream.receiveBuffer);
        }

        [Fact]
        public void settingRecordRoundTrips()
        {
            setting_t setting = new setting_t { powerGain = 77, pidSpeed_outMax = 850, angleTrim = -35, savedFlag = dataStreamClass.savedFlag };
            byte[] bytes = dataStreamClass.StructToBytes(setting);
            Assert.Equal(32, bytes.Length);
            Assert.Equal(77, bytes[4]);
            Assert.Equal(hex("52 03"), bytes.Skip(12).Take(2).ToArray());
            // -35 is stored little-endian in two's complement.
            Assert.Equal(hex("DD FF"), bytes.Skip(20).Take(2).ToArray());
            Assert.Equal(hex("78 56 AA 55"), bytes.Skip(28).ToArray());

            dataStreamClass stream = new dataStreamClass();
            bytes.CopyTo(stream.receiveValidData, 0);
            stream.receiveValidDataLength = 32;
            // structUpdate reads the record back from receiveValidData.
            Assert.Equal(setting, (setting_t)stream.structUpdate(typeof(setting_t), 32));
        }

        [Fact]
        public void bytesToStructNeedsTheWholeRecord()
        {
            // One byte short gives null rather than a partial record.
            Assert.Null(dataStreamClass.BytesToStruct(new byte[31], typeof(setting_t)));
        }
    }
}
