/*
 * Static lookups used by the quantity formatting code: they turn an SI power into its prefix
 * character, snap a decimal logarithm down to a listed SI power, and turn a base unit type into
 * its symbol. GetNextPotential and GetUnitPotentialNominator are used together, the first choosing
 * the power and the second its prefix. The methods keep no state, so callers use them without an
 * instance.
 */
using System;
namespace LifFileBrowser
{
    public class RALVONOUnits
    {
        public RALVONOUnits()
        {
        }

        /// <summary>
        /// Each listed power maps to the character whose code is the matching EnumSINominator
        /// value; any other power, eNone included, gives an empty string, so unprefixed units print
        /// as the bare base unit.
        /// </summary>
        public static String GetUnitPotentialNominator(int Potenz)
        {
            string nominator = "";
            switch (Potenz)
            {
                case (int)EnumSIPotentials.eYotta:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eYottaCh));
                        break;
                    }
                case (int)EnumSIPotentials.eZeta:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eZetaCh));
                        break;
                    }
                case (int)EnumSIPotentials.eExa:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eExaCh));
                        break;
                    }
                case (int)EnumSIPotentials.ePeta:

                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.ePetaCh));
                        break;
                    }
                case (int)EnumSIPotentials.eTera:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eTeraCh));
                        break;
                    }
                case (int)EnumSIPotentials.eGiga:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eGigaCh));
                        break;
                    }
                case (int)EnumSIPotentials.eMega:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eMegaCh));
                        break;
                    }
                case (int)EnumSIPotentials.eKilo:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eKiloCh));
                        break;
                    }
                case (int)EnumSIPotentials.eMilli:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eMilliCh));
                        break;
                    }

                case (int)EnumSIPotentials.eMikro:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eMikroCh));
                        break;
                    }
                case (int)EnumSIPotentials.eNano:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eNanoCh));
                        break;
                    }
                case (int)EnumSIPotentials.ePiko:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.ePikoCh));
                        break;
                    }
                case (int)EnumSIPotentials.eFemto:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eFemtoCh));
                        break;
                    }
                case (int)EnumSIPotentials.eAtto:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eAttoCh));
                        break;
                    }
                case (int)EnumSIPotentials.eZepto:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eZeptoCh));
                        break;
                    }
                case (int)EnumSIPotentials.eYocto:
                    {
                        nominator = Convert.ToString(Convert.ToChar(EnumSINominator.eYoctoCh));
                        break;
                    }
            }
            return nominator;
        }


        /// <summary>
        /// Checks run from the largest power down and return the first one not above pot, so the
        /// result is the largest listed power at or below the logarithm, and moving a check out of
        /// this order would let a smaller power claim larger values. eNone sits between eKilo and
        /// eMilli, so logs in that gap leave a value unscaled. Logs below eYocto, and NaN, for
        /// which every comparison is false, fall through to eNone; positive infinity returns eYotta
        /// and negative infinity, from log10 of 0, returns eNone.
        /// </summary>
        public static int GetNextPotential(Double pot)
        {
            if (pot >= (int)EnumSIPotentials.eYotta)
                return (int)EnumSIPotentials.eYotta;
            if (pot >= (int)EnumSIPotentials.eZeta)
                return (int)EnumSIPotentials.eZeta;
            if (pot >= (int)EnumSIPotentials.eExa)
                return (int)EnumSIPotentials.eExa;
            if (pot >= (int)EnumSIPotentials.ePeta)
                return (int)EnumSIPotentials.ePeta;
            if (pot >= (int)EnumSIPotentials.eTera)
                return (int)EnumSIPotentials.eTera;
            if (pot >= (int)EnumSIPotentials.eGiga)
                return (int)EnumSIPotentials.eGiga;
            if (pot >= (int)EnumSIPotentials.eMega)
                return (int)EnumSIPotentials.eMega;
            if (pot >= (int)EnumSIPotentials.eKilo)
                return (int)EnumSIPotentials.eKilo;
            if (pot >= (int)EnumSIPotentials.eNone)
                return (int)EnumSIPotentials.eNone;
            if (pot >= (int)EnumSIPotentials.eMilli)
                return (int)EnumSIPotentials.eMilli;
            if (pot >= (int)EnumSIPotentials.eMikro)
                return (int)EnumSIPotentials.eMikro;
            if (pot >= (int)EnumSIPotentials.eNano)
                return (int)EnumSIPotentials.eNano;
            if (pot >= (int)EnumSIPotentials.ePiko)
                return (int)EnumSIPotentials.ePiko;
            if (pot >= (int)EnumSIPotentials.eFemto)
                return (int)EnumSIPotentials.eFemto;
            if (pot >= (int)EnumSIPotentials.eAtto)
                return (int)EnumSIPotentials.eAtto;
            if (pot >= (int)EnumSIPotentials.eZepto)
                return (int)EnumSIPotentials.eZepto;
            if (pot >= (int)EnumSIPotentials.eYocto)
                return (int)EnumSIPotentials.eYocto;

            return (int)EnumSIPotentials.eNone;

        }

        /// <summary>
        /// Maps an EnumSIBaseUnits value to its symbol; unmatched types give an empty string, which
        /// RALVONOQuantity.ToString treats as having no base unit if it is used as one.
        /// </summary>
        public static string GetUnitNameString(int nSIType)
        {
            string strRetVal = "";
            switch (nSIType)
            {
                case (int)EnumSIBaseUnits.eLength:
                    {

                        strRetVal = "m";
                        break;
                    }
                case (int)EnumSIBaseUnits.eFrequency:
                    {

                        strRetVal = "Hz";
                        break;
                    }

                case (int)EnumSIBaseUnits.eTime:
                    {

                        strRetVal = "s";
                        break;
                    }
                case (int)EnumSIBaseUnits.eTemperature:
                    {

                        strRetVal = "K";
                        break;
                    }

                case (int)EnumSIBaseUnits.eEnergy:
                    {

                        strRetVal = "J";
                        break;
                    }
                case (int)EnumSIBaseUnits.ePower:
                    {

                        strRetVal = "W";
                        break;
                    }
                default:
                    break;
            }

            return strRetVal;
        }

    }
  
}
