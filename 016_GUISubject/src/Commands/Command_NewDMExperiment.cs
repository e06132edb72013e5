/*
 * Creates a new experiment with a generated name, sets its path under the user's documents folder,
 * clears its change flag and selects it in the experiment tree.
 */
using SoftwarePatterns;
using System;
using TaldeVel;
using GUISubject.Helper;

namespace GUISubject.Commands
{
    public class Command_NewDMExperiment: Command
    {
        protected override bool DoCommand()
        {
            DMExperiment Exp = null;

            try
            {
                Exp = DMExperiment.CreateNewExperiment("Experiment");
                Exp.Name = ExperimentTreeHelper.GenerateNewName(Exp, "Experiment", "_");


                string MyDocumentPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                // translate into a valid path chain
                if (MyDocumentPath.Length > 0)
                {
                    // Applied only when the documents path is non-empty; otherwise the path stays
                    // as created.
                    Exp.Path = MyDocumentPath + "\\" + Exp.Name;
                }

                if (Exp == null)
                {
                    return false;
                }
                // Clearing the change flags marks the new experiment as unchanged, so closing it
                // right away does not ask to save.
                Exp.ResetChangeFlagRecursive();
                GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Set(Exp.ElementID);
                SoftwarePatterns.SubjectManager.Update();
            }
            catch (DMException)
            {
                // Ignore unable to open experiment.
                // this will be handeled elsewhere
            }
            // A DMException is swallowed, so the command reports true even when creation fails.
            return true;
        }
    }
}
