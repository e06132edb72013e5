using System;

namespace HWServerConnection
{
	/// <summary>
	/// Command to be used to start a FCS experiment
	/// </summary>
	public class Command_FCS : CommandHWServer
	{
		/// <summary>
		/// Create the command.
		/// </summary>
		public Command_FCS() : base ("FCS")
		{
			m_bInit = true;
		}
		
		// start the camera FCS experiment
		protected override bool DoCommand()
		{
			// The result of Send is discarded, so every FCS command reports success whatever the
			// transport does.
			Send(); // hand it over to the outer world
			
			return true;
		}
	}

	/// <summary>
	/// Command to be used to enter the FCS experiment
	/// </summary>
	public class Command_FCS_EnterFCS : Command_FCS
	{
		/// <summary>
		/// Create the command.
		/// </summary>
		public Command_FCS_EnterFCS()
		{
		}
		
		/// <summary>
		/// Process the command.
		/// </summary>
		/// <returns></returns>
		protected override bool DoCommand()
		{
			Set("Command","EnterFCS");
			return base.DoCommand();
		}
	}
	/// <summary>
	/// Command to be used to exit the FCS experiment
	/// </summary>
	public class Command_FCS_ExitFCS : Command_FCS
	{
		/// <summary>
		/// Create the command.
		/// </summary>
		public Command_FCS_ExitFCS()
		{
		}
		
		/// <summary>
		/// Process the command.
		/// </summary>
		/// <returns></returns>
		protected override bool DoCommand()
		{
			Set("Command","ExitFCS");
			return base.DoCommand();
		}
	}
	/// <summary>
	/// Command to be used to start the FCS experiment
	/// </summary>
	public class Command_FCS_StartExperiment : Command_FCS
	{
		/// <summary>
		/// Create the command.
		/// </summary>
		public Command_FCS_StartExperiment()
		{
		}
		
		/// <summary>
		/// Process the command.
		/// </summary>
		/// <returns></returns>
		protected override bool DoCommand()
		{
			Set("Command","StartExperiment");
			return base.DoCommand();
		}
	}
	/// <summary>
	/// Command to be used to stop the FCS experiment
	/// </summary>
	public class Command_FCS_Stop : Command_FCS
	{
		/// <summary>
		/// Create the command.
		/// </summary>
		public Command_FCS_Stop()
		{
		}
		
		/// <summary>
		/// Process the command.
		/// </summary>
		/// <returns></returns>
		protected override bool DoCommand()
		{
			Set("Command","Stop");
			return base.DoCommand();
		}
	}

	/// <summary>
	/// Command to be used to set the step of the FCS experiment
	/// </summary>
	public class Command_FCS_SetStep : Command_FCS
	{
		public Int32 nStep;
		/// <summary>
		/// Create the command.
		/// </summary>
		public Command_FCS_SetStep()
		{
		}
		
		/// <summary>
		/// Process the command.
		/// </summary>
		/// <returns></returns>
		protected override bool DoCommand()
		{
			// Step is set before Command; the order does not matter, since both are only sent when
			// the base class calls Send.
			Set("Step",nStep.ToString());
			Set("Command","SetStep");
			return base.DoCommand();
		}
	}
	
	/// <summary>
	/// Command to be used to start FCS calibration
	/// </summary>
	public class Command_FCS_StartCalibration : Command_FCS
	{
		/// <summary>
		/// Create the command.
		/// </summary>
		public Command_FCS_StartCalibration()
		{
		}
		
		/// <summary>
		/// Process the command.
		/// </summary>
		/// <returns></returns>
		protected override bool DoCommand()
		{
			Set("Command","StartCalibration");
			return base.DoCommand();
		}
		
		/// <summary>
		/// Current DataContainer Object ID
		/// </summary>
		public int CurrentDCObjectID
		{
			// This write-only property looks up the parent experiment ID and stores it straight
			// away as "DCParentElementID"; it has no getter.
			set
			{
				int parentID = Command_StartAcquiring_Base.GetCurrentExperimentID(value);
				Set("DCParentElementID",parentID.ToString());
			}
		}

		/// <summary>
		/// Not sent with the command; only the parameters passed to Set reach the server.
		/// </summary>
		public UInt32 ID;
	}
	/// <summary>
	/// Command to be used to start FCS imaging
	/// </summary>
	public class Command_FCS_Image : Command_FCS
	{
		/// <summary>
		/// Create the command.
		/// </summary>
		public Command_FCS_Image()
		{
		}
		
		/// <summary>
		/// Process the command.
		/// </summary>
		/// <returns></returns>
		protected override bool DoCommand()
		{
			Set("Command","StartImage");
			return base.DoCommand();
		}
		
		/// <summary>
		/// Current DataContainer Object ID
		/// </summary>
		public int CurrentDCObjectID
		{
			set
			{
				int parentID = Command_StartAcquiring_Base.GetCurrentExperimentID(value);
				Set("DCParentElementID",parentID.ToString());
			}
		}
		
		/// <summary>
		/// Despite the name this is a write-only property; each write immediately sets the
		/// "ScanMode" parameter.
		/// </summary>
		public int SetScanMode
		{
			set
			{
				int settings = value;
				Set("ScanMode", settings.ToString());
			}
		}

		public UInt32 ID;
	}

	/// <summary>
	/// Command to be used to start an FCS test
	/// </summary>
	public class Command_FCS_StartTest : Command_FCS
	{
		/// <summary>
		/// Create the command.
		/// </summary>
		public Command_FCS_StartTest()
		{
		}
		
		/// <summary>
		/// Process the command.
		/// </summary>
		/// <returns></returns>
		protected override bool DoCommand()
		{
			Set("Command","StartTest");
			return base.DoCommand();
		}
		
	}
}
