/*
 * Stores a double with a unit string and renders it as text. A power of ten is chosen through
 * LMSUnits.GetNextPotential, and the unit gets the prefix from LMSUnits.GetUnitPotentialNominator.
 * NormalizeDoubleValue is the shared core: it splits a value into mantissa and power of ten, and
 * nearly every formatter feeds its Exponent into GetNextPotential. Setting Value recomputes
 * NormedValue. GetNiceValueMantisse and CreateFullSIString also store the prefixed unit, the value
 * text and usually the chosen power in fields read by Unit, ValueString and MagExponent. Seconds
 * can be shown as day, hour and minute text through a per-unit format string.
 */
using System;
using CommonDataStructures.SISystem;
using System.Collections.Generic;

namespace CommonDataStructures.SISystem
{
    /// <summary>
    /// Simple Quantitity class... can contain values and units
    /// </summary>
    public class LMSQuantity
    {
        /// value
        private double m_Value;
        /// normed value
        private NormedDouble m_NormedValue;
        /// exponent
        private int m_Exponent;
        /// Should zero digits be shown (e.g. in table output -> Load/PositionDataTable)?
        private bool m_ShowRoundedZeroDigits;
        /// Lowers the normalized exponent by one (nicer table output)
        public bool ForceNiceTableOutput;
        /// <summary>
        /// Display format used for ToString methods
        /// </summary>
        private EnumDataFormat m_eFormat = EnumDataFormat.eScientific;
        
        /// <summary>
        /// Format enums
        /// </summary>
        internal enum EnumFormatType
        {
            Normal,
            Scientific,
            Fixed,
        }

        /// <summary>
        /// Maps a base unit to its time format string; ToFormattedTimeString looks up the entry for
        /// the current BaseUnit.
        /// </summary>
        private Dictionary<String, String> m_FormatStr = new Dictionary<String, String>();
        
        /// <summary>
        /// Constructor
        /// <param name="Value">Value to store</param>
        /// <param name="Unit">Corresponding unit</param>
        /// </summary>
        public LMSQuantity(double Value, string Unit)
        {
            // The "m" field initializer is always overwritten here; the parameterless constructor
            // passes "", which sends ToString down its unitless path.
            m_Value = Value;
            m_BaseUnit = Unit;
            // NormedValue stays in step with m_Value only here and in the Value setter; changing
            // BaseUnit or ForceNiceTableOutput later does not refresh it.
            m_NormedValue = NormalizeDoubleValue(m_Value, 0);

            // Every instance starts with a seconds format: no day token, so days fold into hours,
            // and lowercase hh/mm, so hours and minutes print only when nonzero.
            m_FormatStr["s"] = "hh:mm:ss";
        }
        
        /// <summary>
        /// Constructor
        /// Will create a new Quantity without value and unit
        /// </summary>
        public LMSQuantity() : this(0.0, "") { }
        
        /// <summary>
        /// Either SI, Scientific, Smart or Default can be used for display
        /// </summary>
        public EnumDataFormat Format 
        {
            set { m_eFormat = value; }
            get { return m_eFormat; }
        }

        /// <summary>
        /// Der Formatierungsstring für Zeiten ist an die Basiseinheitengebunden
        /// z.B. "s". So kann er für geparste xml-files aus Datafile.def hinterlegt werden.
        /// Als Konvention gilt, dass immer kleine/große HH MM SS DD kommen sollen.
        /// Sind Tage, Stunden oder Minuten = 0, so werden sie im Ausgabestring nicht aufgeführt.
        /// In der Textbox selbst (Excel-Ähnlich) können Tage, Stunden und Minuten überflüssig sein.
        /// z.B.:
        ///  - 90min = 1:30h
        ///  - 1d = 24h
        ///  - 3660s = 1,1h = 61min = 1610s
        /// Man könnte aber auch "h:m:s" erwarten. Wichtig ist die Verallgemeinerung.
        /// </summary>
        public void SetNiceFormatStr(string BaseUnit, string FormatStr)
        {
            // Replaces any earlier entry for that unit; the dictionary is per instance, so each
            // quantity needs its own call.
            m_FormatStr[BaseUnit] = FormatStr;
        }

        /// <summary>
        /// Splits |m_Value| seconds into days, hours, minutes and fractional seconds, appending
        /// parts by the tokens in the format stored for BaseUnit. Uppercase DD/HH/MM always prints
        /// a two-digit part, lowercase prints a part only when nonzero, and a missing day or hour
        /// token folds that part into the next smaller one. After days print, or hours through
        /// lowercase hh, every later part down to minutes prints zero-padded.
        /// </summary>
        public string ToFormattedTimeString()
        {
            double Value = System.Math.Abs(m_Value);
            string FormatString = "";

            try
            {
                // The indexer throws for a unit with no stored format, which falls back to the
                // generic output.
                FormatString = m_FormatStr[BaseUnit];
            }
            catch (KeyNotFoundException)
            {
                // eScientific is not eTimeFormat, so this ToString call cannot come back here.
                return ToString(EnumDataFormat.eScientific);
            }

            if (Value > 0)
            {
                // Only decides the "-" prefix; all parts below are computed from the absolute
                // value.
                int VorZeichen = (int)System.Math.Round(m_Value / System.Math.Abs(m_Value));

                int Minuten, Stunden, Tage;

                // Example 90061.5 s: Minuten 1501, Stunden 25, Tage 1; after the two subtractions
                // Minuten is 1, Stunden 1 and Rest 1.5.
                Minuten = (int)System.Math.Floor(Value / 60);
                Stunden = (int)System.Math.Floor(Value / 3600);
                Tage = (int)System.Math.Floor(Value / 86400);

                Minuten -= Stunden * 60;
                Stunden -= Tage * 24;

                double Rest = Value - (Tage * 86400 + Stunden * 3600 + Minuten * 60);

                string ts = (VorZeichen < 0) ? "-" : "";
                bool bRelax = false;

                // Continuing the example with the default "hh:mm:ss": no day token adds 24 to give
                // 25 hours, hh prints "25h" and sets bRelax, minutes print "01m", giving
                // "25h01m1.500s" (decimal separator from the current culture).
                if (FormatString.IndexOf("DD") >= 0)
                {
                    ts += Tage.ToString("D02") + "d";
                    bRelax = true;
                }
                else
                {
                    if (FormatString.IndexOf("dd") >= 0)
                    {
                        if (Tage > 0)
                        {
                            ts += Tage.ToString() + "d";
                            bRelax = true;
                        }
                    }
                    else
                        Stunden += Tage * 24;
                }

                if (FormatString.IndexOf("HH") >= 0 || bRelax)
                {
                    ts += Stunden.ToString("D02") + "h";
                }
                else
                {
                    if (FormatString.IndexOf("hh") >= 0)
                    {
                        if (Stunden > 0)
                        {
                            ts += Stunden.ToString() + "h";
                            bRelax = true;
                        }
                    }
                    else
                        Minuten += Stunden * 60;
                }

                // With neither MM nor mm, the minutes would have nowhere to go, so the whole value
                // falls back to generic output.
                if (FormatString.IndexOf("MM") >= 0 || bRelax)
                {
                    ts += Minuten.ToString("D02") + "m";
                }
                else
                {
                    if (FormatString.IndexOf("mm") >= 0)
                    {
                        if (Minuten > 0)
                        {
                            ts += Minuten.ToString() + "m";
                            bRelax = true;
                        }
                    }
                    else
                        return ToString(EnumDataFormat.eScientific);
                }

                //Sekunden immer vorhanden
                ts += Rest.ToString("F03") + "s";

                return ts;
            }

            // Reached for zero, and for NaN, since neither is greater than 0.
            return ToString(EnumDataFormat.eScientific);
        }    

        /// <summary>
        /// Converts to string, e.g. 300s == 5:00h.
        /// After call to SetNiceFormatStr (e.g.: "s" -> "DD:hh:mm:ss")...
        /// </summary>
        /// <returns></returns>
        public string ToNiceFormattedString()
        {
            // Only the base unit "s" gets time formatting; ToString with eTimeFormat also routes
            // here.
            if (BaseUnit.Equals("s"))
            {
                return ToFormattedTimeString();
            }
            return ToString(EnumDataFormat.eScientific);

        }

        /// <summary>
        /// Converts to String; format depends upon eFormat and
        /// value.
        /// </summary>
        /// <param name="eFormat"></param>
        /// <returns></returns>
        public string ToString(EnumDataFormat eFormat)
        {
            // eTimeFormat is the only format value tested; any other produces the same output.
            // With a unit, that is a two-decimal scaled mantissa plus the prefixed unit; without
            // one, a plain or "10E"-suffixed number.
            if (m_BaseUnit != String.Empty)
            {
                if (eFormat == EnumDataFormat.eTimeFormat)
                {
                    return ToNiceFormattedString();
                }

                // Both calls derive the power from NormalizeDoubleValue(m_Value).Exponent through
                // GetNextPotential, so prefix and scaled mantissa agree; GetNiceValueMantisse also
                // updates Unit, ValueString and MagExponent.
                string t1 = GetPotentialBaseUnit(m_Value, m_BaseUnit);
                string t2 = GetNiceValueMantisse(EnumSIPotentials.eNone, 2);
                // Trailing zeros go first, then a dangling separator of either culture: "2.50"
                // becomes "2.5", and "3.00" becomes "3." and then "3".
                if (this.m_ShowRoundedZeroDigits == false) // use trim the end digits of values
                {
                    string toTrim = "0";
                    char[] zeroChar = toTrim.ToCharArray();
                    t2 = t2.TrimEnd(zeroChar);
                    if (t2.EndsWith(".") || t2.EndsWith(",")) 
                    {
                        toTrim = ".,";
                        zeroChar = toTrim.ToCharArray();
                        t2 = t2.TrimEnd(zeroChar);
                    }
                }
                return t2 + " " + t1;
            }
            else
            {
                double value = m_Value;
                string retVal;
                // Unitless values whose magnitude is outside [0.001, 999999] are scaled by the power
                // of their "10E" suffix and given that suffix. Zero is not scaled.
                if (value != 0 && (System.Math.Abs(value) > 999999 || System.Math.Abs(value) < 0.001))
                {
                    // GetScientificNominator recomputes the same power from m_Value, so the scaled
                    // number and its "10E" suffix match.
                    int potential = LMSUnits.GetNextPotential( NormalizeDoubleValue(value, 0).Exponent );
                    value = System.Math.Round( value / System.Math.Pow(10.0, potential) , 2);
                    retVal = value.ToString() + " " + GetScientificNominator(m_Value);
                }
                else
                {
                    value = System.Math.Round(value, 2);
                    string sFormat = this.CreateFormatString(2);
                    retVal = String.Format(sFormat, value.ToString());
                }
                return retVal;
            }
        }
        
        /// <summary>
        /// ToString() override, will return a string in current format (SI/smart/scientific/default)
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this.ToString(this.Format);
        }
        
        /// <summary>
        /// Specify the precision for rounding the value when converting into a string.
        /// </summary>
        /// <returns></returns>
        public string ToStringPrecision( int precision )
        {
            if( m_BaseUnit != String.Empty)
            {
                string t1 = GetPotentialBaseUnit(m_Value, m_BaseUnit);
                string t2 = GetNiceValueMantisse(EnumSIPotentials.eNone, precision);
 
                return t2 + " " + t1;
            }
            else
            {
                double value = m_Value;
                string retVal;
                if ( value != 0 && (System.Math.Abs(value) > 999999 || System.Math.Abs(value) < 0.001) )
                {
                    int potential = LMSUnits.GetNextPotential( NormalizeDoubleValue(value, 0).Exponent );
                    value = System.Math.Round( value / System.Math.Pow(10.0, potential) , precision);
                    retVal = value.ToString() + GetScientificNominator(m_Value);
                }
                else
                {
                    value = System.Math.Round(value, precision);
                    retVal = value.ToString();
                }
                return retVal;
            }
        }        

        /// <summary>
        /// Splits dValue into a signed mantissa of roughly 1 to 10 and an integer MagExponent, e.g.
        /// -4200 gives Mantisse about -4.2 and MagExponent 3. Exponent keeps the unrounded log10
        /// (about 3.62) that callers pass to GetNextPotential, lowered by 1 when
        /// ForceNiceTableOutput is set. For zero, MagExponent and Mantisse are 0 and Exponent keeps
        /// its constructed value. precision only affects MantisseRounded.
        /// </summary>
        private NormedDouble NormalizeDoubleValue(double dValue, int precision)
        {
            NormedDouble newDbl = new NormedDouble();
            double dTmpValue = System.Math.Abs(dValue);
            
            if (dTmpValue!=0.0) 
            {
                newDbl.Exponent = System.Math.Log10(dTmpValue);
                if (this.ForceNiceTableOutput)
                {
                    newDbl.Exponent -= 1;
                }
                newDbl.MagExponent = (int)System.Math.Floor(System.Math.Log10(dTmpValue));
            } 
            else 
            {
                newDbl.MagExponent = 0;
            } 
            dTmpValue = dTmpValue * System.Math.Pow( 10.0, -System.Convert.ToDouble(newDbl.MagExponent) );

            newDbl.Mantisse = dTmpValue * (dValue<0 ? -1 : 1);
            newDbl.ValueNormed = newDbl.Mantisse * System.Math.Pow(10.0, System.Convert.ToDouble(newDbl.MagExponent));
            newDbl.MantisseRounded = System.Math.Round(newDbl.Mantisse, precision);

            char[] commaChars = ".,".ToCharArray();
            // The parts come from the current-culture text of each number split at "." or ",";
            // e.g. Mantisse 4.25 gives Significant 4 and FractionMantisse 25. Text with no
            // separator leaves those fields unset.
            String sMantisse = newDbl.Mantisse.ToString();
            String[] partsMantisse = sMantisse.Split( commaChars );
            String sNormedValue = newDbl.ValueNormed.ToString();
            String[] partsNormedValue = sNormedValue.Split( commaChars );
            if( partsNormedValue.GetLength(0) == 2 )
            {
                newDbl.FractionValue = System.Convert.ToDouble( partsNormedValue[1] );
            }
            if( partsMantisse.GetLength(0) == 2 )
            {
                newDbl.Significant = System.Convert.ToDouble( partsMantisse[0] );
                newDbl.FractionMantisse = System.Convert.ToDouble( partsMantisse[1] );
            }
            return newDbl;
        }

        /// <summary>
        /// Returns the normed (without SI/scientific pre-/suffix) value
        /// </summary>
        public NormedDouble NormedValue 
        { 
            get { return m_NormedValue; }
        }

        /// <summary>
        /// Einheit ohne die Nominatoren (z.B. "m", noch besser wäre aber "meter" => 65m, 800cm)
        /// </summary>
        private String m_BaseUnit = "m";      
        /// <summary>
        /// Returns the Base Unit (Useful for Expoentinal-Format if no Value is available)
        /// </summary>
        public String BaseUnit
        { 
            get { return m_BaseUnit; }
            set { m_BaseUnit = value; }
        }

        /// <summary>
        /// Einheit wie z.B. "mW"
        /// </summary>
        private String m_Unit = "";      
        /// <summary>
        /// Filled only as a side effect of GetNiceValueMantisse or CreateFullSIString; empty until
        /// one of them runs.
        /// </summary>
        public String Unit
        { 
            get { return m_Unit; }
        }

        /// <summary>
        /// Wert als String (z.B. "3.1415")
        /// </summary>
        private String m_ValueString = "";
        /// <summary>
        /// Same as Unit: holds the number text from the last GetNiceValueMantisse or
        /// CreateFullSIString call.
        /// </summary>
        public String ValueString
        { 
            get { return m_ValueString; }
        }

        public double Value
        { 
            // NormedValue is a snapshot taken here, including the ForceNiceTableOutput setting at
            // this moment.
            set 
            { 
                m_Value = value; 
                m_NormedValue = NormalizeDoubleValue(m_Value, 0); 
            }
            get { return m_Value; }
        }

        /// <summary>
        /// Returns the power last chosen by GetNiceValueMantisse, or by CreateFullSIString when it
        /// picks the power itself, not NormedValue.MagExponent; 0 until then.
        /// </summary>
        public int MagExponent
        {
            get { return m_Exponent; }
        }

        public bool ShowRoundedZeroDigits
        {
            get { return m_ShowRoundedZeroDigits; }
            set { m_ShowRoundedZeroDigits = value; }
        }


        public NormedDouble GetNormalizedValue(double val, int precision)
        {
            return NormalizeDoubleValue( val, precision );
        }


        /// <summary>
        /// Takes log10 of dValue directly rather than of its absolute value, so zero or negative
        /// input hands -infinity or NaN to GetNextPotential; ForceNiceTableOutput has no effect
        /// here.
        /// </summary>
        public String GetNiceValue( double dValue, int precision )
        {
            EnumSIPotentials eFormat = (EnumSIPotentials)LMSUnits.GetNextPotential( System.Math.Log10(dValue) );
            dValue = System.Math.Round( dValue / System.Math.Pow(10.0, (int)eFormat), precision);
            return dValue.ToString();
        }


        /// <summary>
        /// eNone picks the power as the overload above does; any other value's enum number is used
        /// directly as the power of ten.
        /// </summary>
        public String GetNiceValue( double dValue, int precision, EnumSIPotentials eWantedPotenz)
        {
            int potenz = 0;
            if (eWantedPotenz != EnumSIPotentials.eNone)
            {
                potenz = (int)eWantedPotenz;
            }
            else
            {
                potenz = LMSUnits.GetNextPotential( System.Math.Log10(dValue) );
            }
            dValue = System.Math.Round( dValue / System.Math.Pow(10.0, potenz), precision);
            return dValue.ToString();
        }

        /// <summary>
        /// With a base unit, the suffix is prefix plus base unit. Without one, it is "*
        /// 10E&lt;n&gt;", or nothing for power 0. Example: no unit, m_Value 4200, a power of 3 and
        /// nPrecision 1 give "4.2 * 10E3". m_Exponent changes only when the power is chosen here.
        /// </summary>
        public String CreateFullSIString(EnumSIPotentials eWantedPotenz, Int32 nPrecision)
        {
            String sRetVal = "";
            double value = 0;
            if (eWantedPotenz != EnumSIPotentials.eNone)
            {
                value = m_Value / System.Math.Pow(10.0, (int)eWantedPotenz);
            }
            else
            {
                NormedDouble tmp = NormalizeDoubleValue( m_Value , 0);
                eWantedPotenz = (EnumSIPotentials)LMSUnits.GetNextPotential( tmp.Exponent );
                value = m_Value / System.Math.Pow(10.0, (int)eWantedPotenz);
                m_Exponent = (int)eWantedPotenz;
            }
            String sFormat = CreateFormatString( nPrecision );  

            if (m_BaseUnit.Length==0) 
            {
                m_Unit = (int)eWantedPotenz != 0 ? "10E" + ((int)eWantedPotenz).ToString() : "";
                if (m_Unit.Length>0) 
                    m_Unit = "* " + m_Unit;
            }
            else
            {
                m_Unit = LMSUnits.GetUnitPotentialNominator((int)eWantedPotenz) + m_BaseUnit.ToString();
            }

            m_ValueString = sRetVal = String.Format(sFormat, value);
            sRetVal = sRetVal + " " + m_Unit;
            return sRetVal;            
            
        }

        /// <summary>
        /// Hands the integer straight to GetNextPotential; a call with a double value resolves to
        /// the overload below, which normalizes first.
        /// </summary>
        public string GetPotentialBaseUnit(Int32 Exponent, string BaseUnit)
        {
            String sRetVal = "";
            EnumSIPotentials eWantedPotenz;
            eWantedPotenz = (EnumSIPotentials) LMSUnits.GetNextPotential( Exponent );
            
            sRetVal = LMSUnits.GetUnitPotentialNominator((int)eWantedPotenz) + BaseUnit.ToString();
            return sRetVal;
        }

        /// <summary>
        /// ToString uses this overload, so the prefix follows the same Exponent, including
        /// ForceNiceTableOutput, that GetNiceValueMantisse uses.
        /// </summary>
        public string GetPotentialBaseUnit(double dValue, string BaseUnit)
        {
            String sRetVal = "";
            NormedDouble tmp = NormalizeDoubleValue( dValue , 0);
            
            EnumSIPotentials eWantedPotenz = (EnumSIPotentials) LMSUnits.GetNextPotential( tmp.Exponent );
            
            sRetVal = LMSUnits.GetUnitPotentialNominator((int)eWantedPotenz) + BaseUnit;
            return sRetVal;
        }

        /// <summary>
        /// Picks the prefix from the square root, so it applies to the unit before squaring: for
        /// 4e-6 the root is 0.002, and if the chosen power is -3 the scaled root 2 squares back to
        /// "4 (…m)²".
        /// </summary>
        public String GetQuadraticBaseUnit(double dQuadraticValue, String BaseUnit, Int32 nPrecision)
        {
            String sRetVal = "";
            String sNominator = "";
            double dValue = 0;
            
            dValue = System.Math.Sqrt(dQuadraticValue);
            NormedDouble tmp = NormalizeDoubleValue( dValue , nPrecision);
            
            EnumSIPotentials eWantedPotenz = (EnumSIPotentials) LMSUnits.GetNextPotential( tmp.Exponent );
            dValue = dValue / System.Math.Pow(10.0, (int)eWantedPotenz);
            sNominator = LMSUnits.GetUnitPotentialNominator((int)eWantedPotenz);
            
            dValue = System.Math.Round(dValue*dValue, nPrecision);
            sRetVal = dValue.ToString() + " (" + sNominator + BaseUnit + ")²";

            return sRetVal;
        }
        
        /// <summary>
        /// Same scheme as the squared version using a cube root; Math.Pow with exponent 1/3 returns
        /// NaN for negative input.
        /// </summary>
        public String GetCubedBaseUnit(double dCubedValue, String BaseUnit, Int32 nPrecision)
        {
            String sRetVal = "";
            String sNominator = "";
            double dValue = 0;
            
            dValue = System.Math.Pow(dCubedValue, 1.0/3.0);
            NormedDouble tmp = NormalizeDoubleValue( dValue , nPrecision);
            
            EnumSIPotentials eWantedPotenz = (EnumSIPotentials) LMSUnits.GetNextPotential( tmp.Exponent );
            dValue = dValue / System.Math.Pow(10.0, (int)eWantedPotenz);
            sNominator = LMSUnits.GetUnitPotentialNominator((int)eWantedPotenz);
            
            dValue = System.Math.Round(dValue*dValue*dValue, nPrecision);
            sRetVal = dValue.ToString() + " (" + sNominator + BaseUnit + ")³";

            return sRetVal;
        }

        /// <summary>
        /// Same power selection as the formatters, returned as a number without changing any field.
        /// </summary>
        public Int32 GetNiceExponent( double dValue )
        {
            Int32 nRetVal = 0;
            NormedDouble tmp = NormalizeDoubleValue( dValue , 0);
            
            EnumSIPotentials eWantedPotenz = (EnumSIPotentials) LMSUnits.GetNextPotential( tmp.Exponent );
            nRetVal = (int)eWantedPotenz;
            
            return nRetVal;
        }

        /// <summary>
        /// Swaps val into m_Value so CreateFullSIString formats it, then restores m_Value. The
        /// power is passed in, so m_Exponent keeps its value while Unit and ValueString now
        /// describe val.
        /// </summary>
        public String CreateFullString(double val, Int32 nPrecision)
        {
            NormedDouble tmp = NormalizeDoubleValue( val , 0);
            EnumSIPotentials eWantedPotenz = (EnumSIPotentials) LMSUnits.GetNextPotential( tmp.Exponent );
            double storedValue = m_Value;
            m_Value = val;
            String sRetVal = CreateFullSIString( eWantedPotenz, nPrecision );
            m_Value = storedValue;
            return sRetVal;
        }
        
        /// <summary>
        /// Returns only the number text; the prefixed unit goes to Unit. Both branches store the
        /// power used and the unit.
        /// </summary>
        public String GetNiceValueMantisse(EnumSIPotentials eWantedPotenz , Int32 nPrecision)
        {
            String sRetVal = "";
            double value = 0;
            if (eWantedPotenz == EnumSIPotentials.eNone)
            {
                NormedDouble tmp = NormalizeDoubleValue( m_Value , 0);
                eWantedPotenz = (EnumSIPotentials) LMSUnits.GetNextPotential( tmp.Exponent );
                value = m_Value / System.Math.Pow(10.0, (int)eWantedPotenz);
                m_Exponent = (int)eWantedPotenz;
                m_Unit = LMSUnits.GetUnitPotentialNominator((int)eWantedPotenz) + m_BaseUnit;
            }
            else
            {
                NormedDouble tmp = NormalizeDoubleValue( m_Value , nPrecision);
                value = m_Value / System.Math.Pow( 10.0, (int)eWantedPotenz);
                m_Exponent = (int)eWantedPotenz;
                m_Unit = LMSUnits.GetUnitPotentialNominator((int)eWantedPotenz) + m_BaseUnit;
            }

            sRetVal = CreateFormatString(nPrecision);   
            m_ValueString = String.Format(sRetVal, value);
            return m_ValueString;
        }

        /// <summary>
        /// "10E" plus the chosen power, or an empty string when that power is 0.
        /// </summary>
        public String GetScientificNominator(double val)
        {
            String sRetVal = "";

            NormedDouble tmp = NormalizeDoubleValue( val , 0);
            EnumSIPotentials eWantedPotenz = (EnumSIPotentials) LMSUnits.GetNextPotential( tmp.Exponent );
            Int32 nExponent = (int)eWantedPotenz;

            if (nExponent!=0) 
            {
                if (val<1)
                {
                    sRetVal = "10E"+nExponent.ToString();
                }
                else
                {
                    sRetVal = "10E"+nExponent.ToString();
                }
            }
            return sRetVal;
        }

        /// <summary>
        /// Builds a composite format item with nPrecision fixed decimals: 3 gives "{0:0.000}",
        /// while 0 or a negative count gives "{0:0}".
        /// </summary>
        public String CreateFormatString(Int32 nPrecision)
        {
            String sRetVal = "{0:0";
            if (nPrecision>0)
            {
                sRetVal += ".";
            }

            for (Int32 i = 0; i<nPrecision; i++) 
            {
                sRetVal += "0";
            }
            sRetVal +="}";
            return sRetVal;
        }      
 
    }  //LMSQuantity
}//namespace CommonDataStructures.SISystem
