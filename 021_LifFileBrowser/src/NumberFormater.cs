/*
 * Formats a double with a base unit into text, choosing an SI prefix from the value's decimal
 * exponent or from a given one. RALVONOQuantity keeps the value, its base unit and a NormedDouble
 * decomposition that is recomputed whenever Value is set; most formatting calls run
 * NormalizeDoubleValue, pass its Exponent to RALVONOUnits.GetNextPotential and divide by that
 * power of ten. GetNiceValueMantisse and CreateFullSIString also store the chosen power, unit text
 * and number text in fields that MagExponent, Unit and ValueString later read, so those properties
 * reflect the last such call. Values in seconds can instead be printed as days, hours, minutes and
 * seconds using a per-unit pattern.
 */
using System;
using System.Collections.Generic;

using VelmeTro;

namespace LifFileBrowser
{
    /// <summary>
    /// Pieces of a number split into mantissa and power of ten by NormalizeDoubleValue; 1234.5
    /// gives MagExponent 3, Mantisse 1.2345 and Exponent about 3.09.
    /// </summary>
    public class NormedDouble
    {
        public Double   ValueNormed;      //     (d)= Mantisse*exp(MagExponent)
        public Double   Mantisse;         //     Mantisse
        public Double   MantisseRounded;  //     Mantisse of nearest multiple of d
        public int      MagExponent;      //     Maginition exponent  n in
        public Double   Exponent;         //     Exact Exponent =log(d)
        public Double   FractionMantisse; //     Fractional Part of Mantisse.
        public Double   FractionValue;    //     Fractional Part of Value
        public Double   Significant;      //     Natural Part of Value
        public Double   Precision;        //     Calculation Precision (Rounding Precision i.e. after comma )
    }



    /// <summary>
    /// Wraps one value and its base unit; an empty base unit makes ToString print plain numbers
    /// with a power-of-ten suffix instead of a prefixed unit.
    /// </summary>
    public class RALVONOQuantity
    {
        public RALVONOQuantity(double Value, String Unit)
        {
            m_Value = Value;
            m_BaseUnit = Unit;
            // The normed form is computed here and again on each Value set, so NormedValue follows
            // the current value.
            m_NormedValue = NormalizeDoubleValue(m_Value, 0);

            // Registers "hh:mm:ss" as the time pattern for base unit "s", so seconds values print
            // in hours, minutes and seconds unless SetNiceFormatStr replaces it.
            m_FormatStr["s"] = "hh:mm:ss";
        }
        /// <summary>
        /// The default instance has value 0 and an empty base unit.
        /// </summary>
        public RALVONOQuantity() : this(0, "")
        {
        }

        public EnumDataFormat m_eFormat;

        internal enum EnumFormatType
        {
            Normal = 0,
            Scientific = 1 ,
            Fixed =2
        }
        //======Display Value=========
        private double m_Value;
        //======Normed Value=========
        private NormedDouble m_NormedValue;
        //======================= Functions ======================================


        public EnumDataFormat Format 
        { 
            get
            {
                return m_eFormat;
            }
            set
            {
                m_eFormat = value;
            }
        }

        /// <summary>
        /// Maps a base unit to a time pattern; only the presence of DD, dd, HH, hh, MM and mm
        /// matters, upper case forcing a two-digit field and lower case printing it only when
        /// non-zero.
        /// </summary>
        private Dictionary<string, string> m_FormatStr = new Dictionary<string, string>();

        public void SetNiceFormatStr(string BaseUnit , string FormatStr )
        {
            m_FormatStr[BaseUnit] = FormatStr;
        }

        /// <summary>
        /// Splits the absolute value into whole days, hours and minutes plus the remaining seconds,
        /// then builds the text field by field. A unit missing from the pattern table or a zero
        /// value falls back to scientific ToString. Once a field is printed, every later field is
        /// printed with two digits. For 3725.5 with "hh:mm:ss" the result is "1h02m5.500s": "hh"
        /// prints "1h", and the printed flag forces "02m".
        /// </summary>
        public string ToFormattedTimeString()
        {
            double val = Math.Abs(m_Value);

            string strFormat = "";
            try
            {
                strFormat = m_FormatStr[BaseUnit];
            }
            catch (KeyNotFoundException)
            {
                return ToString(EnumDataFormat.eScientific);
            }
            if (val > 0 )
            {

                // Dividing the value by its magnitude gives +1 or -1; only a minus is printed.
                int sign = (int)Math.Round(m_Value / Math.Abs(m_Value));
                int min = (int)Math.Floor((val/ 60.0));
                int h   = (int)Math.Floor((val/ 3600.0));
                int d   = (int)Math.Floor((val/ 86400.0));

                // Each larger unit is subtracted from the next smaller count so that min stays
                // below 60 and h below 24; for 3725.5, min 62 and h 1 become min 2 and h 1,
                // leaving s at 5.5.
                min -= h * 60;
                h -= d *24;
                
                double s = val - (d*86400.0 + h*3600.0 + min*60.0);


                String result = sign < 0 ? "-" : "";

                bool valuePrinted = false;
                if (strFormat.IndexOf("DD") >= 0)
                {
                    result += d.ToString("D02") + "d";
                    valuePrinted = true;
                }
                else if (strFormat.IndexOf("dd") >= 0)
                {
                    if (d > 0 )
                    {
                        result += d.ToString() + "d";
                        valuePrinted = true;
                    }
                }
                else 
                {
                    // Without any day token the days are carried into the hours, and further down
                    // the hours are carried into minutes when no hour token is present.
                    h += d * 24;
                }

                if (strFormat.IndexOf("HH") >= 0 || valuePrinted == true)
                {
                    result += h.ToString("D02") + "h";
                }
                else if (strFormat.IndexOf("hh") >= 0)
                {
                    if (h > 0 ) 
                    {
                        result += h.ToString() + "h";
                        valuePrinted = true;
                    }
                }
                else
                {
                    min += h * 60;
                }


                if (strFormat.IndexOf("MM") >= 0 || valuePrinted == true)
                {
                    result += min.ToString("D02") + "m";
                }
                else if (strFormat.IndexOf("mm") >= 0)
                {
                    if (min > 0)
                    {
                        result += min.ToString() + "m";
                        valuePrinted = true;
                    }
                }
                else
                {
                    // Reached when no earlier field was printed and the pattern has no minute
                    // token; the value then prints in scientific form.
                    return ToString(EnumDataFormat.eScientific);
                }
                result += s.ToString("F03") + "s";
                return result;
            }
  

            return ToString(EnumDataFormat.eScientific);
        }

        /// <summary>
        /// Only the base unit "s" gets the time format; every other unit uses the scientific
        /// format.
        /// </summary>
        public string ToNiceFormattedString()
        {
            if (BaseUnit.Equals("s") == true)
                return ToFormattedTimeString();

            return ToString(EnumDataFormat.eScientific);
        }


        /// <summary>
        /// With a base unit the value prints as a two-decimal mantissa followed by the SI-prefixed
        /// unit. Trailing zeros and then a trailing separator are dropped unless
        /// ShowRoundedZeroDigits is set, so "1.50" becomes "1.5" and "2.00" becomes "2"; eNice
        /// hands the value to the time format. Without a base unit the plain branch below is used.
        /// </summary>
        public string ToString(EnumDataFormat eFormat)
        {
            if (m_BaseUnit != String.Empty)
            {
                if (eFormat == EnumDataFormat.eNice)
                {
                    return ToNiceFormattedString();
                }

                String unit = GetPotentialBaseUnit(m_Value, m_BaseUnit);
                String val = GetNiceValueMantisse(EnumSIPotentials.eNone, 2);
                if( ! m_ShowRoundedZeroDigits )
                {
                    char[] charset = "0".ToCharArray();
                    val = val.TrimEnd(charset);
                    if (val.EndsWith(".") || val.EndsWith(","))
                    {
                        charset = ".,".ToCharArray();
                        val = val.TrimEnd(charset);
                    }
                }
                return val + " " + unit;
            }

            double dValue = m_Value;
            string strFixed = "";
            // Values whose magnitude is outside 0.001..999999 are scaled by an SI power. Zero is not
            // scaled.
            if (dValue != 0 && (Math.Abs(dValue) > 999999 || Math.Abs(dValue) < 0.001))
            {
                int nPotenz = RALVONOUnits.GetNextPotential(NormalizeDoubleValue(dValue, 0).Exponent);
                // Divides by the chosen power of ten and rounds to two decimals; the power is then
                // written as a "10E" suffix by GetScientificNominator.
                dValue = Math.Round(dValue / Math.Pow(10, nPotenz), 2);
                strFixed = dValue.ToString() + " " + GetScientificNominator(m_Value);
            }
            else
            {
                dValue = Math.Round(dValue, 2);
                string format = CreateFormatString(2);
                strFixed = string.Format(format, dValue.ToString());
            }


            return strFixed;
        }
        /// <summary>
        /// Uses the Format property, which keeps the default EnumDataFormat value until it is
        /// assigned.
        /// </summary>
        public override string ToString()
        {
            return ToString(this.Format);
        }

        /// <summary>
        /// Works like the ToString branches but with the caller's number of decimals, no
        /// trailing-zero trimming and no time format.
        /// </summary>
        public string ToStringPrecision( int precision )
        {
            if (m_BaseUnit != String.Empty)
            {
                string unit = GetPotentialBaseUnit(m_Value, m_BaseUnit);
                string val = GetNiceValueMantisse(EnumSIPotentials.eNone, precision );
                return val + " " + unit;
            }
            Double dValue = m_Value;
            string dFixed;

            if (dValue != 0 && (Math.Abs(dValue) > 999999 || Math.Abs(dValue) < 0.001))
            {
                int nPotenz = RALVONOUnits.GetNextPotential(NormalizeDoubleValue(dValue, 0).Exponent);

                dValue = Math.Round(dValue / Math.Pow(10, nPotenz), precision);


                dFixed = dValue.ToString() + GetScientificNominator(m_Value);
            }
            else
            {
                dValue = Math.Round(dValue, precision);
                dFixed = dValue.ToString();
            }

            return dFixed;

        }

        /// <summary>
        /// Splits the value into a sign-carrying mantissa from 1 up to under 10 and MagExponent =
        /// floor(log10 |value|); zero keeps MagExponent and Exponent at 0. For -0.05, log10 0.05 is
        /// about -1.30, so MagExponent is -2 and Mantisse -5. precision only affects
        /// MantisseRounded.
        /// </summary>
        private NormedDouble NormalizeDoubleValue( Double dValue , int precision )
        {
            NormedDouble val = new NormedDouble();
            Double dTemp = Math.Abs(dValue);
            if (dTemp != 0)  // mantsisse=1*10^(n+1)  m =log(d)-n+1
            {
                val.Exponent = Math.Log10(dTemp);
                // ForceNiceTableOutput lowers only the exact Exponent by one, which shifts later
                // prefix choices down while MagExponent and Mantisse stay as computed.
                if (ForceNiceTableOutput == true)
                    val.Exponent -= 1.0;
                val.MagExponent = (int)Math.Floor(Math.Log10(dTemp));
            }
            else
                val.MagExponent = 0;
            dTemp *= Math.Pow(10, -val.MagExponent);

            val.Mantisse = dTemp * (dValue < 0 ? -1 : 1);
            val.ValueNormed = val.Mantisse * Math.Pow(10, val.MagExponent);


            val.MantisseRounded = Math.Round(val.Mantisse, precision);


            // The digit parts are taken from the culture's text form, split at '.' or ',';
            // Mantisse 1.2345 gives Significant 1 and FractionMantisse 2345, and a whole number
            // leaves both at 0.
            char[] separator = { '.', ',' };



            String strVal = val.Mantisse.ToString();
            String[] Fraction = strVal.Split(separator);


            String strValNormed = val.ValueNormed.ToString();
            String[] FractionValue = strValNormed.Split(separator);

            if (FractionValue.GetLength(0) == 2)
                val.FractionValue = Convert.ToDouble(FractionValue[1]);

            if (Fraction.GetLength(0) == 2)
            {
                val.Significant = Convert.ToDouble(Fraction[0]);
                val.FractionMantisse = Convert.ToDouble(Fraction[1]);
            }

            return val;
        }

        public NormedDouble NormedValue
        {
            get
            {
                return m_NormedValue;
            }
        }

        private String m_BaseUnit="m";
        public String BaseUnit
        {
            get { return m_BaseUnit; }
            set { m_BaseUnit = value; }
        }

        private String m_Unit = "";
        /// <summary>
        /// Set only by GetNiceValueMantisse and CreateFullSIString, which also set ValueString.
        /// </summary>
        public String Unit
        {
            get { return m_Unit; }
        }

        private String m_ValueString = "";
        public String ValueString
        {
            get { return m_ValueString; }
        }

        /// <summary>
        /// Read by NormalizeDoubleValue, so it affects every prefix choice made after it is set.
        /// </summary>
        public bool ForceNiceTableOutput;
        public double Value
        {

            get
            {
                return m_Value;
            }
            set
            {
                m_Value = value;
                m_NormedValue = NormalizeDoubleValue(m_Value, 0);
            }
        }

        private int m_Exponent;
        /// <summary>
        /// Returns the power last stored by GetNiceValueMantisse or CreateFullSIString, not
        /// NormedValue.MagExponent; it is 0 until one of them stores a power.
        /// </summary>
        public int MagExponent 
        {
            get
            {
                return m_Exponent;
            }
        }
        private bool m_ShowRoundedZeroDigits = false;
        public bool ShowRoundedZeroDigits
        {
            get
            {
                return m_ShowRoundedZeroDigits;
            }
            set
            {
                m_ShowRoundedZeroDigits = value;
            }
        }
        public NormedDouble GetNormalizedValue(double val, int precision)
        {
            return NormalizeDoubleValue(val, precision);
        }

        /// <summary>
        /// Picks the power from log10 of the value directly rather than through
        /// NormalizeDoubleValue, so ForceNiceTableOutput has no effect here; the value is then
        /// divided by that power of ten and rounded.
        /// </summary>
        public String GetNiceValue(double dValue, int precision)
        {


            EnumSIPotentials eWantedPotenz = (EnumSIPotentials)RALVONOUnits.GetNextPotential(Math.Log10(dValue));


            dValue = Math.Round(dValue / Math.Pow(10, (int)eWantedPotenz), precision);


            return dValue.ToString();

        }
        /// <summary>
        /// A given power is used as it is; eNone means one is chosen from the value.
        /// </summary>
        public String GetNiceValue(double dValue, int precision, EnumSIPotentials eWantedPotenz)
        {
            int nPotenz = 0;
            if (eWantedPotenz != EnumSIPotentials.eNone)
            {
                nPotenz = (int)eWantedPotenz;
            }
            else
            {
                nPotenz = RALVONOUnits.GetNextPotential(Math.Log10(dValue));
            }

            dValue = Math.Round(dValue / Math.Pow(10, nPotenz), precision);

            return dValue.ToString();

        }

        /// <summary>
        /// Formats m_Value with nPrecision decimals after dividing by the given or chosen power,
        /// storing the number text in m_ValueString and the unit text in m_Unit; m_Exponent changes
        /// only when the power is chosen here. With no base unit the unit reads "* 10E" plus the
        /// power, or is empty for power 0.
        /// </summary>
        public string CreateFullSIString(EnumSIPotentials eWantedPotenz, int nPrecision)
        {

            String retString = "";
            double dValue = 0;

            if (eWantedPotenz != EnumSIPotentials.eNone)
            {

                dValue = m_Value / Math.Pow(10, (int)eWantedPotenz);
            }
            else
            {
                NormedDouble d = NormalizeDoubleValue(m_Value, 0);
                eWantedPotenz = (EnumSIPotentials)RALVONOUnits.GetNextPotential(d.Exponent);
                dValue = m_Value / Math.Pow(10, (int)eWantedPotenz);
                m_Exponent = (int)eWantedPotenz;
            }


            string Format = CreateFormatString(nPrecision);

            if (m_BaseUnit.Length == 0)
            {
                m_Unit = (int)eWantedPotenz != 0 ? "10E" + ((int)eWantedPotenz).ToString() : "";
                if (m_Unit.Length > 0)
                    m_Unit = "* " + m_Unit;
            }

            else
                m_Unit = RALVONOUnits.GetUnitPotentialNominator((int)eWantedPotenz) + m_BaseUnit.ToString();

            retString = m_ValueString = string.Format(Format, dValue);
            retString = retString + " " + m_Unit;

            return retString;
        }

        /// <summary>
        /// Exponent is passed to GetNextPotential as a decimal logarithm, so it selects the prefix
        /// for ten to that power.
        /// </summary>
        public string GetPotentialBaseUnit(int Exponent, string BaseUnit)
        {
            string unit = "";

            EnumSIPotentials eWantedPotenz = (EnumSIPotentials)RALVONOUnits.GetNextPotential(Exponent);
            unit = RALVONOUnits.GetUnitPotentialNominator((int)eWantedPotenz) + BaseUnit.ToString();

            return unit;

        }

        public string GetPotentialBaseUnit(Double dValue, string BaseUnit)
        {
            string unit = "";
            NormedDouble d = NormalizeDoubleValue(dValue, 0);

            EnumSIPotentials eWantedPotenz = (EnumSIPotentials)RALVONOUnits.GetNextPotential(d.Exponent);
            unit = RALVONOUnits.GetUnitPotentialNominator((int)eWantedPotenz) + BaseUnit;

            return unit;
        }

        /// <summary>
        /// The prefix is chosen for the square root, and the scaled root is squared again, so the
        /// prefix applies to the length and the result reads as value (prefix+unit)².
        /// </summary>
        public string GetQuadraticBaseUnit(Double dQuadraticValue, string BaseUnit, int nPrecision)
        {
            string retString = "";
            string unit = "";
            double dValue = 0;

            dValue = Math.Sqrt(dQuadraticValue);

            NormedDouble normed = NormalizeDoubleValue(dValue, nPrecision);

            EnumSIPotentials strPotenz = (EnumSIPotentials)RALVONOUnits.GetNextPotential(normed.Exponent);
            dValue = dValue / Math.Pow(10, (int)strPotenz);

            unit = RALVONOUnits.GetUnitPotentialNominator((int)strPotenz);

            dValue = Math.Round(dValue * dValue, nPrecision);

            retString = dValue.ToString() + " (" + unit + BaseUnit + ")²";

            return retString;
        }


        public int GetNiceExponent(Double dValue)
        {


            int retVal = 0;

            NormedDouble normed = NormalizeDoubleValue(dValue, 0);

            EnumSIPotentials eWantedPotenz = (EnumSIPotentials)RALVONOUnits.GetNextPotential(normed.Exponent);

            retVal = (int)eWantedPotenz;

            return retVal;




        }

        /// <summary>
        /// Formats val instead of the stored value by swapping it into m_Value and back; the fields
        /// that CreateFullSIString sets keep the results for val.
        /// </summary>
        public string CreateFullString(Double val, int nPrecision)
        {

            NormedDouble normed = NormalizeDoubleValue(val, 0);

            EnumSIPotentials eWantedPotenz = (EnumSIPotentials)RALVONOUnits.GetNextPotential(normed.Exponent);

            double storedValue = m_Value;
            m_Value = val;
            string retString = CreateFullSIString(eWantedPotenz, nPrecision);
            m_Value = storedValue;
            return retString;

        }
        /// <summary>
        /// The result is m_Value divided by the given or chosen power and formatted with nPrecision
        /// decimals through CreateFormatString; m_Exponent, m_Unit and m_ValueString are updated as
        /// a side effect.
        /// </summary>
        public string GetNiceValueMantisse(EnumSIPotentials eWantedPotenz, int nPrecision)
        {
            String Format = "{0:e}";


            double dValue = 0;


            if (eWantedPotenz == EnumSIPotentials.eNone)
            {
                NormedDouble d = NormalizeDoubleValue(m_Value, 0);
                eWantedPotenz = (EnumSIPotentials)RALVONOUnits.GetNextPotential(d.Exponent);
                dValue = m_Value / Math.Pow(10, (int)eWantedPotenz);
                m_Exponent = (int)eWantedPotenz;
                m_Unit = RALVONOUnits.GetUnitPotentialNominator((int)eWantedPotenz) + m_BaseUnit;
            }
            else
            {
                NormalizeDoubleValue(m_Value, nPrecision);
                dValue = m_Value / Math.Pow(10, (int)eWantedPotenz);
                m_Exponent = (int)eWantedPotenz;
                m_Unit = RALVONOUnits.GetUnitPotentialNominator((int)eWantedPotenz) + m_BaseUnit;
            }



            Format = CreateFormatString(nPrecision);


            m_ValueString = string.Format(Format, dValue);

            return m_ValueString;
        }

        /// <summary>
        /// Empty text when the chosen power is 0, otherwise "10E" followed by the power.
        /// </summary>
        public string GetScientificNominator(Double val)
        {
            String strRetVal = "";

            NormedDouble d = NormalizeDoubleValue(val, 0);

            EnumSIPotentials eWantedPotenz = (EnumSIPotentials)RALVONOUnits.GetNextPotential(d.Exponent);

            int nPotenz = (int)eWantedPotenz;

            if (nPotenz != 0)
            {
                if (val < 1)
                    strRetVal = "10E" + nPotenz.ToString();
                else
                    strRetVal = "10E" + nPotenz.ToString();
            }

            return strRetVal;
        }

        /// <summary>
        /// Builds a composite format item: 3 gives "{0:0.000}" and 0 gives "{0:0}".
        /// </summary>
        public string CreateFormatString(int nPrecision)
        {
            string strPart = "{0:0";

            if (nPrecision > 0)
            {
                strPart += ".";
            }

            for (int nFilling = 0; nFilling < nPrecision; nFilling++)
            {
                strPart += "0";
            }

            strPart += "}";

            return strPart;
        }

    }


  }
