/*
 * Time units from milliseconds (0) up to hours (3).
 */
namespace TCSLIB
{
	// TCSLIB.ETUnit
	public enum ETUnit
	{
		eMillisecond,
		eSecond,
		eMinute,
		eHour
	}
}
