/*
 * Builds camera commands for the hardware server. Each subclass sets "Command" and its parameters
 * through Set, then calls the base DoCommand, which sends the command and returns true.
 */
using System;

namespace HWServerConnection
{
	/// <summary>
	/// Summary description for CommandCamera.
	/// </summary>
	public class CommandCamera : CommandHWServer
	{

		public String FileName;
		public CommandCamera() : base ("Camera")
		{
			m_bInit = true;
		}
		
		protected override bool DoCommand()
		{
			Send(); // hand it over to the outer world
			
			return true;
		}
	}


	public class CommandCamera_ResetAdvancedFeatures : CommandCamera
	{
		protected override bool DoCommand()
		{
			Set("Command","ResetAdvancedFeatures");
			return base.DoCommand();
		}
	}
	
	
	public class CommandCamera_SetEMGainCalibration : CommandCamera
	{
		public int nValue;

		protected override bool DoCommand()
		{
			Set("Command","SetEMGainCalibration");

			// The int goes out as its decimal text under "ValueBool", so 1 becomes "1".
			Set("ValueBool", nValue.ToString());
			return base.DoCommand();
		}
	}

}
