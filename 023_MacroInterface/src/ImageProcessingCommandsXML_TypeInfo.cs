/*
 * Builds, in one static constructor, the integer-indexed tables that describe an XML schema to the
 * Altova.TypeInfo library: an array of namespaces, an array of types and an array of members, plus
 * a binder whose properties return those same arrays. Each namespace holds a half-open range into
 * the types array. Each type holds a half-open range into the members array, and each member holds
 * the indices of its owning type and its value type. The readonly int fields name those positions
 * and are computed before the arrays, so their values must match the order of the array entries
 * exactly.
 */
using System;

using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace MacroInterface
{
	namespace ImageProcessingCommandsXML
	{
		/// <summary>
		/// Holds nothing but static state: index constants, the three info arrays and the binder.
		/// The no-namespace part covers types 0 to 8 and members 0 to 28, and the XML Schema part
		/// covers types 9 to 57 and members 29 to 32. A type or member inserted into either part
		/// shifts every index after it, so each dependent constant and array position has to move
		/// with it.
		/// </summary>
		public class ImageProcessingCommandsXML_TypeInfo
		{
			/// <summary>
			/// Namespace index 0, the position of the empty-URI entry in namespaces; every TypeInfo
			/// built with it belongs to that entry. _altova_ni_xs is computed as this plus one,
			/// giving 1 for the XML Schema entry, so reordering the two namespace entries means
			/// changing both values.
			/// </summary>
			public static readonly int _altova_ni;
			public static readonly int _altova_ni_xs;
			/// <summary>
			/// First type index of the no-namespace block. Each _altova_ti_ field below is this
			/// base plus a fixed offset, so ST_PlaneToMatch is 0 and ImageProcessingCommandsType is
			/// 8, and each offset has to equal the position of the matching entry in the types
			/// array.
			/// </summary>
			public static readonly int _altova_tif;
			/// <summary>
			/// Index 0: an entry named ST_PlaneToMatch that names unsignedLong (53) as its related
			/// type, uses the integer formatter and owns no members.
			/// </summary>
			public static readonly int _altova_ti_altova_ST_PlaneToMatch;
			/// <summary>
			/// Index 1: a simple type whose entry carries whitespace collapse, fractionDigits 0 and
			/// a pattern of an optional sign followed by digits, so a value such as -12 or +7
			/// matches while 1.5 or 12a does not. It is the value type of the single member of
			/// intArrayType.
			/// </summary>
			public static readonly int _altova_ti_altova_intArray;
			/// <summary>
			/// Index 2, although the entry at that position is registered under the name
			/// ImageProcessingCommandsXML; the field name and the registered name differ by the
			/// trailing 2.
			/// </summary>
			public static readonly int _altova_ti_altova_ImageProcessingCommandsXML2;
			/// <summary>
			/// The six types from this field through ImageProcessingCommandsType (indices 3 to 8)
			/// are registered with an empty name and are referred to through these fields or
			/// through member entries whose value-type index points at them, for example the
			/// ArrPlanesToMatch member pointing at index 3.
			/// </summary>
			public static readonly int _altova_ti_altova_ArrPlanesToMatchType;
			public static readonly int _altova_ti_altova_PlaneToMatchType;
			public static readonly int _altova_ti_altova_intArrayType;
			public static readonly int _altova_ti_altova_CommandType;
			public static readonly int _altova_ti_altova_StichingType;
			public static readonly int _altova_ti_altova_ImageProcessingCommandsType;
			/// <summary>
			/// Exclusive end of the no-namespace type block: 9, one past
			/// ImageProcessingCommandsType at 8. Namespace 0 gets the range from _altova_tif up to
			/// this value, and the XML Schema block starts right here.
			/// </summary>
			public static readonly int _altova_til;
			/// <summary>
			/// First XML Schema type index, equal to _altova_til (9), so the two blocks are
			/// adjacent with no gap; ENTITIES is 9 and every later _altova_ti_xs_ field adds its
			/// offset to this base.
			/// </summary>
			public static readonly int _altova_tif_xs;
			public static readonly int _altova_ti_xs_altova_ENTITIES;
			public static readonly int _altova_ti_xs_altova_ENTITY;
			public static readonly int _altova_ti_xs_altova_ID;
			public static readonly int _altova_ti_xs_altova_IDREF;
			public static readonly int _altova_ti_xs_altova_IDREFS;
			public static readonly int _altova_ti_xs_altova_NCName;
			public static readonly int _altova_ti_xs_altova_NMTOKEN;
			public static readonly int _altova_ti_xs_altova_NMTOKENS;
			public static readonly int _altova_ti_xs_altova_NOTATION;
			public static readonly int _altova_ti_xs_altova_Name;
			public static readonly int _altova_ti_xs_altova_QName;
			public static readonly int _altova_ti_xs_altova_anySimpleType;
			/// <summary>
			/// Index 21. ArrPlanesToMatchType, CommandType, StichingType and
			/// ImageProcessingCommandsType all name this index as their related type.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_anyType;
			public static readonly int _altova_ti_xs_altova_anyURI;
			public static readonly int _altova_ti_xs_altova_base64Binary;
			public static readonly int _altova_ti_xs_altova_boolean;
			/// <summary>
			/// The trailing 2 in byte2, decimal2, double2, float2, int2, long2, short2 and string2
			/// appears in these field names, while the matching types entries are registered as
			/// byte, decimal, double, float, int, long, short and string.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_byte2;
			public static readonly int _altova_ti_xs_altova_date;
			public static readonly int _altova_ti_xs_altova_dateTime;
			public static readonly int _altova_ti_xs_altova_decimal2;
			public static readonly int _altova_ti_xs_altova_double2;
			public static readonly int _altova_ti_xs_altova_duration;
			public static readonly int _altova_ti_xs_altova_float2;
			public static readonly int _altova_ti_xs_altova_gDay;
			public static readonly int _altova_ti_xs_altova_gMonth;
			public static readonly int _altova_ti_xs_altova_gMonthDay;
			public static readonly int _altova_ti_xs_altova_gYear;
			public static readonly int _altova_ti_xs_altova_gYearMonth;
			public static readonly int _altova_ti_xs_altova_hexBinary;
			/// <summary>
			/// Index 38. Its entry is bounded by minInclusive -2147483648 and maxInclusive
			/// 2147483647, the Int32 range, and names long (41) as its related type.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_int2;
			public static readonly int _altova_ti_xs_altova_integer;
			public static readonly int _altova_ti_xs_altova_language;
			public static readonly int _altova_ti_xs_altova_long2;
			public static readonly int _altova_ti_xs_altova_negativeInteger;
			public static readonly int _altova_ti_xs_altova_nonNegativeInteger;
			public static readonly int _altova_ti_xs_altova_nonPositiveInteger;
			/// <summary>
			/// Index 45. Its entry pairs the facet whitespace replace with WhitespaceType.Replace,
			/// while string (48) uses preserve and token (50) uses collapse. Each entry states its
			/// whitespace setting both as a facet and as the enum argument, so changing one without
			/// the other leaves the two disagreeing.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_normalizedString;
			public static readonly int _altova_ti_xs_altova_positiveInteger;
			public static readonly int _altova_ti_xs_altova_short2;
			public static readonly int _altova_ti_xs_altova_string2;
			public static readonly int _altova_ti_xs_altova_time;
			public static readonly int _altova_ti_xs_altova_token;
			public static readonly int _altova_ti_xs_altova_unsignedByte;
			public static readonly int _altova_ti_xs_altova_unsignedInt;
			/// <summary>
			/// Index 53, bounded by maxInclusive 18446744073709551615, the UInt64 maximum.
			/// ST_PlaneToMatch, the unnamed member of PlaneToMatchType and the member of
			/// unsignedLongType all point at this index.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_unsignedLong;
			public static readonly int _altova_ti_xs_altova_unsignedShort;
			/// <summary>
			/// Indices 55, 56 and 57: three types registered in the XML Schema namespace with an
			/// empty name, each owning a single member whose value type is boolean, unsignedLong or
			/// string respectively. FlipX and the other flag members use booleanType,
			/// XLIFToLoadFileName uses stringType, and PlaneToMatchType names unsignedLongType as
			/// its related type.
			/// </summary>
			public static readonly int _altova_ti_xs_altova_booleanType;
			public static readonly int _altova_ti_xs_altova_unsignedLongType;
			public static readonly int _altova_ti_xs_altova_stringType;
			/// <summary>
			/// Exclusive end of the XML Schema type block: _altova_til plus 49 gives 58, which is
			/// also the length of the types array (9 schema entries plus 49 XML Schema entries).
			/// Namespace 1 therefore spans indices 9 to 57.
			/// </summary>
			public static readonly int _altova_til_xs;
			/// <summary>
			/// Each type has a _altova_mif_ (first) and _altova_mil_ (exclusive end) pair into the
			/// members array, with any _altova_mi_ fields in between naming single members. For
			/// ST_PlaneToMatch and intArray both values are 0, an empty range, since neither owns
			/// members.
			/// </summary>
			public static readonly int _altova_mif_altova_ST_PlaneToMatch;
			public static readonly int _altova_mil_altova_ST_PlaneToMatch;
			public static readonly int _altova_mif_altova_intArray;
			public static readonly int _altova_mil_altova_intArray;
			/// <summary>
			/// ImageProcessingCommandsXML2 owns members 0 to 12, thirteen child entries in
			/// alphabetical order, which is also the order of the first thirteen entries of the
			/// members array; its end value is 13.
			/// </summary>
			public static readonly int _altova_mif_altova_ImageProcessingCommandsXML2;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_ArrPlanesToMatch;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_ArrSearchChannels;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_Command;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_FindMatching;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_FlipX;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_FlipY;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_IgnoreImagePos;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_ImageProcessingCommands;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_MultiFrameSearch;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_PlaneToMatch;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_SmoothComposing;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_Stiching;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsXML2_altova_SwapXY;
			public static readonly int _altova_mil_altova_ImageProcessingCommandsXML2;
			/// <summary>
			/// ArrPlanesToMatchType owns a single member, PlaneToMatch at index 13, so its range is
			/// 13 to 14.
			/// </summary>
			public static readonly int _altova_mif_altova_ArrPlanesToMatchType;
			public static readonly int _altova_mi_altova_ArrPlanesToMatchType_altova_PlaneToMatch;
			public static readonly int _altova_mil_altova_ArrPlanesToMatchType;
			/// <summary>
			/// PlaneToMatchType owns two members: an unnamed attribute-flagged entry at 14 whose
			/// value type is unsignedLong, and DimIdentifier at 15 whose value type is integer. Its
			/// range ends at 16.
			/// </summary>
			public static readonly int _altova_mif_altova_PlaneToMatchType;
			public static readonly int _altova_mi_altova_PlaneToMatchType_altova_unnamed;
			public static readonly int _altova_mi_altova_PlaneToMatchType_altova_DimIdentifier;
			public static readonly int _altova_mil_altova_PlaneToMatchType;
			/// <summary>
			/// intArrayType owns one unnamed attribute-flagged member at 16 whose value type is
			/// intArray, the pattern-restricted simple type at index 1; its range is 16 to 17.
			/// </summary>
			public static readonly int _altova_mif_altova_intArrayType;
			public static readonly int _altova_mi_altova_intArrayType_altova_unnamed;
			public static readonly int _altova_mil_altova_intArrayType;
			/// <summary>
			/// CommandType owns one member, Stiching, at 17, so its range is 17 to 18. The Command
			/// member of ImageProcessingCommandsType points back at this type.
			/// </summary>
			public static readonly int _altova_mif_altova_CommandType;
			public static readonly int _altova_mi_altova_CommandType_altova_Stiching;
			public static readonly int _altova_mil_altova_CommandType;
			/// <summary>
			/// StichingType owns ten members, 18 to 27, in the order FindMatching through
			/// XLIFToLoadFileName. This order differs from the alphabetical order used for the same
			/// names under ImageProcessingCommandsXML2, so offsets do not carry over between the
			/// two blocks. For example, FlipX is member 4 there but member 23 here.
			/// </summary>
			public static readonly int _altova_mif_altova_StichingType;
			public static readonly int _altova_mi_altova_StichingType_altova_FindMatching;
			public static readonly int _altova_mi_altova_StichingType_altova_IgnoreImagePos;
			public static readonly int _altova_mi_altova_StichingType_altova_SmoothComposing;
			public static readonly int _altova_mi_altova_StichingType_altova_MultiFrameSearch;
			public static readonly int _altova_mi_altova_StichingType_altova_ArrSearchChannels;
			public static readonly int _altova_mi_altova_StichingType_altova_FlipX;
			public static readonly int _altova_mi_altova_StichingType_altova_FlipY;
			public static readonly int _altova_mi_altova_StichingType_altova_SwapXY;
			public static readonly int _altova_mi_altova_StichingType_altova_ArrPlanesToMatch;
			public static readonly int _altova_mi_altova_StichingType_altova_XLIFToLoadFileName;
			public static readonly int _altova_mil_altova_StichingType;
			/// <summary>
			/// ImageProcessingCommandsType owns one member, Command, at 28, the last member of the
			/// no-namespace part; its range is 28 to 29.
			/// </summary>
			public static readonly int _altova_mif_altova_ImageProcessingCommandsType;
			public static readonly int _altova_mi_altova_ImageProcessingCommandsType_altova_Command;
			public static readonly int _altova_mil_altova_ImageProcessingCommandsType;
			/// <summary>
			/// From ENTITIES through anySimpleType, every first and end value is 29, the end of the
			/// ImageProcessingCommandsType range, so these types have empty ranges that take no
			/// array slots.
			/// </summary>
			public static readonly int _altova_mif_xs_altova_ENTITIES;
			public static readonly int _altova_mil_xs_altova_ENTITIES;
			public static readonly int _altova_mif_xs_altova_ENTITY;
			public static readonly int _altova_mil_xs_altova_ENTITY;
			public static readonly int _altova_mif_xs_altova_ID;
			public static readonly int _altova_mil_xs_altova_ID;
			public static readonly int _altova_mif_xs_altova_IDREF;
			public static readonly int _altova_mil_xs_altova_IDREF;
			public static readonly int _altova_mif_xs_altova_IDREFS;
			public static readonly int _altova_mil_xs_altova_IDREFS;
			public static readonly int _altova_mif_xs_altova_NCName;
			public static readonly int _altova_mil_xs_altova_NCName;
			public static readonly int _altova_mif_xs_altova_NMTOKEN;
			public static readonly int _altova_mil_xs_altova_NMTOKEN;
			public static readonly int _altova_mif_xs_altova_NMTOKENS;
			public static readonly int _altova_mil_xs_altova_NMTOKENS;
			public static readonly int _altova_mif_xs_altova_NOTATION;
			public static readonly int _altova_mil_xs_altova_NOTATION;
			public static readonly int _altova_mif_xs_altova_Name;
			public static readonly int _altova_mil_xs_altova_Name;
			public static readonly int _altova_mif_xs_altova_QName;
			public static readonly int _altova_mil_xs_altova_QName;
			public static readonly int _altova_mif_xs_altova_anySimpleType;
			public static readonly int _altova_mil_xs_altova_anySimpleType;
			/// <summary>
			/// anyType is the first XML Schema type with a member: index 29, an unnamed
			/// attribute-flagged entry whose value type is anySimpleType. Its range is 29 to 30,
			/// and every empty range after it sits at 30.
			/// </summary>
			public static readonly int _altova_mif_xs_altova_anyType;
			public static readonly int _altova_mi_xs_altova_anyType_altova_unnamed;
			public static readonly int _altova_mil_xs_altova_anyType;
			public static readonly int _altova_mif_xs_altova_anyURI;
			public static readonly int _altova_mil_xs_altova_anyURI;
			public static readonly int _altova_mif_xs_altova_base64Binary;
			public static readonly int _altova_mil_xs_altova_base64Binary;
			public static readonly int _altova_mif_xs_altova_boolean;
			public static readonly int _altova_mil_xs_altova_boolean;
			public static readonly int _altova_mif_xs_altova_byte2;
			public static readonly int _altova_mil_xs_altova_byte2;
			public static readonly int _altova_mif_xs_altova_date;
			public static readonly int _altova_mil_xs_altova_date;
			public static readonly int _altova_mif_xs_altova_dateTime;
			public static readonly int _altova_mil_xs_altova_dateTime;
			public static readonly int _altova_mif_xs_altova_decimal2;
			public static readonly int _altova_mil_xs_altova_decimal2;
			public static readonly int _altova_mif_xs_altova_double2;
			public static readonly int _altova_mil_xs_altova_double2;
			public static readonly int _altova_mif_xs_altova_duration;
			public static readonly int _altova_mil_xs_altova_duration;
			public static readonly int _altova_mif_xs_altova_float2;
			public static readonly int _altova_mil_xs_altova_float2;
			public static readonly int _altova_mif_xs_altova_gDay;
			public static readonly int _altova_mil_xs_altova_gDay;
			public static readonly int _altova_mif_xs_altova_gMonth;
			public static readonly int _altova_mil_xs_altova_gMonth;
			public static readonly int _altova_mif_xs_altova_gMonthDay;
			public static readonly int _altova_mil_xs_altova_gMonthDay;
			public static readonly int _altova_mif_xs_altova_gYear;
			public static readonly int _altova_mil_xs_altova_gYear;
			public static readonly int _altova_mif_xs_altova_gYearMonth;
			public static readonly int _altova_mil_xs_altova_gYearMonth;
			public static readonly int _altova_mif_xs_altova_hexBinary;
			public static readonly int _altova_mil_xs_altova_hexBinary;
			public static readonly int _altova_mif_xs_altova_int2;
			public static readonly int _altova_mil_xs_altova_int2;
			public static readonly int _altova_mif_xs_altova_integer;
			public static readonly int _altova_mil_xs_altova_integer;
			public static readonly int _altova_mif_xs_altova_language;
			public static readonly int _altova_mil_xs_altova_language;
			public static readonly int _altova_mif_xs_altova_long2;
			public static readonly int _altova_mil_xs_altova_long2;
			public static readonly int _altova_mif_xs_altova_negativeInteger;
			public static readonly int _altova_mil_xs_altova_negativeInteger;
			public static readonly int _altova_mif_xs_altova_nonNegativeInteger;
			public static readonly int _altova_mil_xs_altova_nonNegativeInteger;
			public static readonly int _altova_mif_xs_altova_nonPositiveInteger;
			public static readonly int _altova_mil_xs_altova_nonPositiveInteger;
			public static readonly int _altova_mif_xs_altova_normalizedString;
			public static readonly int _altova_mil_xs_altova_normalizedString;
			public static readonly int _altova_mif_xs_altova_positiveInteger;
			public static readonly int _altova_mil_xs_altova_positiveInteger;
			public static readonly int _altova_mif_xs_altova_short2;
			public static readonly int _altova_mil_xs_altova_short2;
			public static readonly int _altova_mif_xs_altova_string2;
			public static readonly int _altova_mil_xs_altova_string2;
			public static readonly int _altova_mif_xs_altova_time;
			public static readonly int _altova_mil_xs_altova_time;
			public static readonly int _altova_mif_xs_altova_token;
			public static readonly int _altova_mil_xs_altova_token;
			public static readonly int _altova_mif_xs_altova_unsignedByte;
			public static readonly int _altova_mil_xs_altova_unsignedByte;
			public static readonly int _altova_mif_xs_altova_unsignedInt;
			public static readonly int _altova_mil_xs_altova_unsignedInt;
			public static readonly int _altova_mif_xs_altova_unsignedLong;
			public static readonly int _altova_mil_xs_altova_unsignedLong;
			public static readonly int _altova_mif_xs_altova_unsignedShort;
			public static readonly int _altova_mil_xs_altova_unsignedShort;
			public static readonly int _altova_mif_xs_altova_booleanType;
			/// <summary>
			/// The three wrapper types each own one unnamed attribute-flagged member, at 30, 31 and
			/// 32 respectively, which makes 33 the final end value and the length of the members
			/// array.
			/// </summary>
			public static readonly int _altova_mi_xs_altova_booleanType_altova_unnamed;
			public static readonly int _altova_mil_xs_altova_booleanType;
			public static readonly int _altova_mif_xs_altova_unsignedLongType;
			public static readonly int _altova_mi_xs_altova_unsignedLongType_altova_unnamed;
			public static readonly int _altova_mil_xs_altova_unsignedLongType;
			public static readonly int _altova_mif_xs_altova_stringType;
			public static readonly int _altova_mi_xs_altova_stringType_altova_unnamed;
			public static readonly int _altova_mil_xs_altova_stringType;

			/// <summary>
			/// Shared binder instance passed to every NamespaceInfo, TypeInfo and MemberInfo built
			/// in the static constructor; its properties return the three static arrays below.
			/// </summary>
			public static Altova.TypeInfo.InfoBinderInterface binder;
			/// <summary>
			/// Two entries: index 0 for names without a namespace, covering types 0 to 8, and index
			/// 1 for the XML Schema namespace with prefix xs, covering types 9 to 57.
			/// </summary>
			public static Altova.TypeInfo.NamespaceInfo[] namespaces;
			/// <summary>
			/// 58 entries in index order. The constructor arguments of each entry refer to other
			/// entries by position, such as a related type index and a member range.
			/// </summary>
			public static Altova.TypeInfo.TypeInfo[] types;
			/// <summary>
			/// 33 entries grouped by owning type in the same order as the types array, so each
			/// type's members occupy one contiguous slice.
			/// </summary>
			public static Altova.TypeInfo.MemberInfo[] members;

			/// <summary>
			/// Implements the library's binder interface by forwarding to the outer class's static
			/// fields. It keeps no instance state, so every InfoBinder instance sees the same
			/// arrays.
			/// </summary>
			public class InfoBinder : Altova.TypeInfo.InfoBinderInterface
			{
				public Altova.TypeInfo.NamespaceInfo[] Namespaces
				{
					// Reads the static field on each access rather than holding a copy, so a
					// binder created before the arrays are assigned still returns them once the
					// static constructor has set them.
					get{ return ImageProcessingCommandsXML_TypeInfo.namespaces; }
				}

				public Altova.TypeInfo.TypeInfo[] Types
				{
					// Returns the shared array itself, so changing an element through it changes
					// it for every holder of the binder.
					get{ return ImageProcessingCommandsXML_TypeInfo.types; }
				}

				public Altova.TypeInfo.MemberInfo[] Members
				{
					get{ return ImageProcessingCommandsXML_TypeInfo.members; }
				}

			}

			/// <summary>
			/// Fills every field in dependency order: namespace indices, then type indices, then
			/// member indices, then the binder, then the three arrays. Each index is computed from
			/// one assigned earlier. A static readonly int reads as 0 until assigned, so moving a
			/// line above the one it depends on would silently produce wrong indices without any
			/// compile error.
			/// </summary>
			static ImageProcessingCommandsXML_TypeInfo()
			{
				_altova_ni = 0;
				_altova_ni_xs = _altova_ni + 1;
				_altova_tif = 0;
				// Offset 0 within the block. The nine offsets 0 to 8 must follow the order of the
				// first nine types array entries, from ST_PlaneToMatch to the last empty-named
				// entry.
				_altova_ti_altova_ST_PlaneToMatch = _altova_tif + 0;
				_altova_ti_altova_intArray = _altova_tif + 1;
				_altova_ti_altova_ImageProcessingCommandsXML2 = _altova_tif + 2;
				_altova_ti_altova_ArrPlanesToMatchType = _altova_tif + 3;
				_altova_ti_altova_PlaneToMatchType = _altova_tif + 4;
				_altova_ti_altova_intArrayType = _altova_tif + 5;
				_altova_ti_altova_CommandType = _altova_tif + 6;
				_altova_ti_altova_StichingType = _altova_tif + 7;
				_altova_ti_altova_ImageProcessingCommandsType = _altova_tif + 8;
				// 0 + 9 = 9, the count of no-namespace types; _altova_tif_xs then starts here with
				// offset 0.
				_altova_til = _altova_tif + 9;
				_altova_tif_xs = _altova_til + 0;
				_altova_ti_xs_altova_ENTITIES = _altova_tif_xs + 0;
				_altova_ti_xs_altova_ENTITY = _altova_tif_xs + 1;
				_altova_ti_xs_altova_ID = _altova_tif_xs + 2;
				_altova_ti_xs_altova_IDREF = _altova_tif_xs + 3;
				_altova_ti_xs_altova_IDREFS = _altova_tif_xs + 4;
				_altova_ti_xs_altova_NCName = _altova_tif_xs + 5;
				_altova_ti_xs_altova_NMTOKEN = _altova_tif_xs + 6;
				_altova_ti_xs_altova_NMTOKENS = _altova_tif_xs + 7;
				_altova_ti_xs_altova_NOTATION = _altova_tif_xs + 8;
				_altova_ti_xs_altova_Name = _altova_tif_xs + 9;
				_altova_ti_xs_altova_QName = _altova_tif_xs + 10;
				_altova_ti_xs_altova_anySimpleType = _altova_tif_xs + 11;
				_altova_ti_xs_altova_anyType = _altova_tif_xs + 12;
				_altova_ti_xs_altova_anyURI = _altova_tif_xs + 13;
				_altova_ti_xs_altova_base64Binary = _altova_tif_xs + 14;
				_altova_ti_xs_altova_boolean = _altova_tif_xs + 15;
				// 9 + 16 = 25: byte is the seventeenth XML Schema type, matching the seventeenth
				// entry from ENTITIES in the types array.
				_altova_ti_xs_altova_byte2 = _altova_tif_xs + 16;
				_altova_ti_xs_altova_date = _altova_tif_xs + 17;
				_altova_ti_xs_altova_dateTime = _altova_tif_xs + 18;
				_altova_ti_xs_altova_decimal2 = _altova_tif_xs + 19;
				_altova_ti_xs_altova_double2 = _altova_tif_xs + 20;
				_altova_ti_xs_altova_duration = _altova_tif_xs + 21;
				_altova_ti_xs_altova_float2 = _altova_tif_xs + 22;
				_altova_ti_xs_altova_gDay = _altova_tif_xs + 23;
				_altova_ti_xs_altova_gMonth = _altova_tif_xs + 24;
				_altova_ti_xs_altova_gMonthDay = _altova_tif_xs + 25;
				_altova_ti_xs_altova_gYear = _altova_tif_xs + 26;
				_altova_ti_xs_altova_gYearMonth = _altova_tif_xs + 27;
				_altova_ti_xs_altova_hexBinary = _altova_tif_xs + 28;
				_altova_ti_xs_altova_int2 = _altova_tif_xs + 29;
				_altova_ti_xs_altova_integer = _altova_tif_xs + 30;
				_altova_ti_xs_altova_language = _altova_tif_xs + 31;
				_altova_ti_xs_altova_long2 = _altova_tif_xs + 32;
				_altova_ti_xs_altova_negativeInteger = _altova_tif_xs + 33;
				_altova_ti_xs_altova_nonNegativeInteger = _altova_tif_xs + 34;
				_altova_ti_xs_altova_nonPositiveInteger = _altova_tif_xs + 35;
				_altova_ti_xs_altova_normalizedString = _altova_tif_xs + 36;
				_altova_ti_xs_altova_positiveInteger = _altova_tif_xs + 37;
				_altova_ti_xs_altova_short2 = _altova_tif_xs + 38;
				_altova_ti_xs_altova_string2 = _altova_tif_xs + 39;
				_altova_ti_xs_altova_time = _altova_tif_xs + 40;
				_altova_ti_xs_altova_token = _altova_tif_xs + 41;
				_altova_ti_xs_altova_unsignedByte = _altova_tif_xs + 42;
				_altova_ti_xs_altova_unsignedInt = _altova_tif_xs + 43;
				_altova_ti_xs_altova_unsignedLong = _altova_tif_xs + 44;
				_altova_ti_xs_altova_unsignedShort = _altova_tif_xs + 45;
				// Offsets 46 to 48 give 55, 56 and 57 for the three unnamed wrapper types, the
				// last in the block.
				_altova_ti_xs_altova_booleanType = _altova_tif_xs + 46;
				_altova_ti_xs_altova_unsignedLongType = _altova_tif_xs + 47;
				_altova_ti_xs_altova_stringType = _altova_tif_xs + 48;
				// Computed from _altova_til rather than _altova_tif_xs; both are 9, so the result
				// is 58 either way. Adding an XML Schema type means raising this 49 as well as
				// appending a new offset.
				_altova_til_xs = _altova_til + 49;
				// Member indices start at 0. A type without members gets a first and end value
				// equal to the previous end value, so ST_PlaneToMatch and intArray both resolve to
				// 0 to 0 and ImageProcessingCommandsXML2 also begins at 0.
				_altova_mif_altova_ST_PlaneToMatch = 0;
				_altova_mil_altova_ST_PlaneToMatch = _altova_mif_altova_ST_PlaneToMatch + 0;
				_altova_mif_altova_intArray = _altova_mil_altova_ST_PlaneToMatch + 0;
				_altova_mil_altova_intArray = _altova_mif_altova_intArray + 0;
				_altova_mif_altova_ImageProcessingCommandsXML2 = _altova_mil_altova_intArray + 0;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_ArrPlanesToMatch = _altova_mif_altova_ImageProcessingCommandsXML2 + 0;
				// Each following member index is the previous one plus one, giving 1 for
				// ArrSearchChannels up to 12 for SwapXY.
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_ArrSearchChannels = _altova_mi_altova_ImageProcessingCommandsXML2_altova_ArrPlanesToMatch + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_Command = _altova_mi_altova_ImageProcessingCommandsXML2_altova_ArrSearchChannels + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_FindMatching = _altova_mi_altova_ImageProcessingCommandsXML2_altova_Command + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_FlipX = _altova_mi_altova_ImageProcessingCommandsXML2_altova_FindMatching + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_FlipY = _altova_mi_altova_ImageProcessingCommandsXML2_altova_FlipX + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_IgnoreImagePos = _altova_mi_altova_ImageProcessingCommandsXML2_altova_FlipY + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_ImageProcessingCommands = _altova_mi_altova_ImageProcessingCommandsXML2_altova_IgnoreImagePos + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_MultiFrameSearch = _altova_mi_altova_ImageProcessingCommandsXML2_altova_ImageProcessingCommands + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_PlaneToMatch = _altova_mi_altova_ImageProcessingCommandsXML2_altova_MultiFrameSearch + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_SmoothComposing = _altova_mi_altova_ImageProcessingCommandsXML2_altova_PlaneToMatch + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_Stiching = _altova_mi_altova_ImageProcessingCommandsXML2_altova_SmoothComposing + 1;
				_altova_mi_altova_ImageProcessingCommandsXML2_altova_SwapXY = _altova_mi_altova_ImageProcessingCommandsXML2_altova_Stiching + 1;
				// The end value is the block start plus the member count, 0 + 13 = 13, not
				// SwapXY's index plus one. Adding a member to this type therefore needs both a new
				// chained field and this count raised.
				_altova_mil_altova_ImageProcessingCommandsXML2 = _altova_mil_altova_intArray + 13;
				_altova_mif_altova_ArrPlanesToMatchType = _altova_mil_altova_ImageProcessingCommandsXML2 + 0;
				_altova_mi_altova_ArrPlanesToMatchType_altova_PlaneToMatch = _altova_mif_altova_ArrPlanesToMatchType + 0;
				// 13 + 1 = 14, for the single PlaneToMatch member of ArrPlanesToMatchType.
				_altova_mil_altova_ArrPlanesToMatchType = _altova_mil_altova_ImageProcessingCommandsXML2 + 1;
				_altova_mif_altova_PlaneToMatchType = _altova_mil_altova_ArrPlanesToMatchType + 0;
				_altova_mi_altova_PlaneToMatchType_altova_unnamed = _altova_mif_altova_PlaneToMatchType + 0;
				_altova_mi_altova_PlaneToMatchType_altova_DimIdentifier = _altova_mi_altova_PlaneToMatchType_altova_unnamed + 1;
				// 14 + 2 = 16, covering the unnamed entry at 14 and DimIdentifier at 15.
				_altova_mil_altova_PlaneToMatchType = _altova_mil_altova_ArrPlanesToMatchType + 2;
				_altova_mif_altova_intArrayType = _altova_mil_altova_PlaneToMatchType + 0;
				_altova_mi_altova_intArrayType_altova_unnamed = _altova_mif_altova_intArrayType + 0;
				// 16 + 1 = 17, for the single member of intArrayType.
				_altova_mil_altova_intArrayType = _altova_mil_altova_PlaneToMatchType + 1;
				_altova_mif_altova_CommandType = _altova_mil_altova_intArrayType + 0;
				_altova_mi_altova_CommandType_altova_Stiching = _altova_mif_altova_CommandType + 0;
				// 17 + 1 = 18, for the single Stiching member of CommandType.
				_altova_mil_altova_CommandType = _altova_mil_altova_intArrayType + 1;
				_altova_mif_altova_StichingType = _altova_mil_altova_CommandType + 0;
				// The first StichingType member, FindMatching, lands at 18; the nine chained
				// fields after it run to XLIFToLoadFileName at 27.
				_altova_mi_altova_StichingType_altova_FindMatching = _altova_mif_altova_StichingType + 0;
				_altova_mi_altova_StichingType_altova_IgnoreImagePos = _altova_mi_altova_StichingType_altova_FindMatching + 1;
				_altova_mi_altova_StichingType_altova_SmoothComposing = _altova_mi_altova_StichingType_altova_IgnoreImagePos + 1;
				_altova_mi_altova_StichingType_altova_MultiFrameSearch = _altova_mi_altova_StichingType_altova_SmoothComposing + 1;
				_altova_mi_altova_StichingType_altova_ArrSearchChannels = _altova_mi_altova_StichingType_altova_MultiFrameSearch + 1;
				_altova_mi_altova_StichingType_altova_FlipX = _altova_mi_altova_StichingType_altova_ArrSearchChannels + 1;
				_altova_mi_altova_StichingType_altova_FlipY = _altova_mi_altova_StichingType_altova_FlipX + 1;
				_altova_mi_altova_StichingType_altova_SwapXY = _altova_mi_altova_StichingType_altova_FlipY + 1;
				_altova_mi_altova_StichingType_altova_ArrPlanesToMatch = _altova_mi_altova_StichingType_altova_SwapXY + 1;
				_altova_mi_altova_StichingType_altova_XLIFToLoadFileName = _altova_mi_altova_StichingType_altova_ArrPlanesToMatch + 1;
				// 18 + 10 = 28, for the ten StichingType members.
				_altova_mil_altova_StichingType = _altova_mil_altova_CommandType + 10;
				_altova_mif_altova_ImageProcessingCommandsType = _altova_mil_altova_StichingType + 0;
				_altova_mi_altova_ImageProcessingCommandsType_altova_Command = _altova_mif_altova_ImageProcessingCommandsType + 0;
				// 28 + 1 = 29, closing the no-namespace members; every XML Schema range starts
				// from here.
				_altova_mil_altova_ImageProcessingCommandsType = _altova_mil_altova_StichingType + 1;
				// Each step adds 0 because the XML Schema types up to anySimpleType own no
				// members, so their ranges all stay at 29.
				_altova_mif_xs_altova_ENTITIES = _altova_mil_altova_ImageProcessingCommandsType + 0;
				_altova_mil_xs_altova_ENTITIES = _altova_mif_xs_altova_ENTITIES + 0;
				_altova_mif_xs_altova_ENTITY = _altova_mil_xs_altova_ENTITIES + 0;
				_altova_mil_xs_altova_ENTITY = _altova_mif_xs_altova_ENTITY + 0;
				_altova_mif_xs_altova_ID = _altova_mil_xs_altova_ENTITY + 0;
				_altova_mil_xs_altova_ID = _altova_mif_xs_altova_ID + 0;
				_altova_mif_xs_altova_IDREF = _altova_mil_xs_altova_ID + 0;
				_altova_mil_xs_altova_IDREF = _altova_mif_xs_altova_IDREF + 0;
				_altova_mif_xs_altova_IDREFS = _altova_mil_xs_altova_IDREF + 0;
				_altova_mil_xs_altova_IDREFS = _altova_mif_xs_altova_IDREFS + 0;
				_altova_mif_xs_altova_NCName = _altova_mil_xs_altova_IDREFS + 0;
				_altova_mil_xs_altova_NCName = _altova_mif_xs_altova_NCName + 0;
				_altova_mif_xs_altova_NMTOKEN = _altova_mil_xs_altova_NCName + 0;
				_altova_mil_xs_altova_NMTOKEN = _altova_mif_xs_altova_NMTOKEN + 0;
				_altova_mif_xs_altova_NMTOKENS = _altova_mil_xs_altova_NMTOKEN + 0;
				_altova_mil_xs_altova_NMTOKENS = _altova_mif_xs_altova_NMTOKENS + 0;
				_altova_mif_xs_altova_NOTATION = _altova_mil_xs_altova_NMTOKENS + 0;
				_altova_mil_xs_altova_NOTATION = _altova_mif_xs_altova_NOTATION + 0;
				_altova_mif_xs_altova_Name = _altova_mil_xs_altova_NOTATION + 0;
				_altova_mil_xs_altova_Name = _altova_mif_xs_altova_Name + 0;
				_altova_mif_xs_altova_QName = _altova_mil_xs_altova_Name + 0;
				_altova_mil_xs_altova_QName = _altova_mif_xs_altova_QName + 0;
				_altova_mif_xs_altova_anySimpleType = _altova_mil_xs_altova_QName + 0;
				_altova_mil_xs_altova_anySimpleType = _altova_mif_xs_altova_anySimpleType + 0;
				_altova_mif_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType + 0;
				_altova_mi_xs_altova_anyType_altova_unnamed = _altova_mif_xs_altova_anyType + 0;
				// 29 + 1 = 30 because anyType owns the unnamed member at 29. The types from anyURI
				// to unsignedShort then share the empty range at 30.
				_altova_mil_xs_altova_anyType = _altova_mil_xs_altova_anySimpleType + 1;
				_altova_mif_xs_altova_anyURI = _altova_mil_xs_altova_anyType + 0;
				_altova_mil_xs_altova_anyURI = _altova_mif_xs_altova_anyURI + 0;
				_altova_mif_xs_altova_base64Binary = _altova_mil_xs_altova_anyURI + 0;
				_altova_mil_xs_altova_base64Binary = _altova_mif_xs_altova_base64Binary + 0;
				_altova_mif_xs_altova_boolean = _altova_mil_xs_altova_base64Binary + 0;
				_altova_mil_xs_altova_boolean = _altova_mif_xs_altova_boolean + 0;
				_altova_mif_xs_altova_byte2 = _altova_mil_xs_altova_boolean + 0;
				_altova_mil_xs_altova_byte2 = _altova_mif_xs_altova_byte2 + 0;
				_altova_mif_xs_altova_date = _altova_mil_xs_altova_byte2 + 0;
				_altova_mil_xs_altova_date = _altova_mif_xs_altova_date + 0;
				_altova_mif_xs_altova_dateTime = _altova_mil_xs_altova_date + 0;
				_altova_mil_xs_altova_dateTime = _altova_mif_xs_altova_dateTime + 0;
				_altova_mif_xs_altova_decimal2 = _altova_mil_xs_altova_dateTime + 0;
				_altova_mil_xs_altova_decimal2 = _altova_mif_xs_altova_decimal2 + 0;
				_altova_mif_xs_altova_double2 = _altova_mil_xs_altova_decimal2 + 0;
				_altova_mil_xs_altova_double2 = _altova_mif_xs_altova_double2 + 0;
				_altova_mif_xs_altova_duration = _altova_mil_xs_altova_double2 + 0;
				_altova_mil_xs_altova_duration = _altova_mif_xs_altova_duration + 0;
				_altova_mif_xs_altova_float2 = _altova_mil_xs_altova_duration + 0;
				_altova_mil_xs_altova_float2 = _altova_mif_xs_altova_float2 + 0;
				_altova_mif_xs_altova_gDay = _altova_mil_xs_altova_float2 + 0;
				_altova_mil_xs_altova_gDay = _altova_mif_xs_altova_gDay + 0;
				_altova_mif_xs_altova_gMonth = _altova_mil_xs_altova_gDay + 0;
				_altova_mil_xs_altova_gMonth = _altova_mif_xs_altova_gMonth + 0;
				_altova_mif_xs_altova_gMonthDay = _altova_mil_xs_altova_gMonth + 0;
				_altova_mil_xs_altova_gMonthDay = _altova_mif_xs_altova_gMonthDay + 0;
				_altova_mif_xs_altova_gYear = _altova_mil_xs_altova_gMonthDay + 0;
				_altova_mil_xs_altova_gYear = _altova_mif_xs_altova_gYear + 0;
				_altova_mif_xs_altova_gYearMonth = _altova_mil_xs_altova_gYear + 0;
				_altova_mil_xs_altova_gYearMonth = _altova_mif_xs_altova_gYearMonth + 0;
				_altova_mif_xs_altova_hexBinary = _altova_mil_xs_altova_gYearMonth + 0;
				_altova_mil_xs_altova_hexBinary = _altova_mif_xs_altova_hexBinary + 0;
				_altova_mif_xs_altova_int2 = _altova_mil_xs_altova_hexBinary + 0;
				_altova_mil_xs_altova_int2 = _altova_mif_xs_altova_int2 + 0;
				_altova_mif_xs_altova_integer = _altova_mil_xs_altova_int2 + 0;
				_altova_mil_xs_altova_integer = _altova_mif_xs_altova_integer + 0;
				_altova_mif_xs_altova_language = _altova_mil_xs_altova_integer + 0;
				_altova_mil_xs_altova_language = _altova_mif_xs_altova_language + 0;
				_altova_mif_xs_altova_long2 = _altova_mil_xs_altova_language + 0;
				_altova_mil_xs_altova_long2 = _altova_mif_xs_altova_long2 + 0;
				_altova_mif_xs_altova_negativeInteger = _altova_mil_xs_altova_long2 + 0;
				_altova_mil_xs_altova_negativeInteger = _altova_mif_xs_altova_negativeInteger + 0;
				_altova_mif_xs_altova_nonNegativeInteger = _altova_mil_xs_altova_negativeInteger + 0;
				_altova_mil_xs_altova_nonNegativeInteger = _altova_mif_xs_altova_nonNegativeInteger + 0;
				_altova_mif_xs_altova_nonPositiveInteger = _altova_mil_xs_altova_nonNegativeInteger + 0;
				_altova_mil_xs_altova_nonPositiveInteger = _altova_mif_xs_altova_nonPositiveInteger + 0;
				_altova_mif_xs_altova_normalizedString = _altova_mil_xs_altova_nonPositiveInteger + 0;
				_altova_mil_xs_altova_normalizedString = _altova_mif_xs_altova_normalizedString + 0;
				_altova_mif_xs_altova_positiveInteger = _altova_mil_xs_altova_normalizedString + 0;
				_altova_mil_xs_altova_positiveInteger = _altova_mif_xs_altova_positiveInteger + 0;
				_altova_mif_xs_altova_short2 = _altova_mil_xs_altova_positiveInteger + 0;
				_altova_mil_xs_altova_short2 = _altova_mif_xs_altova_short2 + 0;
				_altova_mif_xs_altova_string2 = _altova_mil_xs_altova_short2 + 0;
				_altova_mil_xs_altova_string2 = _altova_mif_xs_altova_string2 + 0;
				_altova_mif_xs_altova_time = _altova_mil_xs_altova_string2 + 0;
				_altova_mil_xs_altova_time = _altova_mif_xs_altova_time + 0;
				_altova_mif_xs_altova_token = _altova_mil_xs_altova_time + 0;
				_altova_mil_xs_altova_token = _altova_mif_xs_altova_token + 0;
				_altova_mif_xs_altova_unsignedByte = _altova_mil_xs_altova_token + 0;
				_altova_mil_xs_altova_unsignedByte = _altova_mif_xs_altova_unsignedByte + 0;
				_altova_mif_xs_altova_unsignedInt = _altova_mil_xs_altova_unsignedByte + 0;
				_altova_mil_xs_altova_unsignedInt = _altova_mif_xs_altova_unsignedInt + 0;
				_altova_mif_xs_altova_unsignedLong = _altova_mil_xs_altova_unsignedInt + 0;
				_altova_mil_xs_altova_unsignedLong = _altova_mif_xs_altova_unsignedLong + 0;
				_altova_mif_xs_altova_unsignedShort = _altova_mil_xs_altova_unsignedLong + 0;
				_altova_mil_xs_altova_unsignedShort = _altova_mif_xs_altova_unsignedShort + 0;
				_altova_mif_xs_altova_booleanType = _altova_mil_xs_altova_unsignedShort + 0;
				_altova_mi_xs_altova_booleanType_altova_unnamed = _altova_mif_xs_altova_booleanType + 0;
				// 30 + 1 = 31 for booleanType; unsignedLongType and stringType below repeat the
				// pattern, ending at 32 and 33.
				_altova_mil_xs_altova_booleanType = _altova_mil_xs_altova_unsignedShort + 1;
				_altova_mif_xs_altova_unsignedLongType = _altova_mil_xs_altova_booleanType + 0;
				_altova_mi_xs_altova_unsignedLongType_altova_unnamed = _altova_mif_xs_altova_unsignedLongType + 0;
				_altova_mil_xs_altova_unsignedLongType = _altova_mil_xs_altova_booleanType + 1;
				_altova_mif_xs_altova_stringType = _altova_mil_xs_altova_unsignedLongType + 0;
				_altova_mi_xs_altova_stringType_altova_unnamed = _altova_mif_xs_altova_stringType + 0;
				_altova_mil_xs_altova_stringType = _altova_mil_xs_altova_unsignedLongType + 1;

				// Created before the arrays because each array entry takes it as an argument. The
				// binder reads the static fields at call time, so it returns the arrays once they
				// are assigned below.
				binder = new InfoBinder();

				// Each entry gets the binder, a namespace URI, a prefix and a type range. The
				// empty-URI entry gets 0 to 9, and the XML Schema entry with prefix xs gets 9 to
				// 58. The position of each entry must equal _altova_ni and _altova_ni_xs.
				namespaces = new Altova.TypeInfo.NamespaceInfo[] 
				{
					new Altova.TypeInfo.NamespaceInfo(binder, "", "", _altova_tif, _altova_til),
					new Altova.TypeInfo.NamespaceInfo(binder, "http://www.w3.org/2001/XMLSchema", "xs", _altova_tif_xs, _altova_til_xs)
				};

				// Each entry passes the binder, a namespace index, a name, a related type index,
				// its member range, an optional facet list, a whitespace mode and, in most
				// entries, a formatter. For the XML Schema entries, the related index follows the
				// derivation chain. For example, byte names short (47), short names int (38), int
				// names long (41), long names integer (39) and integer names decimal (28).
				types = new Altova.TypeInfo.TypeInfo[] 
				{
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ST_PlaneToMatch", _altova_ti_xs_altova_unsignedLong, _altova_mif_altova_ST_PlaneToMatch, _altova_mil_altova_ST_PlaneToMatch, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "intArray", _altova_ti_xs_altova_anySimpleType, _altova_mif_altova_intArray, _altova_mil_altova_intArray, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse"),
						new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0"),
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "ImageProcessingCommandsXML", 0, _altova_mif_altova_ImageProcessingCommandsXML2, _altova_mil_altova_ImageProcessingCommandsXML2, null, Altova.TypeInfo.WhitespaceType.Unknown),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_ArrPlanesToMatchType, _altova_mil_altova_ArrPlanesToMatchType, null, Altova.TypeInfo.WhitespaceType.Unknown),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_unsignedLongType, _altova_mif_altova_PlaneToMatchType, _altova_mil_altova_PlaneToMatchType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", 0, _altova_mif_altova_intArrayType, _altova_mil_altova_intArrayType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_CommandType, _altova_mil_altova_CommandType, null, Altova.TypeInfo.WhitespaceType.Unknown),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_StichingType, _altova_mil_altova_StichingType, null, Altova.TypeInfo.WhitespaceType.Unknown),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni, "", _altova_ti_xs_altova_anyType, _altova_mif_altova_ImageProcessingCommandsType, _altova_mil_altova_ImageProcessingCommandsType, null, Altova.TypeInfo.WhitespaceType.Unknown),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITIES", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_ENTITIES, _altova_mil_xs_altova_ENTITIES, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse"),
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1)
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ENTITY", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ENTITY, _altova_mil_xs_altova_ENTITY, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "ID", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_ID, _altova_mil_xs_altova_ID, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREF", _altova_ti_xs_altova_NCName, _altova_mif_xs_altova_IDREF, _altova_mil_xs_altova_IDREF, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "IDREFS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_IDREFS, _altova_mil_xs_altova_IDREFS, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse"),
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1)
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NCName", _altova_ti_xs_altova_Name, _altova_mif_xs_altova_NCName, _altova_mil_xs_altova_NCName, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\i-[:]][\\c-[:]]*")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKEN", _altova_ti_xs_altova_token, _altova_mif_xs_altova_NMTOKEN, _altova_mil_xs_altova_NMTOKEN, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NMTOKENS", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NMTOKENS, _altova_mil_xs_altova_NMTOKENS, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse"),
						new Altova.TypeInfo.FacetInfo(null, "minLength", "1", 1),
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+"),
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\c+")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "NOTATION", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_NOTATION, _altova_mil_xs_altova_NOTATION, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "Name", _altova_ti_xs_altova_token, _altova_mif_xs_altova_Name, _altova_mil_xs_altova_Name, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "pattern", "\\i\\c*")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "QName", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_QName, _altova_mil_xs_altova_QName, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anySimpleType", 0, _altova_mif_xs_altova_anySimpleType, _altova_mil_xs_altova_anySimpleType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyType", 0, _altova_mif_xs_altova_anyType, _altova_mil_xs_altova_anyType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "anyURI", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_anyURI, _altova_mil_xs_altova_anyURI, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "base64Binary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_base64Binary, _altova_mil_xs_altova_base64Binary, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "boolean", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_boolean, _altova_mil_xs_altova_boolean, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "byte", _altova_ti_xs_altova_short2, _altova_mif_xs_altova_byte2, _altova_mil_xs_altova_byte2, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-128"),
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "127")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "date", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_date, _altova_mil_xs_altova_date, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "dateTime", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_dateTime, _altova_mil_xs_altova_dateTime, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DateTimeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "decimal", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_decimal2, _altova_mil_xs_altova_decimal2, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DecimalFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "double", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_double2, _altova_mil_xs_altova_double2, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "duration", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_duration, _altova_mil_xs_altova_duration, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DurationFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "float", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_float2, _altova_mil_xs_altova_float2, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.DoubleFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gDay, _altova_mil_xs_altova_gDay, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GDayFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonth, _altova_mil_xs_altova_gMonth, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gMonthDay", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gMonthDay, _altova_mil_xs_altova_gMonthDay, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GMonthDayFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYear", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYear, _altova_mil_xs_altova_gYear, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "gYearMonth", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_gYearMonth, _altova_mil_xs_altova_gYearMonth, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.GYearMonthFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "hexBinary", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_hexBinary, _altova_mil_xs_altova_hexBinary, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.HexBinaryFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "int", _altova_ti_xs_altova_long2, _altova_mif_xs_altova_int2, _altova_mil_xs_altova_int2, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-2147483648"),
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "2147483647")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "integer", _altova_ti_xs_altova_decimal2, _altova_mif_xs_altova_integer, _altova_mil_xs_altova_integer, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "fractionDigits", "0"),
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[\\-+]?[0-9]+")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "language", _altova_ti_xs_altova_token, _altova_mif_xs_altova_language, _altova_mil_xs_altova_language, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "pattern", "[a-zA-Z]{1,8}(-[a-zA-Z0-9]{1,8})*")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "long", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_long2, _altova_mil_xs_altova_long2, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-9223372036854775808"),
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "9223372036854775807")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "negativeInteger", _altova_ti_xs_altova_nonPositiveInteger, _altova_mif_xs_altova_negativeInteger, _altova_mil_xs_altova_negativeInteger, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "-1")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonNegativeInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonNegativeInteger, _altova_mil_xs_altova_nonNegativeInteger, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "0")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "nonPositiveInteger", _altova_ti_xs_altova_integer, _altova_mif_xs_altova_nonPositiveInteger, _altova_mil_xs_altova_nonPositiveInteger, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "0")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "normalizedString", _altova_ti_xs_altova_string2, _altova_mif_xs_altova_normalizedString, _altova_mil_xs_altova_normalizedString, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "replace")
					}, Altova.TypeInfo.WhitespaceType.Replace, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "positiveInteger", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_positiveInteger, _altova_mil_xs_altova_positiveInteger, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "1")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.DecimalFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "short", _altova_ti_xs_altova_int2, _altova_mif_xs_altova_short2, _altova_mil_xs_altova_short2, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "minInclusive", "-32768"),
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "32767")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "string", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_string2, _altova_mil_xs_altova_string2, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "preserve")
					}, Altova.TypeInfo.WhitespaceType.Preserve, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "time", _altova_ti_xs_altova_anySimpleType, _altova_mif_xs_altova_time, _altova_mil_xs_altova_time, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.TimeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "token", _altova_ti_xs_altova_normalizedString, _altova_mif_xs_altova_token, _altova_mil_xs_altova_token, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "whitespace", "collapse")
					}, Altova.TypeInfo.WhitespaceType.Collapse, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedByte", _altova_ti_xs_altova_unsignedShort, _altova_mif_xs_altova_unsignedByte, _altova_mil_xs_altova_unsignedByte, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "255")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedInt", _altova_ti_xs_altova_unsignedLong, _altova_mif_xs_altova_unsignedInt, _altova_mil_xs_altova_unsignedInt, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "4294967295")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedLong", _altova_ti_xs_altova_nonNegativeInteger, _altova_mif_xs_altova_unsignedLong, _altova_mil_xs_altova_unsignedLong, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "18446744073709551615")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "unsignedShort", _altova_ti_xs_altova_unsignedInt, _altova_mif_xs_altova_unsignedShort, _altova_mil_xs_altova_unsignedShort, new Altova.TypeInfo.FacetInfo[] {
						new Altova.TypeInfo.FacetInfo(null, "maxInclusive", "65535")
					}, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_booleanType, _altova_mil_xs_altova_booleanType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_unsignedLongType, _altova_mil_xs_altova_unsignedLongType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.IntegerFormatter),
					new Altova.TypeInfo.TypeInfo(binder, _altova_ni_xs, "", 0, _altova_mif_xs_altova_stringType, _altova_mil_xs_altova_stringType, null, Altova.TypeInfo.WhitespaceType.Unknown, Altova.Xml.Xs.AnySimpleTypeFormatter)
				};

				// Each entry passes the binder, a namespace URI, a name, the owning type index,
				// the value type index, flags and two integers. The unnamed IsAttribute entries at
				// 14, 16, 30, 31 and 32 pass 1 and 1, while the named entries pass 0 first.
				// PlaneToMatch under ArrPlanesToMatchType, Command under
				// ImageProcessingCommandsType and the unnamed anyType entry pass -1 where the
				// others pass 1.
				members = new Altova.TypeInfo.MemberInfo[] 
				{
					new Altova.TypeInfo.MemberInfo(binder, "", "ArrPlanesToMatch", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_altova_ArrPlanesToMatchType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "ArrSearchChannels", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_altova_intArrayType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "Command", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_altova_CommandType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "FindMatching", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "FlipX", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "FlipY", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "IgnoreImagePos", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "ImageProcessingCommands", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_altova_ImageProcessingCommandsType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "MultiFrameSearch", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "PlaneToMatch", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_altova_PlaneToMatchType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "SmoothComposing", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "Stiching", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_altova_StichingType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "SwapXY", _altova_ti_altova_ImageProcessingCommandsXML2, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "PlaneToMatch", _altova_ti_altova_ArrPlanesToMatchType, _altova_ti_altova_PlaneToMatchType, Altova.TypeInfo.MemberFlags.None, 0, -1),
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_PlaneToMatchType, _altova_ti_xs_altova_unsignedLong, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "DimIdentifier", _altova_ti_altova_PlaneToMatchType, _altova_ti_xs_altova_integer, Altova.TypeInfo.MemberFlags.IsAttribute, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_altova_intArrayType, _altova_ti_altova_intArray, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "Stiching", _altova_ti_altova_CommandType, _altova_ti_altova_StichingType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "FindMatching", _altova_ti_altova_StichingType, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "IgnoreImagePos", _altova_ti_altova_StichingType, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "SmoothComposing", _altova_ti_altova_StichingType, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "MultiFrameSearch", _altova_ti_altova_StichingType, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "ArrSearchChannels", _altova_ti_altova_StichingType, _altova_ti_altova_intArrayType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "FlipX", _altova_ti_altova_StichingType, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "FlipY", _altova_ti_altova_StichingType, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "SwapXY", _altova_ti_altova_StichingType, _altova_ti_xs_altova_booleanType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "ArrPlanesToMatch", _altova_ti_altova_StichingType, _altova_ti_altova_ArrPlanesToMatchType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "XLIFToLoadFileName", _altova_ti_altova_StichingType, _altova_ti_xs_altova_stringType, Altova.TypeInfo.MemberFlags.None, 0, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "Command", _altova_ti_altova_ImageProcessingCommandsType, _altova_ti_altova_CommandType, Altova.TypeInfo.MemberFlags.None, 0, -1),
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_anyType, _altova_ti_xs_altova_anySimpleType, Altova.TypeInfo.MemberFlags.IsAttribute, 0, -1),
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_booleanType, _altova_ti_xs_altova_boolean, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_unsignedLongType, _altova_ti_xs_altova_unsignedLong, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1),
					new Altova.TypeInfo.MemberInfo(binder, "", "", _altova_ti_xs_altova_stringType, _altova_ti_xs_altova_string2, Altova.TypeInfo.MemberFlags.IsAttribute, 1, 1)
				};
			}
		}
	} // namespace ImageProcessingCommandsXML
} // namespace MacroInterface
