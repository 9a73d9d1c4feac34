using System;

namespace M3_TestSoftware
{
    /// <summary>
    /// Finds a complete IMB packet in a buffer of raw bytes read from the IMB port and decodes it.
    /// The buffer is searched from index 0, where the newest read starts, so the first complete
    /// packet is the newest one. All numbers are little-endian.
    /// </summary>
    public class ParseIMBfile
    {
        private const int PacketHeaderSize = 56;
        private const int DataHeaderSize = 8512;
        private const int PacketFooterSize = 44;
        private const ushort SyncWord = 0x8000;
        private const ushort BeamformedDataType = 0x1002;
        private const int MaxBeams = 1024;

        // Null when the last buffer held no complete packet.
        public IMBpacket CurrentPacket;

        public void Parsebuffer(byte[] buffer)
        {
            CurrentPacket = null;
            if (buffer == null)
                return;

            for (int start = 0; start + PacketHeaderSize + DataHeaderSize + PacketFooterSize <= buffer.Length; start++)
            {
                // The first sync byte is 0x00, so 0x80 at start + 1 is the quick test.
                if (buffer[start + 1] != 0x80)
                    continue;
                IMBpacket packet = ReadPacket(buffer, start);
                if (packet != null)
                {
                    CurrentPacket = packet;
                    return;
                }
            }
        }

        /// <summary>
        /// Returns the packet that starts at start, or null when the bytes there are not a
        /// complete, consistent packet.
        /// </summary>
        private static IMBpacket ReadPacket(byte[] buffer, int start)
        {
            for (int i = 0; i < 4; i++)
            {
                if (BitConverter.ToUInt16(buffer, start + 2 * i) != SyncWord)
                    return null;
            }
            if (BitConverter.ToUInt16(buffer, start + 8) != BeamformedDataType)
                return null;

            long bodySize = BitConverter.ToUInt32(buffer, start + 52);
            long bodyStart = start + PacketHeaderSize;
            if (bodySize < DataHeaderSize || bodyStart + bodySize + PacketFooterSize > buffer.Length)
                return null;
            if (BitConverter.ToUInt32(buffer, (int)(bodyStart + bodySize)) != bodySize)
                return null;

            int header = (int)bodyStart;
            int beams = BitConverter.ToUInt16(buffer, header + 72);
            long samples = BitConverter.ToUInt32(buffer, header + 52);
            if (beams > MaxBeams || samples > int.MaxValue || DataHeaderSize + (long)beams * samples * 8 != bodySize)
                return null;

            IMBpacket packet = new IMBpacket();
            packet.nNumBeams = beams;
            packet.nNumSamples = (int)samples;
            packet.fNearRange = BitConverter.ToSingle(buffer, header + 56);
            packet.fFarRange = BitConverter.ToSingle(buffer, header + 60);
            packet.fBeamList = new float[beams];
            for (int b = 0; b < beams; b++)
            {
                packet.fBeamList[b] = BitConverter.ToSingle(buffer, header + 76 + 4 * b);
            }

            packet.Magnitude = new float[beams, samples];
            int data = header + DataHeaderSize;
            for (int b = 0; b < beams; b++)
            {
                for (int k = 0; k < samples; k++, data += 8)
                {
                    float I = BitConverter.ToSingle(buffer, data);
                    float Q = BitConverter.ToSingle(buffer, data + 4);
                    packet.Magnitude[b, k] = (float)Math.Sqrt(I * I + Q * Q);
                }
            }
            return packet;
        }
    }
}
