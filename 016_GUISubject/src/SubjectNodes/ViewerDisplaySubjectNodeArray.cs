/*
 * A typed collection of viewer display subject nodes. AddNode creates a node, registers it with
 * the base array and then calls SubjectManager.Update. The indexer returns stored nodes as
 * ViewerDisplaySubjectNode.
 */
using System.Collections.Generic;

using SoftwarePatterns;
using GUISubject.Enums;

namespace GUISubject.SubjectNodes
{
    /// *********************************************************************************
    /// <summary>
    /// Contains all ViewerDisplaySubjectNodes created
    /// </summary>
    /// *********************************************************************************
    public class ViewerDisplaySubjectNodeArray : SubjectNodeArray
    {
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public ViewerDisplaySubjectNodeArray()
            : base("ViewerDisplayArray")
        {
        }

        #endregion Constructors


        #region IAdd
        /// <summary>
        /// Add a node
        /// </summary>
        public ViewerDisplaySubjectNode AddNode()
        {
            // The node is created here, so callers get a fresh node with every call.
            ViewerDisplaySubjectNode NewNode = new ViewerDisplaySubjectNode();
            AddNode(NewNode);
            // Called after the node is added, so the update runs with the new node already in the
            // array.
            SubjectManager.Update();
            return NewNode;
        }


        #endregion

        #region IEnumerable member
        public ViewerDisplaySubjectNode this[int index]
        {
            // The as-cast returns null for a stored node that is not a ViewerDisplaySubjectNode,
            // so callers should check the result.
            get { return m_SubjectNodes[index] as ViewerDisplaySubjectNode; }
        }
        #endregion

    }
}
