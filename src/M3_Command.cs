/*
 * Carries one command as public fields: four float values, an integer mode, a seconds count and a
 * command string. The constructor stores each argument as given.
 */
namespace M3_TestSoftware
{
    public class M3_Command
    {
        public float A;
        public float B;
        public float C;
        public float L;
        public int Mode;
        public int Seconds;
        public string CMD_str;

        public M3_Command(float A, float B, float C, float L, int Mode, int Seconds, string CMD_str)
        {
            this.A = A;
            this.B = B;
            this.C = C;
            this.L = L;
            this.Mode = Mode;
            this.Seconds = Seconds;
            this.CMD_str = CMD_str;
        }

    }   // end of class M3_Command
}   // end of namespace
