/*
 * Whether loading or saving covers a single setting or a sequential setting.
 */
namespace CommonDataStructures
{
	public enum ELoadSaveMode
	{
		eLoadSaveSingleSetting			= 0,
		eLoadSaveSequentialSetting		= 1
	}
}
