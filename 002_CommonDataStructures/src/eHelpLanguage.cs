/*
 * Help languages numbered 0 to 7, with English first.
 */
namespace CommonDataStructures
{
	public enum eHelpLanguage
	{
		EnglishHelp		= 0,
		GermanHelp		= 1,
		FrenchHelp		= 2,
		ItalianHelp		= 3,
		SpanishHelp		= 4,
		DanishHelp		= 5,
		JapanHelp		= 6,
		ChineseHelp		= 7
	}
}
