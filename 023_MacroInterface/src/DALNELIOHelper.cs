using System;
using System.Collections.Generic;
using HWServerConnection;
using SoftwarePatterns;
using System.Windows.Forms;
using CommonDataStructures;
using Root = HWServerConnection.ServerStateNode_Root;

namespace MacroInterface
{
    /// <summary>
    /// This class is used by the DALNELIO to control the DC behavior.
    /// </summary>
    public class DALNELIOHelper
    {
    	/// <summary>
    	/// Select a block with a given name.
    	/// </summary>
    	/// <param name="Name">Name of the block.</param>
    	/// <returns>True on success, false on failure.</returns>
    	public bool SelectBlock(string Name)
    	{
    		// Resolves the name case-insensitively within the current sequence list; an unknown
    		// name yields null, so this returns false without sending a command.
    		return SelectBlock(GetBlockByName(Name));
    	}
    	
    	/// <summary>
    	/// Check if its a autofocus job.
    	/// </summary>
    	/// <param name="sbi">sequence block info</param>
    	/// <returns>true, ist is a autofocus job</returns>
    	public static bool BlockIsAutoFocus(HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo sbi)
    	{
    	    if (sbi != null)
    	    {
    	        // Only the autofocus-on-start flag counts, and block types 9 and 15 are excluded
    	        // even when that flag is set; a null block is never autofocus.
    	        if (sbi.IsAutoFocusOnStart.Value == true && sbi.Type.Value != 9 && sbi.Type.Value != 15)
    	        {
    	            return true;
    	        }
    	    }

    	    return false;
    	}

        /// <summary>
        /// Check if its a kamera job.
        /// </summary>
        /// <param name="sbi">sequence block info</param>
        /// <returns>true, ist is a kamera job</returns>
        public static bool BlockIsCamera(HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo sbi)
        {
            if (sbi != null)
            {
                // Camera detection rests only on the ContainsCameraSetting flag; a null block
                // counts as no camera.
                if (sbi.ContainsCameraSetting.Value)
                {
                    return true;
                }
            }

            return false;
        }

    	/// <summary>
    	/// Activate the supplied block.
    	/// </summary>
    	/// <param name="sbi">Block to activate.</param>
    	/// <returns>True on success, false on failure.</returns>
    	public static bool SelectBlock(HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo sbi)
    	{
    		if(sbi != null)
    		{
    			try
    			{
    				// The command is sent only when the element differs from the current
    				// selection, so reselecting the same element returns true without a server
    				// round trip.
    				if(sbi.ElementID.Value != Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSelectedElementID.Value)
    				{
    					var cmd = new Command_ATL_Sequence_SetCurrentSelectedElementID();
    					// The command addresses the element within the current sequence block, so
    					// the block must belong to the active sequence list.
    					cmd.BlockIDOfSequence = Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSequenceBlockID.Value;
    					cmd.ElementID = sbi.ElementID.Value;
    					// Waits synchronously for up to 3000 before returning; a failure or
    					// timeout that throws ends in the catch and yields false.
    					LMSCommand.DoSync(cmd, Root.Instance.Acquire.ATL.CurrentBlock.BlockID, sbi.ElementID.Value, 3000);
    				}
    				
    				return true;
    			}
    			catch (System.Exception e)
    			{
    				// Exceptions are traced rather than rethrown, so callers only see the false
    				// result.
    				DebugTracer t = new DebugTracer();
    				t.Write(e);
    				t.Trace();
    			}
    		}
    		return false;
    	}
        /// <summary>
        /// Prepares the given job as matrix autofocus job.
        /// </summary>
        /// <param name="nBlockID">ID of the job block, 0 does nothing.</param>
        /// <returns>True on success, false on failure.</returns>
        public static bool PrepareJobAsMatrixAFJob(uint nBlockID)
        {
            try
            {
                // A block ID of 0 is treated as "no job" and still reports success without sending
                // anything.
                if (nBlockID != 0)
                {
                    Command_ATL_MatrixScreener_PrepareJobAsMatrixAFJob cmd = 
                        new Command_ATL_MatrixScreener_PrepareJobAsMatrixAFJob();
                    cmd.BlockID = nBlockID;
                    cmd.Do();
                }

                return true;
            }
            catch (System.Exception e)
            {
                DebugTracer t = new DebugTracer();
                t.Write(e);
                t.Trace();
            }
            return false;
        }


        /// <summary>
        /// Kann Ephys gemacht werden?
        /// </summary>
        /// <returns>ECanDoModeEP</returns>
        public static ECanDoModeEP CanDoEphys()
        {
            ECanDoModeEP canDoModeEP = ECanDoModeEP.eModeEPCannotDo;
            // Confocal capability takes precedence: with confocal the mode is DAQ, and EPhys is
            // chosen only when confocal is absent but DAQ is available; otherwise the mode stays
            // Disabled.
            if (Root.Instance.Confocal.CanDoConfocal.Value)
            {
                canDoModeEP = ECanDoModeEP.eModeEPConfocal;
            }
            else if (!Root.Instance.Confocal.CanDoConfocal.Value && Root.Instance.DAQConfiguration.CanDoDAQ.Value)
            {
                canDoModeEP = ECanDoModeEP.eModeEPCamera;
            }

            return canDoModeEP;
        }
    	
    	/// <summary>
    	/// Indicates if the Matrix block is currently the selected one.
    	/// </summary>
    	public static bool IsMatrixPatternSelected
    	{
    		get
    		{
    			// True when the active sequence block is the matrix screener's collection pattern.
    			return Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSequenceBlockID.Value == Root.Instance.Acquire.MatrixScreener.CollectionPatternID.Value;
    		}
    	}

        /// <summary>
        /// Gibt Liste an Jobs zurueck.
        /// </summary>
        /// <param name="IgnoreActivePattern">Ignoriert aktives Muster in Liste.</param>
        /// <returns>Liste an Jobs.</returns>
        public static List<HWServerConnection.ServerStateNode_ATL_BlockInfo> GetFilteredBlockList(bool IgnoreActivePattern)
        {
            List<HWServerConnection.ServerStateNode_ATL_BlockInfo> _FilteredSequencElements =
                new List<HWServerConnection.ServerStateNode_ATL_BlockInfo>();

            // Camera blocks are excluded below only when the ATL runs in DALNELIO mode and the system
            // reports DAQ mode.
            bool isLDMatUsedForDALNELIO = ((uint)ELDMode.DALNELIO_AT_USED_FOR_DALNELIO == Root.Instance.Acquire.ATL.ATLMode.Value);

            // fill filtered list
            uint nCurPatternID = Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSequenceBlockID.Value;

            ECanDoModeEP canDoModeEP = CanDoEphys();

            foreach (ServerStateNode_ATL_BlockInfo block in Root.Instance.Acquire.ATL.BlockList)
            {
                uint nId = block.BlockID.Value;

                var type = (TCSLIB.EATLBlockType)block.Type.Get();
                // die aktive Job/Sequence aber nur wenn IgnoreActivePattern falsch ist.
                if (IgnoreActivePattern || nCurPatternID != nId)
                {
                    // jede Sequenz aber keine matrix drinn
                    if ((TCSLIB.EATLBlockType.eATLBlockWellPlateScreening != type))
                        if (block.IsVisible.Value)
                        {
                            // bei Ephys und Sequenz
                            // nur die Sequenzen mit Kamera dürfen in der DALNELIO nicht
                            // verwendet werden
                            if (!(isLDMatUsedForDALNELIO &&
                              true == block.ContainsCameraSetting.Value && canDoModeEP == ECanDoModeEP.eModeEPConfocal))
                            {
                                // UI soll standardmässig immer sichtbar sein
                                // Ausserdem darf diese Version nur einmal existieren (hart kodiert in der LMAscii.ini)
                                if (block.BlockID.Value != Root.Instance.Acquire.ATL.DALNELIODefaultPatternID.Value)
                                {
                                    _FilteredSequencElements.Add(block);
                                }
                            }
                        }
                }
            }

            return _FilteredSequencElements;
        }
        /// <summary>
        /// gibt den aktuellen Block zurück
        /// </summary>
        /// <returns>der aktuell ausgewählte Block</returns>
        public static HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo GetSelectedBlock()
        {
            return Root.Instance.Acquire.ATL.CurrentSequenceList.SelectedBlock;
        }

        /// <summary>
        /// Gibt den Block zurück mit der CurrentRunningElementID
        /// </summary>
        /// <returns>der laufende Block, null wenn keiner gefunden</returns>
        public static HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo GetRunningBlock()
        {
            foreach (HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo s in Root.Instance.Acquire.ATL.CurrentSequenceList)
            {
                // Matches either on the running block ID or on the running element ID, so the
                // first list entry satisfying either condition wins.
                if (Root.Instance.Acquire.ATL.CurrentRunningBlockID.Value == s.BlockID.Value || s.ElementID.Value == Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentRunningElementID.Value)
                {
                    return s;
                }
            }

            return null;
        }

        /// <summary>
        /// Sets the flag if the DC should switch to the given sequence
        /// immediately when selected
        /// </summary>
        public static bool SelectWithoutActivating
        {
            get
            {
                // The getter and setter both map to the server's IsNoneHWMode flag; setting it
                // also notifies macro observers of the change.
                return Root.Instance.Acquire.IsNoneHWMode.Value;
            }

            set
            {
                Root.Instance.Acquire.IsNoneHWMode.Value = value;
                MacroServer.UpdateObserver();
            }
        }

        /// <summary>
        /// Checks if it is a sequence
        /// </summary>
        /// <param name="Block">Block to check</param>
        /// <returns>true if sequence</returns>
        public static bool BlockIsSequence(HWServerConnection.ServerStateNode_ATL_BlockInfo Block)
        {
            // Throws on a null block; only the job-sequence type counts as a sequence.
            return Block.Type.Value == (uint)TCSLIB.EATLBlockType.TYPE_JOBSEQUENCE;
        }

        /// <summary>
        /// Checks if the given block is scanable
        /// </summary>
        /// <param name="Block">Block to check</param>
        /// <returns>True if scanable</returns>
        public static bool BlockIsScanable(HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo Block)
        {
            bool result = true;

            result &= Block.Type.Value != (uint)TCSLIB.EATLBlockType.TYPE_JOBSEQUENCE;
            // Job sequences and type 9 are not scannable; every other type is, including unknown
            // ones.
            result &= Block.Type.Value != 9;

            return result;
        }

        /// <summary>
        /// Die allgemeine Jobart: ungültig, Matrix, Matrix-AF oder Kamera.
        /// </summary>
        /// <param name="Block">Block to check</param>
        /// <returns>type matrix,camera,autofocus</returns>
        public static EvvaTra.ScanningTemplate.EJOBTYPE GetMatrixJobType(HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo Block)
        {
            EvvaTra.ScanningTemplate.EJOBTYPE ret = EvvaTra.ScanningTemplate.EJOBTYPE.eIsUnknownJob;

            if (Block == null)
                return ret;

            bool bContainsCamera = Block.ContainsCameraSetting.Value;
            // This result is not used below; the camera flag and the raw type decide the job type.
            bool bIsAutoFocus = BlockIsAutoFocus(Block);

            // A camera setting outranks the type, so a camera block of type 1 is still reported as
            // eCAM.
            if (bContainsCamera)
            {
                ret = EvvaTra.ScanningTemplate.EJOBTYPE.eIsCameraJob;
            }
            else
            {
                // Type value 1 maps to matrix autofocus; every other non-camera type maps to plain
                // matrix.
                if (Block.Type.Value == 1)
                {
                    ret = EvvaTra.ScanningTemplate.EJOBTYPE.eIsConfocalAFJob;
                }
                else
                {
                    ret = EvvaTra.ScanningTemplate.EJOBTYPE.eIsConfocalJob;
                }
            }

            return ret;
        }

        /// <summary>
        /// Tells you if Block is a valid sequence
        /// </summary>
        /// <param name="Block">Block to check</param>
        /// <returns>true if valid sequence</returns>
        private bool IsValidSequence(HWServerConnection.ServerStateNode_ATL_BlockInfo Block)
        {
            // Only visible job sequences qualify; no null check, so a null block throws.
            bool ret = (Block.Type.Value == (uint)TCSLIB.EATLBlockType.TYPE_JOBSEQUENCE && Block.IsVisible.Value);

            // don't return the given sequence as valid
            if (ret && (uint)ELDMode.DALNELIO_AT_USED_FOR_DALNELIO == Root.Instance.Acquire.ATL.ATLMode.Value)
            {
                ret &= (Block.BlockID.Value != Root.Instance.Acquire.ATL.DALNELIODefaultPatternID.Value);
                ret &= Block.ContainsCameraSetting.Value == false;
            }
            return ret;
        }

        /// <summary>
        /// Static Instanz für einfacheren Zugriff
        /// </summary>
        /// <param name="Block">Block to check</param>
        /// <param name="canDoModeEP">Ephys mode of the system</param>
        /// <returns>true if valid sequence</returns>
        public static bool IsValidSequence(HWServerConnection.ServerStateNode_ATL_BlockInfo Block, ECanDoModeEP canDoModeEP)
        {
            if (Block == null)
                return false;

            bool ret = (Block.Type.Value == (uint)TCSLIB.EATLBlockType.TYPE_JOBSEQUENCE && Block.IsVisible.Value);

            // don't return the given sequence as valid
            if (ret && (uint)ELDMode.DALNELIO_AT_USED_FOR_DALNELIO == Root.Instance.Acquire.ATL.ATLMode.Value)
            {
                // Blöcke, welche Kamera verwenden sind gegebenenfalls (Ephys) nicht verwendbar in der DALNELIO
                ret &= (Block.BlockID.Value != Root.Instance.Acquire.ATL.DALNELIODefaultPatternID.Value);
                // Because && binds tighter than ||, this keeps the block if it has no camera and
                // the mode is DAQ, or if the mode is EPhys regardless of camera.
                ret &= Block.ContainsCameraSetting.Value == false && canDoModeEP == ECanDoModeEP.eModeEPConfocal || canDoModeEP == ECanDoModeEP.eModeEPCamera;
            }
            return ret;
        }

        /// <summary>
        /// Select a specific sequence
        /// </summary>
        /// <param name="Name">Name of the sequence</param>
        public void SelectSequence(string Name)
        {
            // The name match is case-sensitive and only considers blocks that pass the instance
            // sequence filter.
            HWServerConnection.ServerStateNode_ATL_BlockInfo block = GetSequenceByName(Name);
            if (null != block)
            {
                HWServerConnection.Command_ATL_Block_Activate command = new HWServerConnection.Command_ATL_Block_Activate();
                command.ID = block.BlockID.Value;
                MacroOperations.Execute(command);
            }
        }

        /// <summary>
        /// Gets a block by its ID
        /// </summary>
        /// <param name="BlockID">ID of the block to search</param>
        /// <returns>the block info, null if not found</returns>
        public static HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo GetBlockByID(uint BlockID)
        {
            foreach (HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo Block in Root.Instance.Acquire.ATL.CurrentSequenceList)
            {
                // Searches only the current sequence list, not the global block list, and returns
                // the first match.
                if (Block.BlockID.Value == BlockID)
                    return Block;
            }
            return null;
        }

        /// <summary>
        /// Gets a block by its element ID
        /// </summary>
        /// <param name="ElementID">ID of the element to search</param>
        /// <returns>the block info, null if not found</returns>
        private HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo GetBlockByElementID(uint ElementID)
        {
            // Uses the ATL node cached when this helper was constructed.
            foreach (HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo Block in ATL.CurrentSequenceList)
            {
                if (Block.ElementID.Value == ElementID)
                    return Block;
            }
            return null;
        }

        /// <summary>
        /// Gets a block by its Name
        /// </summary>
        /// <param name="Name">Name of the block to search</param>
        /// <returns>the block info, null if not found</returns>
        public static HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo GetBlockByName(string Name)
        {
            foreach (HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo Block in Root.Instance.Acquire.ATL.CurrentSequenceList)
            {
                // Compares with culture-sensitive lowercasing; a null Name throws instead of
                // returning null.
                if (Block.Name.Value.ToLower() == Name.ToLower())
                    return Block;
            }
            return null;
        }

        /// <summary>
        /// Gets a block ID by the block's Name
        /// </summary>
        /// <param name="Name">Name of the block to search</param>
        /// <returns>the block ID, 0 if not found</returns>
        public static uint GetBlockIDByName(string Name)
        {
            // Unlike GetBlockByName this searches the global block list; 0 doubles as "not found".
            foreach (HWServerConnection.ServerStateNode_ATL_BlockInfo Block in Root.Instance.Acquire.ATL.BlockList)
            {
                if (Block.Name.Value.ToLower() == Name.ToLower())
                    return Block.BlockID.Value;
            }
            return 0;
        }

        /// <summary>
        /// returns the Blocklist
        /// </summary>
        /// <returns>string with Name of the Blocks</returns>
        public string GetBlockList()
        {
            string sequenceList = System.String.Empty;

            foreach (HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo Block in ATL.CurrentSequenceList)
            {
                // Every name is followed by ';', including the last; an empty list yields an empty
                // string.
                sequenceList += Block.Name.Value + ";";
            }

            return sequenceList;
        }

        /// <summary>
        /// Gets a sequence block info by its name
        /// </summary>
        /// <param name="Name">Name of the sequence block to search</param>
        /// <returns>sequence block info, null if not found</returns>
        public HWServerConnection.ServerStateNode_ATL_BlockInfo GetSequenceByName(string Name)
        {
            foreach (HWServerConnection.ServerStateNode_ATL_BlockInfo Block in Root.Instance.Acquire.ATL.BlockList)
            {
                if (IsValidSequence(Block))
                {
                    if (Block.Name.Value == Name)
                        return Block;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns all sequences as string
        /// </summary>
        /// <returns>string with Name of the sequences</returns>
        public string GetSequenceList()
        {
            string sequenceList = System.String.Empty;

            foreach (HWServerConnection.ServerStateNode_ATL_BlockInfo Block in Root.Instance.Acquire.ATL.BlockList)
            {
                if (IsValidSequence(Block))
                {
                    sequenceList += Block.Name.Value + ";";
                }
            }

            return sequenceList;
        }

        /// <summary>
        /// Starts the exeution for the current selected block.
        /// </summary>
        public void StartPattern()
        {
            // Runs the current sequence block rather than the selected element; the selected
            // element from the macro server travels as the DC object ID.
            UInt32 blockId = (UInt32)Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSequenceBlockID.Value;

            HWServerConnection.Command_ATL_Block_RunBlock command = new HWServerConnection.Command_ATL_Block_RunBlock();
            command.CurrentDCObjectID = MacroServer.SelectedElementID.Value;
            command.ID = blockId;
            MacroOperations.Execute(command);
        }

        /// <summary>
        /// Activates the supply block and starts the execution
        /// </summary>
        /// <param name="name">Name of the block to run.</param>
        public void StartJob(string name)
        {
            // activate first
            if (!SelectBlock(name))
                return;

            // Reads the selection after SelectBlock; nothing is run when there is no selection.
            HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo block = Root.Instance.Acquire.ATL.CurrentSequenceList.SelectedBlock;
            if (block == null)
                return;

            HWServerConnection.Command_ATL_Block_RunBlock command = new HWServerConnection.Command_ATL_Block_RunBlock();
            command.CurrentDCObjectID = MacroServer.SelectedElementID.Value;
            // Sequences are run by their own block ID; single jobs are run through the current
            // block's ID.
            command.ID = (block.Type.Value == (uint)TCSLIB.EATLBlockType.TYPE_JOBSEQUENCE ? block.BlockID.Value : Root.Instance.Acquire.ATL.CurrentBlock.BlockID.Value);
            
            MacroOperations.Execute(command);
        }

        /// <summary>
        /// Returns a string containing the name of the .lrp/.ljb/.seq files.
        /// </summary>
        /// <returns>.lrp/.ljb/.seq file names in user folder separated with ';'</returns>
        public string GetLoadableFileList()
        {
            List<string> extensions = new List<string>();
            extensions.Add(".lrp");
            extensions.Add(".ljb");
            extensions.Add(".seq");
            string path = CommonDataStructures.AppEnvironment.GetUserSettingsPath();
            System.Collections.ArrayList files = new System.Collections.ArrayList();
            // Collects files per extension in this order, so all .lrp names come first, then .ljb,
            // then .seq.
            foreach (string extension in extensions)
            {
                // using the serverxml doesnt work for DALNELIO because the server folder is not available in dalnelio mode
                files.AddRange(HWServerConnection.ServerInterface.Instance().GetSettingFileNames(path, extension));
            }

            // Starts as null, so no matching files returns null rather than an empty string.
            string result = null;
            foreach (string name in files)
            {
                result += name + ";";
            }

            return result;
        }

        /// <summary>
        /// Loads a .lrp/.ljb/.seq file from the user dir into the current editable activated sequence.
        /// </summary>
        /// <param name="filename">Name of the file to load.</param>
        public void LoadFromFile(string filename)
        {
            // the selected has to be loaded in the currentsequence for
            // loading a current selected block
            HWServerConnection.ServerStateNode_ATL_SequenceBlockInfo selectedBlock =
                Root.Instance.Acquire.ATL.CurrentSequenceList.SelectedBlock;

            // Nothing is loaded when no block is selected.
            if (selectedBlock != null)
            {
                HWServerConnection.Command_ATL_Block_Load_From_XML command =
                    new HWServerConnection.Command_ATL_Block_Load_From_XML();

                // Loads into the current sequence block, not into the selected block itself.
                command.ID = ATL.CurrentSequenceList.CurrentSequenceBlockID.Value;

                string userSettingsPath = AppEnvironment.GetUserSettingsPath();
                string filePath = userSettingsPath + @"\" + filename;
                // Names such as "..\x" that resolve outside the user settings folder are silently
                // ignored.
                if (!IsPathInsideFolder(userSettingsPath, filePath))
                    return;

                command.FileName = filePath;
                // Set to 1 so the loaded content is added as a new instance rather than replacing
                // the existing block.
                command.CreateNewInstedOfReplace = 1;

                MacroOperations.Execute(command);
            }
        }

        /// <summary>
        /// Static Instanz für einfacheren Zugriff
        /// </summary>
        /// <returns>Current Selected Sequence</returns>
        public static HWServerConnection.ServerStateNode_ATL_BlockInfo GetCurrentSequence()
        {
            return Root.Instance.Acquire.ATL.CurrentSequenceList.CurrentSequence;
        }

        /// <summary>
        /// Checks whether a path resolves to a location inside the given folder.
        /// </summary>
        /// <param name="folder">Base folder.</param>
        /// <param name="path">Path to check.</param>
        /// <returns>True if the path lies inside the folder.</returns>
        private static bool IsPathInsideFolder(string folder, string path)
        {
            try
            {
                // Both sides are normalized to full paths and the root is forced to end with a
                // separator, so "C:\a" does not match "C:\ab\f".
                string root = System.IO.Path.GetFullPath(folder + @"\");
                if (!root.EndsWith(@"\"))
                    root += @"\";
                string full = System.IO.Path.GetFullPath(path);
                return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Any path that cannot be resolved counts as outside the folder.
                return false;
            }
        }

        /// <summary>
        /// Captured once at construction; instance members using it do not see a later replacement
        /// of the ATL node.
        /// </summary>
        private HWServerConnection.ServerStateNode_ATL ATL = Root.Instance.Acquire.ATL;
    }
}
