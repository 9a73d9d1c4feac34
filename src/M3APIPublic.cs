/*
 * Declares two plain data classes of public fields: rotator offsets with an angle, and gain-curve
 * parameters.
 */
namespace M3_TestSoftware
{
    public class M3_ROTATOR_OFFSETS
    {
        public float fOffsetA;
        public float fOffsetB;
        public float fOffsetR;
        public float fRotAngle;
    }

    public class TVG_PARAMS
    {
        public ushort SpreadingCoeff;
        public ushort AbsorptionCoeff;
        public float fTVGCruve;
        public float fMaxGain;
    }

}
