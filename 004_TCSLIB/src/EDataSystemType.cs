namespace TCSLIB
{
	// TCSLIB.EDataSystemType
	public enum EDataSystemType
	{
		/// <summary>
		/// Compared with the CurrentSystemType node; numbered after the ESystemType values so that
		/// no system type reads as one of these.
		/// </summary>
		CSU_EX_H34_A_1 = 200,
		SP5_SCAN_D_5
	}
}
