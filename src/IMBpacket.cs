namespace M3_TestSoftware
{
    /// <summary>
    /// One beamformed ping decoded from the IMB stream: only the values IMBtoBitmap draws from.
    /// </summary>
    public class IMBpacket
    {
        public int nNumBeams;
        public int nNumSamples;
        public float fNearRange;
        public float fFarRange;
        // Beam angles in degrees, positive clockwise from straight ahead, one per beam.
        public float[] fBeamList;
        // Magnitude sqrt(I^2 + Q^2) of each sample, indexed [beam, sample].
        public float[,] Magnitude;
    }
}
