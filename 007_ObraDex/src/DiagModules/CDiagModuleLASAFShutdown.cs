/*
 * Diagnostic module whose only real work is in Start, which sends the current local time to the
 * remote-care channel as the last-shutdown data item. Every other lifecycle step only records its
 * step code and success in the shared status object and returns true.
 */
using System;

using ObraDex.Debug;
using ObraDex.Global.Enums;
using ObraDex.HWInterface;
using TCSLIB;


namespace ObraDex.DiagModules
{	
	public class CDiagModuleLASAFShutdown : CBasicDiagModule
	{
		/// <summary>
		/// Stores the given name as the module name, which the base class uses.
		/// </summary>
		public CDiagModuleLASAFShutdown(string sName)
		{
			this.sDiagModuleName = sName;
		}
	
	
		protected override bool Init() 
		{
			CDiagModuleStatus DiagModuleStatus = this.getDiagStatus();
			DiagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eInit;
			DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			return true;
		}

		protected override bool Deinit() 
		{
			CDiagModuleStatus DiagModuleStatus = this.getDiagStatus();
			DiagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eDeInit;
			DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			return true;
		}

		protected override bool Start() 
		{
			CDiagModuleStatus DiagModuleStatus = this.getDiagStatus();

			// The format is a four-digit year, month and day separated by dots, then a spaced
			// dash, then 24-hour hours, minutes and seconds from the local clock.
			string str = DateTime.Now.ToString("yyyy.MM.dd - HH:mm:ss");
			this.SendDataItemtoRemoteCare(ERemoteCareDataItemID.rcdiLastShutdownTime, str);

			DiagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eStart;
			DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			return true;
		}
		/// <summary>
		/// Leaves the step code and error code as the previous step set them.
		/// </summary>
		protected override bool Stop() 
		{
			return true;
		}
		protected override bool Backup() 
		{
			CDiagModuleStatus DiagModuleStatus = this.getDiagStatus();
			DiagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eBackup;
			DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			return true;
		}
		protected override bool Restore() 
		{
			CDiagModuleStatus DiagModuleStatus = this.getDiagStatus();
			DiagModuleStatus.DiagStep.eDiagStep = CDiagStep.eDiagStepCode.eRestore;
			DiagModuleStatus.ErrorCode.eDiagError = CDiagError.eDiagErrorCode.eSuccess;
			return true;

		}

		protected override void OnFinished(DiagModuleFinishedEventArgs e)
		{
			base.OnFinished(e);
			
		}


	}











}
