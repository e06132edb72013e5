using System;

using ImageProcessing;
using SoftwarePatterns;
using GUISubject.SubjectNodes;

namespace Viewer.Commands
{
    /// <summary>
    /// Puts a filter plugin into the shared list of filter plugins held by the multiple-viewer
    /// subject node: a plugin of the same filter already in the list is made active, otherwise the
    /// plugin is added. The counterpart of CommandRemoveFilterPlugin.
    /// </summary>
    public class CommandActivateOrAddFilterPlugin : Command
    {
        private FilterPlugin m_FilterPlugin;
        public CommandActivateOrAddFilterPlugin(FilterPlugin filterPlugin)
        {
            m_FilterPlugin = filterPlugin;
        }

        protected override bool DoCommand()
        {
            if (m_FilterPlugin != null && m_FilterPlugin.Filter != null)
            {
                FilterPlugin[] fpArray = MultipleViewerSubjectNode.Instance.FilterPlugins.Value;
                System.Collections.ArrayList ppArray = new System.Collections.ArrayList(fpArray);
                bool bChanged = true;
                int index = -1;
                // Matching is by reference to the filter, as in CommandRemoveFilterPlugin.
                for (int i = 0; i < fpArray.Length; i++)
                {
                    if (fpArray[i].Filter == m_FilterPlugin.Filter)
                    {
                        index = i;
                        break;
                    }
                }
                if (index < 0)
                {
                    m_FilterPlugin.bActive = true;
                    ppArray.Add(m_FilterPlugin);
                }
                else if (!fpArray[index].bActive)
                {
                    fpArray[index].bActive = true;
                }
                else
                {
                    bChanged = false;
                }
                // The entry is written, and observers notified, only when the list changed.
                if (bChanged)
                {
                    MultipleViewerSubjectNode.Instance.FilterPlugins.Set(ppArray.ToArray(typeof(FilterPlugin)) as FilterPlugin[]);
                    SubjectManager.Update();
                }
                return true;
            }
            return false;
        }
    }
}
