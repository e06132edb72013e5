/*
 * Wraps a native event-list object and adds two static helpers. getNewEventListBaseName picks the
 * first name of the form BaseName_N, counting N up from 1, that no direct child of the parent
 * already uses. _IsInPowerLimits tests a value against a flat list of bounds taken in pairs.
 * GISTEventEntry fixes the field order of one event record for interop.
 */
using System;
using System.Runtime.InteropServices;

namespace TaldeVel
{
    public partial class DMGISTEventList : DMObject, IGISTEventList
    {
        public DMGISTEventList(CPPDCObjectRef pElementRef)
            : base(pElementRef)
        { }

        /// <summary>
        /// Sequential layout keeps the declared order: a 64-bit frame ID followed by three floats.
        /// That is 20 bytes of data, padded to 24 by the 8-byte alignment of the UInt64.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct GISTEventEntry
        {
            public UInt64 frameID;
            public float photonCount;
            public float positionX;
            public float positionY;
        }

        public static string getNewEventListBaseName(DMObject parent, string BaseName)
        {
            if (null == parent)
            {
                throw new DMException(DMExceptionIDs.DM_FUNCTION_PARAMETER_NOT_VALID);
            }

            if (null == BaseName)
            {
                throw new DMException(DMExceptionIDs.DM_FUNCTION_PARAMETER_NOT_VALID);
            }

            int childIndex;
            bool childNameMatch;

            int iCount = 1;
            string strAppendName;
            // The children are rescanned in full for every candidate name. For example, with
            // children A_1 and A_2, the loop tries A_1, then A_2, then returns A_3. A parent with
            // no children yields BaseName_1.
            do
            {
                strAppendName = BaseName + "_" + iCount;
                childNameMatch = false;
                for (childIndex = 0; childIndex < parent.GetNumberOfChildren(); childIndex++)
                {
                    childNameMatch = (parent.GetChild(childIndex).GetName() == strAppendName);
                    if (childNameMatch == true)
                    {
                        break;
                    }
                }
                // iCount is bumped even after the last candidate, but the returned name was built
                // before the increment.
                iCount += 1;
            } while (true == childNameMatch);

            return strAppendName;
        }
        /// <summary>
        /// Treats the list as pairs of closed ranges whose two ends may come in either order. It
        /// returns true as soon as any pair contains the value, and false after the last pair
        /// otherwise.
        /// </summary>
        unsafe protected static bool _IsInPowerLimits(System.Collections.ArrayList powerLimitsArray, double* value)
        {
            bool returnValue = false;
            if (null == powerLimitsArray)
            {
                throw new DMException(DMExceptionIDs.DM_FUNCTION_PARAMETER_NOT_VALID);
            }
            if (0 != powerLimitsArray.Count % 2)
            {
                throw new DMException(DMExceptionIDs.DM_NOT_AN_EVEN_NUMBER_OF_POWERLIMITS);
            }
            // Only an empty list reaches this point, because odd counts were already rejected, so
            // no limits means every value passes.
            if (2 > powerLimitsArray.Count)
            {
                return true;
            }
            int i = 0;
            if (0 < powerLimitsArray.Count)
            {
                while (returnValue == false)
                {
                    // Entries are unboxed as double, so an entry boxed as another type, such as
                    // int, throws InvalidCastException. Example: for list {5.0, 1.0, 10.0, 20.0}
                    // and value 3.0, the first pair is tested as 1..5 and returns true.
                    double startPowerLevel = (double)(powerLimitsArray[i++]);
                    double stopPowerLevel = (double)(powerLimitsArray[i++]);
                    if (startPowerLevel < stopPowerLevel)
                    {
                        returnValue = ((startPowerLevel <= *value) && (*value <= stopPowerLevel));
                    }
                    else
                    {
                        returnValue = ((stopPowerLevel <= *value) && (*value <= startPowerLevel));
                    }

                    if (i >= powerLimitsArray.Count)
                    {
                        break;
                    }
                }
            }
            return returnValue;
        }
    }
}
