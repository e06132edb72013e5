/*
 * Builds the wrapper object for a container element from its ID, choosing the wrapper class by the
 * element's type name. The constructor fills a table that maps tag names to type descriptions,
 * each holding a function that constructs one wrapper class from a native element reference.
 * GetElement asks the current client's server for the element's type, fetches the native object
 * pointer, and lets the matching description construct the wrapper.
 */
using System;
using System.Collections;
using MileRo;

namespace TaldeVel
{
    /// <summary>
    /// A type description that builds its wrapper with a given function.
    /// </summary>
    internal class DMTypeDescriptionOf : DMTypeDescription
    {
        private string m_XMLTagName;
        /// <summary>
        /// Called by Create with the element reference; whatever it returns is the wrapper handed
        /// to callers.
        /// </summary>
        private Func<CPPDCObjectRef, DMObject> m_Create;

        public DMTypeDescriptionOf(string XMLTagName, Func<CPPDCObjectRef, DMObject> Create)
        {
            m_XMLTagName = XMLTagName;
            m_Create = Create;
        }

        public override DMObject Create(CPPDCObjectRef pElementRef)
        {
            return m_Create(pElementRef);
        }

        public override String GetXMLTagName()
        {
            return m_XMLTagName;
        }
    }

    /// <summary>
    /// The half of DMObjectFactory that builds the wrappers of the container's elements.
    /// </summary>
    public partial class DMObjectFactory
    {
        #region Constructor

        public DMObjectFactory()
        {
            m_pDescriptionMap = new Hashtable();
            AddTypeDescription(new DMTypeDescriptionOf(DMObject.XMLTagName, r => new DMObject(r)));
            AddTypeDescription(new DMTypeDescriptionOf(DMImage.XMLTagName, r => new DMImage(r)));
            AddTypeDescription(new DMTypeDescriptionOf(DMExperiment.XMLTagName, r => new DMExperiment(r)));
            AddTypeDescription(new DMTypeDescriptionOf(DMCollection.XMLTagName, r => new DMCollection(r)));
            AddTypeDescription(new DMTypeDescriptionOf(DMSubject.XMLTagName, r => new DMSubject(r)));
            AddTypeDescription(new DMTypeDescriptionOf(DMGISTEventList.XMLTagName, r => new DMGISTEventList(r)));
            AddTypeDescription(new DMTypeDescriptionOf(DMROISet.XMLTagName, r => new DMROISet(r)));
            AddTypeDescription(new DMTypeDescriptionOf(DMROISingle.XMLTagName, r => new DMROISingle(r)));
            AddTypeDescription(new DMTypeDescriptionOf(DMROIComposite.XMLTagName, r => new DMROIComposite(r)));
        }

        private void AddTypeDescription(DMTypeDescription Description)
        {
            // The table is keyed by the description's TagName, so a later description with the
            // same key replaces an earlier one.
            m_pDescriptionMap[Description.TagName] = Description;
        }

        #endregion

        #region Elements

        /// <summary>
        /// The wrapper of the element with the given ID, of the class its type names (DMObject for
        /// a type without a class). Throws a DMException if there is no such element.
        /// </summary>
        public DMObject GetElement(int ElementID)
        {
            CPPDC Client = DataContainerClient.CurrentClient;
            string Type = DataContainerClient.Call(() => Client.Server.GetType(ElementID));
            CPPDCObjectRef Ref;
            unsafe
            {
                // A lambda cannot return a pointer type, because pointers cannot be type
                // arguments, so the pointer travels through Call as an IntPtr and is turned back
                // into a pointer here.
                Ref = new InternalCPPDCObjectRef((CDCObject*)DataContainerClient.Call(() => (IntPtr)Client.GetObject(ElementID)).ToPointer());
            }
            DMTypeDescription Description = GetElementTypeDescription(Type);
            // An unknown type name falls back to the plain element description, which the
            // constructor always registers, so Description is not null after this step.
            if (Description == null)
                Description = GetElementTypeDescription(DMObject.XMLTagName);
            return Description.Create(Ref);
        }

        public bool ExistElement(int ElementID)
        {
            CPPDC Client = DataContainerClient.CurrentClient;
            // Only asks the server, so no wrapper or native reference is created.
            return DataContainerClient.Call(() => Client.Server.Exists(ElementID));
        }

        #endregion
    }
}
