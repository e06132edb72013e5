/*
 * Sends the definition used by a MatrixScreener block. DoCommand copies the caller's XmlDocument
 * into the command's own document, converts the mode enum to the number the server expects, stores
 * it as MSDefinitionMode and sends to BlockID.
 */
using System.Xml;

using SoftwarePatterns;


namespace HWServerConnection
{
    // MatrixScreener command for setting the definition used by Matrix Screener
    public class Command_ATL_MatrixScreener_SetPositionsDefinition : Command_ATL
    {
        public enum MatrixScreenerDefinitionMode
        {
            eMSDM_Autofocus = 0,
            eMSDM_Pattern = 1,
            eMSDM_FirstLevelCAM = 2,
            eMSDM_SecondLevelCAM = 3
        };

        public MatrixScreenerDefinitionMode eMSDefinitionMode = MatrixScreenerDefinitionMode.eMSDM_Pattern;

        public uint BlockID = 0;
        public XmlDocument Definition = null;

        protected XmlElement m_Definition = null;

        protected override bool DoCommand()
        {
            // Removing the copy appended by an earlier run keeps repeated runs from stacking
            // several definitions under m_Root.
            if (m_Definition != null)
                m_Root.RemoveChild(m_Definition);
            if (Definition != null)
            {
                // ImportNode with deep set to true is needed because a node owned by another
                // XmlDocument cannot be appended to m_Doc directly.
                m_Definition = (XmlElement)m_Doc.ImportNode(Definition.DocumentElement, true);
                m_Root.AppendChild(m_Definition);
            }
            uint uiMSDefinitionMode = 0;
            // The number sent is not the enum's value: Autofocus (0) goes as 1 and Pattern (1) as
            // 0, and an out-of-range value leaves 0.
            switch (eMSDefinitionMode)
            {
                case MatrixScreenerDefinitionMode.eMSDM_Pattern:
                    uiMSDefinitionMode = 0;
                    break;
                case MatrixScreenerDefinitionMode.eMSDM_Autofocus:
                    uiMSDefinitionMode = 1;
                    break;
                case MatrixScreenerDefinitionMode.eMSDM_FirstLevelCAM:
                    uiMSDefinitionMode = 2;
                    break;
                case MatrixScreenerDefinitionMode.eMSDM_SecondLevelCAM:
                    uiMSDefinitionMode = 3;
                    break;
            }
            Set("MSDefinitionMode", uiMSDefinitionMode.ToString());
            SendATLServerCmd("ATL_MatrixScreener_SetDefinition", (int)BlockID);
            return true;
        }
    }
}
