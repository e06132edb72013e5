/*
 * Adds a context-menu item to controls that can produce a snapshot. Clicking it captures the
 * control's bitmap and stores it as a new image under the experiment that contains the element
 * selected in the tree. The menu text is also used as the name suffix for the stored image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VelmeTro.GUI;
using TaldeVel;
using SoftwarePatterns;

namespace Viewer.Decorator
{
    public class DecoratorSnapshot : BDecorator
    {
        string m_Text = string.Empty;

        public DecoratorSnapshot(Control associatedControl, string text)
            : base(associatedControl)
        {
            m_Text = text;
        }

        public override void FillContextMenu(RALVONOContextMenu contextMenu)
        {
            if (m_AssociatedControl is IViewerSnapshootable)
            {
                VelmeTro.SubControls.MenuCommand mc = new VelmeTro.SubControls.MenuCommand();
                mc.Text = m_Text;
                mc.Click += new EventHandler(mcSnapshot_Click);
                contextMenu.MenuCommands.Add(mc);
            }
        }
        private void mcSnapshot_Click(object sender, EventArgs e)
        {
            int nSelectedID = GUISubject.ExpTreeSubjectNode.Instance.SelectedElementID.Value;
            DMObject pObject = GUISubject.DataManager.GetElement(nSelectedID);
            if (pObject != null)
            {
                string strName = pObject.Name + m_Text;
                // Walks up the parent chain until it reaches a DMExperiment, so the selected
                // element must have one as an ancestor.
                while (!(pObject is DMExperiment))
                    pObject = pObject.GetParentElement();

                System.Collections.ArrayList pRgChildren = pObject.GetChildren();
                int pos = 1;
                foreach (DMObject Child in pRgChildren)
                {
                    if (Child.Name.Contains(strName))
                        pos++;
                }
                // The number appended is the count of existing children whose names contain the
                // base name, plus one: for element "Img" and text "_Snap" with two matching
                // children, the name becomes "Img_Snap3".
                strName = strName + pos.ToString();

                Bitmap pBmp = (m_AssociatedControl as IViewerSnapshootable).Snapshot();
                DMImage pDMImage = DMImage.CreateNewImage(strName, strName, pBmp);
                if (pDMImage != null)
                {
                    pObject.AddChild(pDMImage);
                }
            }
        }
    }
}
