using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace M3_TestSoftware
{
    /// <summary>
    /// Draws one IMB ping as a sonar fan: the apex at the bottom centre, straight ahead up, each
    /// beam along its angle (positive to the right), near range at the apex side and far range at
    /// the edge. Each pixel takes the sample nearest to it; outside the fan it is black.
    /// </summary>
    public static class IMBtoBitmap
    {
        public static Bitmap IMBpacketToBitmap(IMBpacket packet, int width, int height, int gain)
        {
            Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            int[] pixels = new int[width * height];
            for (int i = 0; i < pixels.Length; i++)
                pixels[i] = Color.Black.ToArgb();

            int beams = packet.nNumBeams;
            int samples = packet.nNumSamples;
            double near = packet.fNearRange, far = packet.fFarRange;
            if (beams > 0 && samples > 0 && far > near && far > 0)
            {
                double minAngle = packet.fBeamList[0], maxAngle = packet.fBeamList[beams - 1];
                // Metres across half the bitmap and up its height; the larger need sets the scale.
                double halfSpan = far * Math.Max(SinOrOne(minAngle), SinOrOne(maxAngle));
                double scale = height / far;
                if (halfSpan > 0)
                    scale = Math.Min(scale, width / 2.0 / halfSpan);

                for (int py = 0; py < height; py++)
                {
                    double y = (height - py - 0.5) / scale;
                    for (int px = 0; px < width; px++)
                    {
                        double x = (px + 0.5 - width / 2.0) / scale;
                        double range = Math.Sqrt(x * x + y * y);
                        double angle = Math.Atan2(x, y) * 180.0 / Math.PI;
                        if (!(range >= near && range <= far && angle >= minAngle && angle <= maxAngle))
                            continue;

                        int beam = NearestBeam(packet.fBeamList, beams, angle);
                        double sample = (range - near) * samples / (far - near);
                        int k = !(sample > 0) ? 0 : sample >= samples - 1 ? samples - 1 : (int)Math.Round(sample);
                        double value = packet.Magnitude[beam, k] * (double)gain;
                        int level = value >= 255 ? 255 : value > 0 ? (int)value : 0;
                        pixels[py * width + px] = Color.FromArgb(level, level, level).ToArgb();
                    }
                }
            }

            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int row = 0; row < height; row++)
                    Marshal.Copy(pixels, row * width, data.Scan0 + row * data.Stride, width);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        // |sin| of an angle in degrees, or 1 for an angle beyond 90 degrees either way.
        private static double SinOrOne(double degrees)
        {
            return Math.Abs(degrees) >= 90 ? 1 : Math.Abs(Math.Sin(degrees * Math.PI / 180.0));
        }

        // Index of the beam whose angle is nearest; the beam list is in increasing order.
        private static int NearestBeam(float[] beamList, int beams, double angle)
        {
            int low = 0, high = beams - 1;
            while (high - low > 1)
            {
                int mid = (low + high) / 2;
                if (beamList[mid] <= angle)
                    low = mid;
                else
                    high = mid;
            }
            return angle - beamList[low] <= beamList[high] - angle ? low : high;
        }
    }
}
