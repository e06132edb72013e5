using System;
using EvvaTra.Common;

namespace EvvaTra.ScanningTemplate
{
    [IsTested()]
    [Author("Sam Example", Version = 1, Date = "22.05.2009")]
    /// <summary> 
    /// evaluation method of the AF algorithm 
    /// </summary> 
    public enum EAFMethod
    {

        /// <summary>
        /// The value 0 is not defined, so a default-initialised value matches no member.
        /// </summary>
        eFocusUnknown = -1,
        eFocusMeasured = 1,   					// the result output parameter specifies the maximum half width of the intensity distribution 
        /// <summary>
        /// The comment marks this value as not in use.
        /// </summary>
        eFocusNoFound = 2,   					// not in use 
        eFocusCalculated = 3,        // not in use 
        eFocusUserDefined = 4, 			// Use autofocus result to define the AF HalfWIdth Thresshold Levels Datat
        /// <summary>
        /// Unlike the value 4, this value defines the autofocus points of all scan fields.
        /// </summary>
        eFocusUserDefinedAllPoints = 5, 	// Use autofocus result to define the ALL scan fields AF Points  ( AF_Offset_Points)  from the input AF Definition data
    };
}
