/*
 * Wide-field stack flow order: unknown, channel before Z, or Z before channel.
 */
namespace TCSLIB
{
	// TCSLIB.EWideFieldStackFlowMode
	public enum EWideFieldStackFlowMode
	{
		eWFStackFlowChannelUnknown,
		eWFStackFlowChannelBeforeZ,
		eWFStackFlowZBeforeChannel
	}
}
