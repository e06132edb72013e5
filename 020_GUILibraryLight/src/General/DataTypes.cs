/*
 * Declares the host kinds None, ManagedHost and UnmanagedHost with fixed values.
 */
namespace VelmeTro.General
{
	public class DataTypes
	{
		#region Public Definitions

		public enum HostType
		{
			None = 0,
			ManagedHost = 1,
			UnmanagedHost = 2
		}

		#endregion
	}
}
