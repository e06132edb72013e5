/*
 * Workflow bar stages 0 to 4; UNDEFINED and eQuantify are aliases for two of them.
 */
namespace CommonDataStructures
{
	public enum EWorkflowBar
	{
        eWFB_None = 0,
		eWFB_Configuration = 1,
		eWFB_Acquire = 2,
		eWFB_Process = 3,
		eWFB_Quantify = 4,
		// Callers' names
		UNDEFINED = eWFB_None,
		eQuantify = eWFB_Quantify
	}
}
