/*
 * Holds a chart's axis ranges and per-axis scaling and autoscaling settings, with a field-by-field
 * clone, plus a flags enum whose many alias names all map onto four base values.
 */
using System;
using CommonDataStructures;


namespace ChartControl
{
	public class ChartScalingParams: ICloneable
	{
		public double GlobalXMax = 0.0001;
		public double ViewXMin = 1.0;
		public double ViewXMax = 10.0;
		public double GlobalXMin = 0.0;
		public double ymin, ymax;
		public EAutoScalingType XAutoScalingType=EAutoScalingType.eNone, YAutoScalingType=EAutoScalingType.eNone, ZAutoScalingType=EAutoScalingType.eNone;
		public EScalingType YScalingType = EScalingType.eNormal;
		public EScalingType XScalingType = EScalingType.eNormal;
		public EScalingType ZScalingType = EScalingType.eNormal;

		/// <summary>
		/// Every field is copied by hand, and all are value types, so the clone shares no state
		/// with the source. A field added later must also be copied here.
		/// </summary>
		public object Clone()
		{
			ChartScalingParams Result= new ChartScalingParams();

			Result.GlobalXMin=GlobalXMin;
			Result.GlobalXMax=GlobalXMax;
			Result.ymin=ymin;
			Result.ymax=ymax;
			Result.XScalingType=XScalingType;
			Result.YScalingType=YScalingType;
			Result.ZScalingType=ZScalingType;
			Result.XAutoScalingType=XAutoScalingType;
			Result.YAutoScalingType=YAutoScalingType;
			Result.ZAutoScalingType=ZAutoScalingType;
			Result.ViewXMin=ViewXMin;
			Result.ViewXMax=ViewXMax;

			return Result;
		}
	}

    [Flags]
    public enum EAutoScalingType
    {
        eNone=0,
        eAuto_x=1,
        eAuto_y=2,
        eAuto_z=4,
        /// <summary>
        /// 65535 sets the low 16 bits, so e_all includes eAuto_x, eAuto_y and eAuto_z in bit tests.
        /// </summary>
        e_all = 65535,
        eNO_AUTOSCALING = eNone,
        eX_AUTOSCALING = eAuto_x,
        eY_AUTOSCALING = eAuto_y,
        eAutoScale_X = eAuto_x,
        eAutoScale_Y = eAuto_y,
        eAutoScale_Z = eAuto_z,
        eAutoScale_All = e_all,
        eAll = e_all,
        /// <summary>
        /// These aliases equal eAuto_y, so at runtime they cannot be told apart from it.
        /// </summary>
        ePositiveBorder = eAuto_y,
        ASC_MANUAL = eNone,
        ASC_SEMI_AUTO = eAuto_y,
        ASC_USER = eAuto_y,
        ASC_AUTO = e_all
    }

}
