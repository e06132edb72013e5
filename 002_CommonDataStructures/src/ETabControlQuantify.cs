/*
 * Pages of the quantify tab control, numbered 0 to 5 in order.
 */
namespace CommonDataStructures
{
	public enum ETabControlQuantify
	{
		eExperiment = 0,
		eTools = 1,
		eCharts = 2,
        eStatistics = 3,
        eMotionSpyCharts = 4,
        eCalculators = 5
	}
}
