/*
 * Describes an update by its text type, an image path, and lines copied into a caller's list up to
 * a limit.
 */
using System.Collections.Generic;

namespace VelmeTro.InternetUpdate.RuntimeBase
{
	public interface IUpdateDescription
	{
		string TextType { get; }

		bool GetLines(IList<string> linesToFill, int maxLines);
		string ImagePath { get; }
	}
}
