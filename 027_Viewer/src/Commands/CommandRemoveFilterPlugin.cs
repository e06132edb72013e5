/*
 * Removes every filter plugin whose filter matches a given ImageToImageFilter, by the != operator,
 * from the shared MultipleViewerSubjectNode plugin list, writes the shorter array back and
 * notifies observers through SubjectManager.Update.
 */
using System;

using CommonDataStructures;
using ImageProcessing;
using ImageConversion;
using Quantification;
using SoftwarePatterns;
using GUISubject.SubjectNodes;

namespace Viewer.Commands
{
    public class CommandRemoveFilterPlugin : Command
    {
        private ImageToImageFilter m_Filter;
        public CommandRemoveFilterPlugin(ImageToImageFilter filter)
        {
            m_Filter = filter;
        }

        protected override bool DoCommand()
        {
            if (m_Filter != null)
            {
                FilterPlugin[] fpArray = MultipleViewerSubjectNode.Instance.FilterPlugins.Value;
                System.Collections.ArrayList ppArray = new System.Collections.ArrayList();
                for (int i = 0; i < fpArray.Length; i++)
                {
                    if (fpArray[i].Filter != m_Filter)
                        ppArray.Add(fpArray[i]);
                }
                // Set and Update run only when the list got shorter, so a filter that is not in
                // the list causes no notification, but the command still reports success.
                if (ppArray.Count < fpArray.Length)
                {
                    MultipleViewerSubjectNode.Instance.FilterPlugins.Set(ppArray.ToArray(typeof(FilterPlugin)) as FilterPlugin[]);
                    SubjectManager.Update();
                }
                return true;
            }
            // A null filter is the only case that returns false.
            return false;
        }
    }
}
