/*
 * Holds a display setting made of an image table name, a background table name, a 0–1 range, a 0–1
 * min/max, a scale with unit, a gamma, and two flags. It is built either from a channel
 * description or from fixed defaults. Equals compares all twelve fields one by one, and Copy
 * builds a new instance carrying the same twelve values.
 */
using System;
using System.Linq;

namespace CommonDataStructures.LUTs
{
    public class LUTSetting
    {
        public string ImageLUT;
        public string BackgroundLUT;
        public double RangeBegin;
        public double RangeEnd;
        public double Max;
        public double Min;
        public double ScaleMin;
        public double ScaleMax;
        public string ScaleUnit;
        public double Gamma;
        public bool Lock;
        public bool UseBackgroundLUT;

        /// <summary>
        /// The scale fields come from the channel's Min, Max and Unit. RangeBegin/RangeEnd and
        /// Min/Max still start at 0 and 1, whatever the channel's scale is.
        /// </summary>
        public LUTSetting(TaldeVel.DMChannelDescription chanDesc)
        {
            ImageLUT = chanDesc.LUTName;
            // R, G and B tags replace the channel's LUTName with "Red", "Green" or "Blue". Any
            // other tag keeps LUTName. For example, a channel tagged eChan_G whose LUTName is
            // something else still ends up with "Green".
            switch (chanDesc.ChannelTag)
            {
                case TaldeVel.EChannelTag.eChan_R:
                    ImageLUT = "Red";
                    break;
                case TaldeVel.EChannelTag.eChan_G:
                    ImageLUT = "Green";
                    break;
                case TaldeVel.EChannelTag.eChan_B:
                    ImageLUT = "Blue";
                    break;
            }
            BackgroundLUT = "Gray";
            RangeBegin = 0.0;
            RangeEnd = 1.0;
            ScaleMin = chanDesc.Min;
            ScaleMax = chanDesc.Max;
            ScaleUnit = chanDesc.Unit;
            Gamma = 1.0;
            Lock = false;
            UseBackgroundLUT = false;
            Min = 0.0;
            Max = 1.0;
        }

        /// <summary>
        /// These defaults match the channel-based constructor, except that the image table is
        /// "Green", the scale is 0 to 1, and the unit is empty.
        /// </summary>
        public LUTSetting()
        {
            ImageLUT = "Green";
            BackgroundLUT = "Gray";
            RangeBegin = 0.0;
            RangeEnd = 1.0;
            ScaleMin = 0.0;
            ScaleMax = 1.0;
            ScaleUnit = String.Empty;
            Gamma = 1.0;
            Lock = false;
            UseBackgroundLUT = false;
            Min = 0.0;
            Max = 1.0;
        }

        /// <summary>
        /// This overloads Equals and does not override object.Equals. other must be non-null,
        /// because its fields are read directly. Strings are compared by value, and doubles by
        /// exact equality.
        /// </summary>
        public bool Equals(LUTSetting other)
        {
            if (ImageLUT!= other.ImageLUT)
            {
                return false;
            }
            if (BackgroundLUT !=other.BackgroundLUT)
            {
                return false;
            }
            if (RangeBegin != other.RangeBegin)
            {
                return false;
            }
            if (RangeEnd != other.RangeEnd)
            {
                return false;
            }
            if (ScaleMin != other.ScaleMin)
            {
                return false;
            }
            if (ScaleMax != other.ScaleMax)
            {
                return false;
            }
            if (ScaleUnit != other.ScaleUnit)
            {
                return false;
            }
            if (Gamma != other.Gamma)
            {
                return false;
            }
            if (Lock != other.Lock)
            {
                return false;
            }
            if (UseBackgroundLUT != other.UseBackgroundLUT)
            {
                return false;
            }
            if (Min != other.Min)
            {
                return false;
            }
            if (Max != other.Max)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The result depends only on old, not on the instance it is called on. Every field is a
        /// value type or an immutable string, so changing the copy leaves old as it was.
        /// </summary>
        public LUTSetting Copy(LUTSetting old)
        {

            LUTSetting newOne = new LUTSetting();
            newOne.ImageLUT = old.ImageLUT;
            newOne.BackgroundLUT = old.BackgroundLUT;
            newOne.RangeBegin = old.RangeBegin;
            newOne.RangeEnd= old.RangeEnd;
            newOne.ScaleMin = old.ScaleMin;
            newOne.ScaleMax = old.ScaleMax;
            newOne.ScaleUnit = old.ScaleUnit;
            newOne.Gamma = old.Gamma;
            newOne.Lock = old.Lock;
            newOne.UseBackgroundLUT = old.UseBackgroundLUT;
            newOne.Min = old.Min;
            newOne.Max = old.Max;
            return newOne;
        }
    }
}
