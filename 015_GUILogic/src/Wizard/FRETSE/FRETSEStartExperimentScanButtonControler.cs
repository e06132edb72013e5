/*
 * Drives the FRET SE wizard button that toggles between running the current ATL block as an
 * experiment and stopping all blocks. Each click flips the node's checked state and acts on its
 * new value. When running, the command targets the wizard's current collection element if that
 * element still exists and has a parent, and the experiment-tree selection otherwise.
 */
using GUILogic.ScanButton;
using GUISubject.SubjectNodes;
using HWServerConnection;

namespace GUILogic.Wizard.FRETSE
{
    public class FRETSEStartExperimentScanButtonControler : ScanButtonControlerAtlStartCurrentJob
    {
        public FRETSEStartExperimentScanButtonControler(ScanButtonSubjectNode node)
            : base(node, "Run Experiment", "Stop Experiment")
        {
        }

        protected override void OnClick()
        {
            Node.CheckedRW.Value = !Node.CheckedRW.Value;
            if (Node.CheckedRW.Value)
            {
                // An ID of 0 means there is no collection element, and the tree selection is used.
                int currentCollectionElementId = (int)FRETSESubjectNode.Instance.CurrentCollectionId.Get();
                var doToProtocol = new Command_ATL_Block_RunBlock();
                if (currentCollectionElementId != 0)
                {
                    try
                    {
                        var expObject = GUISubject.DataManager.GetElement(currentCollectionElementId);
                        if (expObject != null)
                        {
                            // A collection element without a parent, or one that can no longer be
                            // found, is dropped in favour of the tree selection.
                            if (expObject.GetParentElement() == null)
                                currentCollectionElementId = 0;
                        }
                        else
                            currentCollectionElementId = 0;
                    }
                    catch (System.Exception expection)
                    {
                        SoftwarePatterns.DebugTracer tracer = new SoftwarePatterns.DebugTracer();
                        tracer.Write(expection);
                        tracer.Trace();
                    }
                }
                if (currentCollectionElementId == 0)
                    doToProtocol.CurrentDCObjectID = (int)GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Get();
                else
                    doToProtocol.ExactCurrentDCObjectID = currentCollectionElementId;
                // Runs whichever block the server reports as current.
                doToProtocol.ID = (uint)ServerStateNode_Root.Instance.Acquire.ATL.CurrentBlock.BlockID.Get();
                doToProtocol.Do();
            }
            else
            {
                Command_ATL_Block_StopAllBlocks c = new Command_ATL_Block_StopAllBlocks();
                c.Do();
            }
        }
    }
}
