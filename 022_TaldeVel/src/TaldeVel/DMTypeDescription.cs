using System;

namespace TaldeVel
{
    /// <summary>
    /// Base class for type descriptions
    /// </summary>
    public abstract class DMTypeDescription
    {
        /// <summary>
        /// Creates the object. Given argument must point to the correct high-level wrapper object!
        /// </summary>
        public abstract DMObject Create(CPPDCObjectRef pElementRef);

        /// <summary>
        /// Gets the name of the tag representing this object in the external format (v-1.1 of *.uldaq files).
        /// </summary>
        public abstract String GetXMLTagName();

        /// <summary>
        /// Gets the internal XML tag name for this object.
        /// </summary>
        public String TagName { get { return GetXMLTagName(); } }
    }
}
