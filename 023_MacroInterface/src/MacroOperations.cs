/*
 * Drives acquisition from macro calls by reading and writing the shared state tree under
 * ServerStateNode_Root.Instance. Actions such as scanning, wizards and loading settings go out as
 * Command objects through Execute, which chooses the thread they run on. Setters clamp numeric
 * input to the min and max held in the same tree, then call MacroServer.UpdateObserver so
 * observers pick up the change. Lists such as detector names, lasers and settings files come back
 * as one string with each entry followed by a semicolon. The DALNELIO calls all forward to a
 * single helper object.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ServiceModel;
using CommonDataStructures;

using SoftwarePatterns;

using TCSLIB;

using HWServerConnection;

using TaldeVel;
using ImageProcessing;

using System.Collections;
#endregion

namespace MacroInterface
{
    public class MacroOperations : IWizard, IScan, ILDM, IMessage
    {
        #region Wizard
        /// <summary>
        /// A command is sent only when the requested state differs from the current ATL mode.
        /// Activate=true while the mode is already eATLUIModeWizardFCS does nothing, and so does
        /// Activate=false in any other mode.
        /// </summary>
        public void ActivateFCS(bool Activate)
        {
            EATLUIMode eATLUIMode = (EATLUIMode)ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value;

            if ((Activate && eATLUIMode != EATLUIMode.eATLUIModeWizardFCS) ||
                (!Activate && eATLUIMode == EATLUIMode.eATLUIModeWizardFCS))
            {
                Command_ActivateFCSWizard command = new Command_ActivateFCSWizard();
                command.bActivate = Activate;
                Execute(command);
            }
        }

        /// <summary>
        /// Unlike ActivateFCS, the current mode is not checked, so the command is sent on every
        /// call.
        /// </summary>
        public void ActivateFRAP(bool Activate)
        {
            Command_ActivateFRAPWizard command = new Command_ActivateFRAPWizard();
            command.bActivate = Activate;
            Execute(command);
        }

        /// <summary>
        /// Every command-issuing method here goes through this. When MacroServer.InvokeRequired
        /// reports true, the command is run with DoInMainThread. Otherwise Do runs it on the
        /// calling thread.
        /// </summary>
        public static void Execute(SoftwarePatterns.Command cmd)
        {
            if (MacroServer.InvokeRequired())
            {
                cmd.DoInMainThread();
            }
            else
            {
                cmd.Do();
            }
        }

        #endregion Wizard

        #region Scan

        public void StartScan()
        {
            Execute(new Command_StartAcquiring());
        }

        public void StopScan()
        {
            Execute(new Command_StopAcquiring());
        }

        /// <summary>
        /// Returns the EScanState enum name. Any exception is traced and swallowed, and the method
        /// then returns an empty string.
        /// </summary>
        public string GetScanState()
        {
            try
            {
                EScanState eScanState = (EScanState)ServerStateNode_Root.Instance.Acquire.ScanState.Get();
                return eScanState.ToString();
            }
            catch (Exception e)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(e);
                tracer.Trace();
            }
            return "";
        }

        #endregion Scan

        #region IPS

        /// <summary>
        /// All three state values are read before the bAlrinorPath check, even though that branch
        /// ignores them. The FCS settings path is chosen only when the FCS step is at or past
        /// eFCS_StepFCSSetup, CanDoFCS is true and the mode is the FCS wizard. Every other
        /// combination gets the general user settings path.
        /// </summary>
        private string GetIPSPath(bool bAlrinorPath)
        {
            EATLUIMode eATLUIMode = (EATLUIMode)ServerStateNode_Root.Instance.Acquire.ATL.ATLMode.Value;
            EFCS_Step eFCS_Step = (EFCS_Step)ServerStateNode_Root.Instance.Acquire.FCS.FCS_PicoQuant.CurrentFCSStep.Value;
            bool bDoFCS = ServerStateNode_Root.Instance.Acquire.FCS.FCS_PicoQuant.CanDoFCS.Value;

            if (bAlrinorPath) return (string)ServerStateNode_Root.Instance.Acquire.AlrinorFilterSettingsPath.Get();

            if ((eFCS_Step >= EFCS_Step.eFCS_StepFCSSetup) && bDoFCS && (eATLUIMode == EATLUIMode.eATLUIModeWizardFCS))
            {
                return AppEnvironment.GetUserSettingsPathFCS();
            }
            else
            {
                return AppEnvironment.GetUserSettingsPath();
            }
        }

        public string GetIPSSettings()
        {
            string sUserSettingsPath = GetIPSPath(false);
            string sFilterSettingsDotExtension = (string) ServerStateNode_Root.Instance.Acquire.FilterSettingsDotExtension.Get();

            ArrayList asIPS = ServerInterface.Instance().GetSettingFileNames(sUserSettingsPath, sFilterSettingsDotExtension);

            string sData = null;

            foreach (string sIPS in asIPS)
            {
                // The last four characters of each file name are cut off, so files "A.xyz" and
                // "B.xyz" produce "A;B;". sData starts as null, so an empty file list returns null
                // rather than an empty string.
                sData = sData + sIPS.Remove(sIPS.Length - 4) + ";";
            }

            return sData;
        }

        /// <summary>
        /// Anything from the first '.' onward is dropped, so "Cells.xyz" and "Cells" load the same
        /// file. That file is the settings path, a backslash, the name and the configured
        /// extension. Failures are only traced, and the caller gets no result.
        /// </summary>
        public void ExecuteIPS(string sIPS)
        {

            try
            {
                if (sIPS.IndexOf('.', 0) != -1)
                {
                    sIPS = sIPS.Substring(0, sIPS.IndexOf('.', 0));
                }

                string sUserSettingsPath = GetIPSPath(false);
                string sFilterSettingsDotExtension = (string)ServerStateNode_Root.Instance.Acquire.FilterSettingsDotExtension.Get();

                CommandSettings_LoadIPSSetting cmd = new CommandSettings_LoadIPSSetting();
                cmd.FileName = sUserSettingsPath + @"\" + sIPS + sFilterSettingsDotExtension;

                Execute(cmd);
            }
            catch (Exception e)
            {
                DebugTracer tracer = new DebugTracer();
                tracer.Write(e);
                tracer.Trace();
            }
        }
        #endregion IPS

        #region Data Exporter

        /// <summary>
        /// Unlike the other setters, this one pushes the change with SubjectManager.Update rather
        /// than MacroServer.UpdateObserver.
        /// </summary>
        public void SetDataExporterURL(string sUrl)
        {
            ServerStateNode_Root.Instance.Acquire.ExportDirectory.Set(sUrl);
            SubjectManager.Update();
        }

        #endregion Data Exporter

        #region Detection

        /// <summary>
        /// Yields each detector's channel as an EChannel name, in DetectorList order. These are the
        /// names that SetDetectionUnitGain and SetDetectionUnitOffset match against. With no
        /// detectors the result is an empty string.
        /// </summary>
        public string GetDetectionUnits()
        {
            string sData = string.Empty;

            foreach (ServerStateNode_Detector dec in ServerStateNode_Root.Instance.Confocal.DetectorList)
            {
               sData = sData + ((EChannel)(int)dec.Channel.Get()).ToString() + ";";
            }
            return sData;
        }
        #endregion Detection

        #region Pinhole

        /// <summary>
        /// When CanDoPinhole is false, nothing is written and the method returns false. The value
        /// is not clamped here.
        /// </summary>
        public bool SetPinhole(double Value)
        {
            if (ServerStateNode_Root.Instance.Confocal.HWParameter.CanDoPinhole.Value)
            {
                ServerStateNode_Root.Instance.Confocal.HWParameter.PinholeAU.Set(Value);
                MacroServer.UpdateObserver();
                return true;
            }
            else return false;
        }

        #endregion Pinhole

        #region HighVoltage

        /// <summary>
        /// The unit name matches the EChannel name case-insensitively, and only the first matching
        /// detector is changed. Voltage is clamped to [HighVoltageMin, HighVoltageMax], so with
        /// bounds 0..1000 a request of 1200 stores 1000. Returns false when no detector matches.
        /// </summary>
        public bool SetDetectionUnitGain(string sUnit, double Voltage)
        {
            foreach (ServerStateNode_Detector dec in ServerStateNode_Root.Instance.Confocal.DetectorList)
            {
                if (sUnit.ToLower() == ((EChannel)(int)dec.Channel.Get()).ToString().ToLower())
                {
                    dec.HighVoltage.Value = (Math.Min(dec.HighVoltageMax.Value, Math.Max(dec.HighVoltageMin.Value, Voltage)));
                    MacroServer.UpdateObserver();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Matches units the same way as SetDetectionUnitGain, but clamps to [OffsetMin, OffsetMax]
        /// and writes the detector's Offset.
        /// </summary>
        public bool SetDetectionUnitOffset(string sUnit, double Offset)
        {
            foreach (ServerStateNode_Detector dec in ServerStateNode_Root.Instance.Confocal.DetectorList)
            {
                if (sUnit.ToLower() == ((EChannel)(int)dec.Channel.Get()).ToString().ToLower())
                {
                    dec.Offset.Value = (Math.Min(dec.OffsetMax.Value, Math.Max(dec.OffsetMin.Value, Offset)));
                    MacroServer.UpdateObserver();
                    return true;
                }
            }
            return false;
        }

        #endregion HighVoltage

        #region Lasers

        /// <summary>
        /// Only AOTFs qualified as eVisible are included. Each of their laser lines adds its
        /// wavelength text, so GetLasers shows the exact strings that SetLaserIntensity compares
        /// against.
        /// </summary>
        public string GetLasers()
        {
            string sLasers = string.Empty;

            foreach (ServerStateNode_AOTF aotf in ServerStateNode_Root.Instance.Confocal.AOTFList)
            {
                if ((int)aotf.AOTFeType.Get() == ((int)EAotfQualifier.eVisible))
                {
                    foreach (ServerStateNode_AOTFLaserLine aotfLine in aotf)
                    {
                        sLasers = sLasers + aotfLine.WaveLength.Value.ToString() + ";";
                    }
                }
            }
            return sLasers;
        }

        /// <summary>
        /// sLaser must equal the wavelength's ToString text exactly. Intensity is clamped to
        /// 0..100, so 120 becomes 100 and -5 becomes 0. break leaves only the inner loop, so every
        /// visible AOTF is still searched. A wavelength that matches nothing changes nothing and
        /// reports nothing.
        /// </summary>
        public void SetLaserIntensity(string sLaser, double dIntensity)
        {
            foreach (ServerStateNode_AOTF aotf in ServerStateNode_Root.Instance.Confocal.AOTFList)
            {
                if ((int)aotf.AOTFeType.Get() == ((int)EAotfQualifier.eVisible))
                {
                    foreach (ServerStateNode_AOTFLaserLine aotfLine in aotf)
                    {
                        if (aotfLine.WaveLength.Value.ToString() == sLaser)
                        {
                            // The intensity lives on the laser line's first child, cast to
                            // ServerStateNode_AOTFLaserLineValue.
                            ServerStateNode_AOTFLaserLineValue aotfVal = (ServerStateNode_AOTFLaserLineValue)aotfLine[0];
                            aotfVal.Intensity.Value = (Math.Min(100, Math.Max(dIntensity, 0)));
                            MacroServer.UpdateObserver();
                            break;
                        }
                    }
                }
            }
        }

        #endregion Lasers

        # region Stage

        public void SetStagePos(double PosX, double PosY)
        {
            Array cPosDevMin = (Array)ServerStateNode_Root.Instance.Stage.PosDevMinList.Get();
            double dPosXMin, dPosYMin;
            // Both bound lists must hold at least three entries. Otherwise the method returns
            // before any position is written.
            if (cPosDevMin.Length >= 3)
            {
                dPosXMin = (double)cPosDevMin.GetValue(0);
                dPosYMin = (double)cPosDevMin.GetValue(1);
                double dPosZMin = (double)cPosDevMin.GetValue(2);
            }
            else return;

            Array cPosDeMax = (Array)ServerStateNode_Root.Instance.Stage.PosDevMaxList.Get();
            double dPosXMax, dPosYMax;
            if (cPosDeMax.Length >= 3)
            {
                dPosXMax = (double)cPosDeMax.GetValue(0);
                dPosYMax = (double)cPosDeMax.GetValue(1);
                double dPosZMax = (double)cPosDeMax.GetValue(2);
            }
            else return;

            // X and Y are clamped separately against their own min and max, so a point outside the
            // range is moved to the nearest edge of the rectangle.
            ServerStateNode_Root.Instance.Stage.PosDevX.Set(Math.Min(dPosXMax, Math.Max(PosX, dPosXMin)));
            ServerStateNode_Root.Instance.Stage.PosDevY.Set(Math.Min(dPosYMax, Math.Max(PosY, dPosYMin)));
            MacroServer.UpdateObserver();
        }

        # endregion Stage

        #region Actuator

        public void SetActuatorPos(double PosZ)
        {
            double dPosMax = ServerStateNode_Root.Instance.Acquire.ZPositionMax.Value;
            double dPosMin = ServerStateNode_Root.Instance.Acquire.ZPositionMin.Value;

            // Z is clamped to [ZPositionMin, ZPositionMax]. With bounds -50..50, a request of 80
            // stores 50.
            ServerStateNode_Root.Instance.Acquire.ZPosition.Value = Math.Max(dPosMin, Math.Min(dPosMax, PosZ));
            MacroServer.UpdateObserver();
        }

        #endregion Actuator

        #region Zoom

        public void SetZoom(double Val)
        {
            double dZoom = (double)ServerStateNode_Root.Instance.Confocal.ScanningParameter.Zoom.Get();
            double dZoomMax = (double)ServerStateNode_Root.Instance.Confocal.ScanningParameter.ZoomMax.Get();
            double dZoomMin = (double)ServerStateNode_Root.Instance.Confocal.ScanningParameter.ZoomMin.Get();

            // Zoom is clamped to [ZoomMin, ZoomMax]. With bounds 1..40, a request of 60 stores 40
            // and 0.5 stores 1.
            ServerStateNode_Root.Instance.Confocal.ScanningParameter.Zoom.Value = Math.Max(dZoomMin, Math.Min(dZoomMax, Val));
            MacroServer.UpdateObserver();
        }

        #endregion Zoom

        #region  Callback

        private static List<ICallback> subscribers = new List<ICallback>();

        public void Subscribe()
        {
        }

        public void Unsubscribe()
        {
        }

        public static void NotifyClients(string sInfo)
        {
        }

        #endregion  Callback

        /* This is an example to show the use of data contracts */
        public DataContractExample DataContractTest()
        {
            DataContractExample e = new DataContractExample();
            e.Test = "Example";
            return e;
        }

        #region DALNELIO

        /// <summary>
        /// One helper per MacroOperations instance. The select, start and load calls below reach
        /// the same helper only when they are made on the same MacroOperations object.
        /// </summary>
        DALNELIOHelper help = new DALNELIOHelper();

        /// <summary>
        /// Each "Pattern" call maps to the helper's Sequence methods and each "Job" call to its
        /// Block methods.
        /// </summary>
        public string DALNELIOGetPatternList()
        {
            return help.GetSequenceList();
        }

        public string DALNELIOGetJobList()
        {
            return help.GetBlockList();
        }

        public bool DALNELIOSelectJob(string block)
        {
            return help.SelectBlock(block);
        }

        public void DALNELIOSelectPattern(string pattern)
        {
            help.SelectSequence(pattern);
        }

        public void DALNELIOStartPattern()
        {
            help.StartPattern();
        }

        public void DALNELIOStartJob(string name)
        {
            help.StartJob(name);
        }

        public void DALNELIOLoadFromFile(string file)
        {
            help.LoadFromFile(file);
        }

        public string DALNELIOGetLoadableFileList()
        {
            return help.GetLoadableFileList();
        }

        #endregion DALNELIO
    }

}
