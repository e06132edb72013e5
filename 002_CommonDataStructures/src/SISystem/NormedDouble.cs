namespace CommonDataStructures.SISystem
{
    /// <summary>
    /// Parts of a number split into mantissa and exponent; filled and read elsewhere.
    /// </summary>
    public class NormedDouble
    {
        public double ValueNormed;     // ValueNormed
        public double Mantisse;        // ValueMantisse
        public double MantisseRounded; // ValueMantisse gerundent auf 10^Precision
        public int MagExponent;	 // ValueExponent 
        public double Exponent;	 // ValueExponent 
        public double FractionMantisse;
        public double FractionValue;
        public double Significant;	 // number of signifikant digits in Mantisse
        public double Precision;       // number of signifikant digits in Mantisse
    }
}
