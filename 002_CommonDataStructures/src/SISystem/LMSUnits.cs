/*
 * Formats SI quantities with three static lookups. GetNextPotential rounds a decimal exponent down
 * to a multiple of three between -24 and 24. GetUnitPotentialNominator turns such an exponent into
 * a prefix character. GetUnitNameString turns a numeric SI type into a unit symbol. Chained
 * together, an exponent of 7.2 becomes 6 and then the mega character.
 */
using System;
using System.Xml.Schema;

namespace CommonDataStructures.SISystem
{
	public class LMSUnits
	{

		public static string GetUnitPotentialNominator(int Potenz)
		{
			string text = "";
			// Only nonzero multiples of three from -24 to 24 have a case; 0 and any other value
			// return an empty string.
			switch (Potenz)
			{

				case 24:
					// The enum member's numeric value is used directly as a character code.
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eYottaCh)));
					break;
				case 21:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eZetaCh)));
					break;
				case 18:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eExaCh)));
					break;
				case 15:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.ePetaCh)));
					break;
				case 12:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eTeraCh)));
					break;
				case 9:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eGigaCh)));
					break;
				case 6:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eMegaCh)));
					break;
				case 3:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eKiloCh)));
					break;
				case -3:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eMilliCh)));
					break;
				case -6:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eMikroCh)));
					break;
				case -9:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eNanoCh)));
					break;
				case -12:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.ePikoCh)));
					break;
				case -15:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eFemtoCh)));
					break;
				case -18:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eAttoCh)));
					break;
				case -21:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eZeptoCh)));
					break;
				case -24:
					text = Convert.ToString(Convert.ToChar((int)Convert.ToInt32(EnumSINominator.eYoctoCh)));
					break;
			}
			return text;
		}

		public static int GetNextPotential(double pot)
		{
			// The first threshold not above the input wins, so 7.2 gives 6 and -4.5 gives -6.
			// Anything at or above 24 gives 24.
			if (pot >= 24.0)
			{
				return 24;
			}
			if (pot >= 21.0)
			{
				return 21;
			}
			if (pot >= 18.0)
			{
				return 18;
			}
			if (pot >= 15.0)
			{
				return 15;
			}
			if (pot >= 12.0)
			{
				return 12;
			}
			if (pot >= 9.0)
			{
				return 9;
			}
			if (pot >= 6.0)
			{
				return 6;
			}
			if (pot >= 3.0)
			{
				return 3;
			}
			if (pot >= 0.0)
			{
				return 0;
			}
			if (pot >= -3.0)
			{
				return -3;
			}
			if (pot >= -6.0)
			{
				return -6;
			}
			if (pot >= -9.0)
			{
				return -9;
			}
			if (pot >= -12.0)
			{
				return -12;
			}
			if (pot >= -15.0)
			{
				return -15;
			}
			if (pot >= -18.0)
			{
				return -18;
			}
			if (pot >= -21.0)
			{
				return -21;
			}
			if (pot >= -24.0)
			{
				return -24;
			}
			// Reached for exponents below -24 and for NaN, because NaN fails every comparison;
			// both give 0.
			return 0;
		}

		public static string GetUnitNameString(int nSIType)
		{
			string result = "";
			// Only these six codes map to a symbol; any other code yields an empty string.
			switch (nSIType)
			{
				case 0:
					result = "m";
					break;
				case 10:
					result = "Hz";
					break;
				case 2:
					result = "s";
					break;
				case 4:
					result = "K";
					break;
				case 13:
					result = "J";
					break;
				case 14:
					result = "W";
					break;
			}
			return result;
		}
	}
}
