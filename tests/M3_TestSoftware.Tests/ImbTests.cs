/*
 * Checks that ParseIMBfile finds a Harness-built packet behind stray bytes and decodes its values.
 * It also checks that a truncated packet, a packet with a changed footer or random noise gives no
 * packet. Random fields must not make IMBtoBitmap throw. Finally it checks that IMBtoBitmap puts
 * each sample at its beam angle and range, black outside the fan, with brightness scaled by the
 * gain.
 */
using System;
using System.Drawing;
using System.Linq;
using Xunit;

namespace M3_TestSoftware.Tests
{
    /// <summary>
    /// ParseIMBfile and IMBtoBitmap, on packets in the IMB layout.
    /// </summary>
    public class ImbTests
    {
        static byte[] Join(params byte[][] parts)
        {
            return parts.SelectMany(part => part).ToArray();
        }

        [Fact]
        public void ParsebufferFindsAPacketAfterStrayBytesAndDecodesIt()
        {
            byte[] packet = Harness.ImbPacket(new float[] { -30, 0, 30 }, 5, 1, 9, (b, k) => new float[] { b + 1, k });
            // Stray bytes that begin like a packet header.
            byte[] stray = { 7, 0, 0x80, 0, 0x80, 0, 0x80, 0, 0x80, 0x02, 0x10, 1, 2, 3 };
            ParseIMBfile parser = new ParseIMBfile();

            // At index 1 the stray bytes read as four sync words and the beamformed type.
            // ReadPacket must reject them on its later checks before it reaches the real packet at
            // index 14.
            parser.Parsebuffer(Join(stray, packet, new byte[5000]));

            IMBpacket found = parser.CurrentPacket;
            Assert.NotNull(found);
            Assert.Equal(3, found.nNumBeams);
            Assert.Equal(5, found.nNumSamples);
            Assert.Equal(1f, found.fNearRange);
            Assert.Equal(9f, found.fFarRange);
            Assert.Equal(new float[] { -30, 0, 30 }, found.fBeamList);
            Assert.Equal(1f, found.Magnitude[0, 0]);
            Assert.Equal(5f, found.Magnitude[2, 4], 4);
            Assert.Equal((float)Math.Sqrt(13), found.Magnitude[1, 3], 4);
        }

        [Fact]
        public void ParsebufferFindsNoPacketWhenTruncatedOrFooterDiffers()
        {
            byte[] packet = Harness.ImbPacket(new float[] { -10, 10 }, 8, 1, 9, (b, k) => new float[] { 1, 0 });
            ParseIMBfile parser = new ParseIMBfile();
            parser.Parsebuffer(packet);
            Assert.NotNull(parser.CurrentPacket);

            // Without its last byte the footer no longer fits in the buffer, so the packet is
            // incomplete.
            parser.Parsebuffer(packet.Take(packet.Length - 1).ToArray());
            Assert.Null(parser.CurrentPacket);

            byte[] footer = (byte[])packet.Clone();
            // The first footer byte is the low byte of the repeated body size. The 1000 zero bytes
            // keep the buffer long enough that only the footer comparison can fail.
            footer[packet.Length - 44] ^= 1;
            parser.Parsebuffer(Join(footer, new byte[1000]));
            Assert.Null(parser.CurrentPacket);
        }

        [Fact]
        public void RandomBytesNeitherThrowNorDrawAnError()
        {
            ParseIMBfile parser = new ParseIMBfile();
            Random random = new Random(3);
            byte[] noise = new byte[300000];
            random.NextBytes(noise);
            parser.Parsebuffer(noise);
            Assert.Null(parser.CurrentPacket);

            // A packet whose ranges, angles and samples are random bytes is still drawn.
            byte[] packet = Harness.ImbPacket(new float[16], 20, 0, 0, (b, k) => new float[2]);
            for (int round = 0; round < 20; round++)
            {
                random.NextBytes(noise);
                // Past the 56-byte packet header, data-header offsets 56, 76 and 8512 are the two
                // ranges, the 16 angles and the 2560 bytes of I/Q. They may become NaN, infinite
                // or unordered.
                Array.Copy(noise, 0, packet, 56 + 56, 8);
                Array.Copy(noise, 8, packet, 56 + 76, 64);
                Array.Copy(noise, 100, packet, 56 + 8512, 16 * 20 * 8);
                parser.Parsebuffer(packet);
                Assert.NotNull(parser.CurrentPacket);
                IMBtoBitmap.IMBpacketToBitmap(parser.CurrentPacket, 40, 20, 50).Dispose();
            }
        }

        [Fact]
        public void BitmapPutsEachSampleInItsPlaceInTheFan()
        {
            float[] angles = { -40, -30, -20, -10, 0, 10, 20, 30, 40 };
            // Every sample 1, but the sample of beam 20 degrees at 5 m, which is 100.
            byte[] bytes = Harness.ImbPacket(angles, 10, 1, 11, (b, k) => new float[] { b == 6 && k == 4 ? 100 : 1, 0 });
            ParseIMBfile parser = new ParseIMBfile();
            parser.Parsebuffer(bytes);

            // 11 m of range over 110 pixels of height: 10 pixels a metre, the apex at (100, 110).
            Bitmap bitmap = IMBtoBitmap.IMBpacketToBitmap(parser.CurrentPacket, 200, 110, 10);
            // Maps an angle and a range to a pixel at 10 pixels a metre from the apex and returns
            // its red level.
            Func<double, double, int> at = (degrees, metres) => bitmap.GetPixel(
                (int)(100 + 10 * metres * Math.Sin(degrees * Math.PI / 180)),
                (int)(110 - 10 * metres * Math.Cos(degrees * Math.PI / 180))).R;

            // The sample index is (5 - 1) * 10 / 10 = 4, and 100 times gain 10 clamps to 255.
            Assert.Equal(255, at(20, 5));
            // 24 degrees is nearest beam 20, and 4.3 rounds to sample 4.
            Assert.Equal(255, at(24, 5.3));
            // 26 degrees is nearer to beam 30, whose sample is 1, giving 1 times 10.
            Assert.Equal(10, at(26, 5));
            // At 6 m the index is 5, a sample of 1.
            Assert.Equal(10, at(20, 6));
            Assert.Equal(10, at(-35, 10.5));
            // Outside the fan: nearer than the near range, beyond the outer beams, beyond far.
            Assert.Equal(0, at(0, 0.5));
            Assert.Equal(0, at(-45, 5));
            Assert.Equal(0, at(45, 5));
            Assert.Equal(0, at(30, 11.5));
            Assert.Equal(0, bitmap.GetPixel(0, 0).R);

            Bitmap brighter = IMBtoBitmap.IMBpacketToBitmap(parser.CurrentPacket, 200, 110, 30);
            // Pixel (100, 60) lies 4.95 m straight ahead, which rounds to sample 4 of magnitude 1.
            // It shows the gain, 30 here and 10 below.
            Assert.Equal(30, brighter.GetPixel(100, 60).R);
            Assert.Equal(10, bitmap.GetPixel(100, 60).R);
        }
    }
}
