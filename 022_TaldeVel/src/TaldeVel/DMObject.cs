/*
 * Wraps a reference to a native container element and exposes its ID, child count, name and
 * comment through accessor methods. The element reference and the factory, taken from
 * DataContainerClient at construction, are not owned here, so disposal only runs the native
 * destructor through Dtor. Attachments are found by parsing the element's XML text and scanning
 * the first child of the root for an Attachment element whose Name and Application attributes
 * match. GetAttachment then has the attachment initialize itself from that node.
 */
using System;
using System.Xml;
using System.Runtime.CompilerServices;
namespace TaldeVel
{
	public partial class DMObject : IDisposable
	{
        protected CPPDCObjectRef
            m_pElementRef;     // Untyped reference to element
        protected DMObjectFactory
            m_Factory;         // Abstract factory for creating container elements
        /// <summary>
        /// Set to false in the constructor and read through IsDisposed.
        /// </summary>
        protected bool
            m_bDisposed;       // Remember if object has been disposed already

        /// <summary>
        /// Tells which children an object accepts; Sort and OnlySameContainerManager are aliases
        /// for the values 1 and 2.
        /// </summary>
        public enum EDMObjectChildTypeTest
        {
            eDMCTTNoChildren=0,       // Object has no children
            eDMCTTAcceptAll=1,        // Object accepts all kind of children, treeview creates a plus
            eDMCTTPositiveList=2,     // Object only accepts objects of the same type, treeview creates a plus 
            eDMCTTNegativeList=3,     // Object only accepts objects of a different type
            Sort=eDMCTTAcceptAll,
            OnlySameContainerManager=eDMCTTPositiveList
        };
		//////////////////////////////////////////////////////////////////////////////////////        		
		public DMObject(CPPDCObjectRef pElementRef) 
		{
			m_pElementRef           = pElementRef ;
            // The factory is fetched from the client instance once, when the object is created,
            // not on each use.
            m_Factory               = DataContainerClient.Instance().GetFactory();                     
            // memory is NOT owned by this instance,
            // memory is owned by the client, therefore we don't have to care about it
            // memory is automatically freed at the end of the client session
			m_bDisposed = false;
		}

 
        //////////////////////////////////////////////////////////////////////////////////////        
        private void CallDtor()
        // C++ Destructor
        {
            // Any DMException from the native destructor is swallowed here, so a manual Dispose
            // does not throw it.
            try
            {
                Dtor();
            }
            catch(DMException)
            {                
            }            
        } // CallDtor
        //////////////////////////////////////////////////////////////////////////////////////        
        public bool IsDisposed
        {
            get
            {
               return m_bDisposed;
            }            
        }
        //////////////////////////////////////////////////////////////////////////////////////        
        public int ElementID
        {
            get 
            {
                // Each read calls GetElementID; this wrapper caches none of its property values.
                return GetElementID();
            }
        }
        //////////////////////////////////////////////////////////////////////////////////////        
        public CPPDCObjectRef GetDCObjectRef()
        {
            return(m_pElementRef);
        } // GetDCObjectRef()        
        //////////////////////////////////////////////////////////////////////////////////////        
        public int NumberOfChildren
        {
            get
            {
                return GetNumberOfChildren();
            }
        }
            
    	//////////////////////////////////////////////////////////////////////////////////////        		
        public string Name
        {
            // Both accessors delegate to GetName and SetName, so a read after a write goes back to
            // the element.
            get
            {
                return GetName();
            }
            set
            {
                SetName(value);
            }
        }
        //////////////////////////////////////////////////////////////////////////////////////        		
        public string Comment
        {            
            get
            {
                return GetComment();                
            }
            set
            {
                SetComment(value);
            }
        }        
        //////////////////////////////////////////////////////////////////////////////////////        
		public bool HasAttachment(string AttachmentName, string ApplicationName)
		{
			// True when GetAttachmentNode finds a matching node; the element XML is parsed anew on
			// each call.
			return GetAttachmentNode(AttachmentName, ApplicationName) != null;
		}
        //////////////////////////////////////////////////////////////////////////////////////        
		public bool GetAttachment(DMAttachment Attachment)
		{								
			string AttachmentName; 
			string ApplicationName;
            XmlElement XMLEntry;
			bool bResult = false;

			AttachmentName  = Attachment.Name;                
            ApplicationName = Attachment.Application;  
            // Lookup is skipped and false returned when the name is null or the application name
            // is empty. ApplicationName itself must be non-null for the Length check.
            if(AttachmentName != null && ApplicationName.Length>0)
            {
                XMLEntry = GetAttachmentNode(AttachmentName, ApplicationName);
                if(XMLEntry != null)
                {
                    // The result is what InitializeFromXML reports, so a node that is found can
                    // still yield false.
                    bResult = Attachment.InitializeFromXML(XMLEntry);
                }
            }
            
            return bResult;            																
		}                               

        //////////////////////////////////////////////////////////////////////////////////////        
        protected XmlElement GetAttachmentNode(string AttachmentName, string ApplicationName)
        {
			XmlElement pXMLChild;  
			XmlElement pXMLElement;
			XmlElement pXMLResult = null;            
			XmlDocument XMLAttachments = new XmlDocument();							
			// The whole element XML is fetched as text and parsed on every lookup.
			XMLAttachments.LoadXml(GetXMLAsString());
            
			// Only the first child of the root is searched. When the root has no children, the
			// result stays null.
			if(XMLAttachments.DocumentElement.ChildNodes.Count > 0 )
			{
				pXMLElement = XMLAttachments.DocumentElement.ChildNodes.Item(0) as XmlElement;                                				
                for(int i=0;i<pXMLElement.ChildNodes.Count;i++)
			    {		    
				    pXMLChild = pXMLElement.ChildNodes.Item(i) as XmlElement;                        
                    // Children with any other name are skipped. String.CompareTo is
                    // culture-sensitive, so this match and the attribute matches below are
                    // culture-aware rather than ordinal.
                    if(pXMLChild.Name.CompareTo("Attachment")==0)
                    {
					    // GetAttribute returns an empty string for a missing attribute, so a node
					    // without Name or Application can match only an empty search value.
					    String AttachmentNameNode = pXMLChild.GetAttribute("Name"); 
					    String ApplicationNameNode = pXMLChild.GetAttribute("Application"); 
					    if(AttachmentNameNode.CompareTo(AttachmentName)==0 && ApplicationNameNode.CompareTo(ApplicationName)==0)
                        {
                            pXMLResult = pXMLChild;
						    // The first matching Attachment wins, and later duplicates are
						    // ignored.
						    break;
                        }
                    }
                }
			}	
            return pXMLResult;
        }
        #region IDisposable Members
        ///////////////////////////////////////////////////////////////////////
        public void Dispose()
        {            
            // Dispose(true) goes through CallDtor, which swallows DMException, while the false
            // path calls Dtor directly, so a DMException there propagates.
            Dispose(true);
            // Tells the GC not to run a finalizer for this object once it has been disposed
            // manually.
            GC.SuppressFinalize(this);            
        }
        //////////////////////////////////////////////////////////////////////////////////////       
        protected virtual void Dispose(bool bManual)
        {            
			// m_pElementRef and m_Factory is a reference to objects owned by Testframework
            // therefore we don't have to delete it 
            if(bManual)
            {
                // called manually, free unmanaged resources
                CallDtor();
            }
            else
            {
                // called since object is destroyed by GC
                // free unmanaged resources
                Dtor();
            }                        
        }
        #endregion
	}
}
