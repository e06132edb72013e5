/*
 * Contract for a sink that receives exceptions one at a time through Add.
 */
using System;

namespace VelmeTro.InternetUpdate.RuntimeBase
{
	interface IExceptionCollector
	{
		void Add(Exception exception);
	}
}
