/*
 * Numbers the trigger lines. Minus one means none, inputs 1–4 are 0–3, outputs 1–8 are 4–11, sync
 * outputs are 12 and 13, and inputs 5 and 6 jump to 100 and 101.
 */
namespace TCSLIB
{
	// TCSLIB.ETriggerQualifier
	public enum ETriggerQualifier
	{
		eNoTrigger = -1,
		eInTrigger1,
		eInTrigger2,
		eInTrigger3,
		eInTrigger4,
		eOutTrigger1,
		eOutTrigger2,
		eOutTrigger3,
		eOutTrigger4,
		eOutTrigger5,
		eOutTrigger6,
		eOutTrigger7,
		eOutTrigger8,
		eSyncOutTrigger1,
		eSyncOutTrigger2,
		eInTrigger5 = 100,
		eInTrigger6
	}
}
