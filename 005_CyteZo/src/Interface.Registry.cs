using System;
using TaldeVel;
using RALVONORoutedInterfaces;

namespace CyteZo
{
    public abstract partial class Interface
    {
        private const String m_RegistryName = "RegisteredInterfaces";

        /// <summary>
        /// The data-container element that changes whenever a program registers or drops an
        /// interface. All programs share it: the first one creates it and the router keeps its ID.
        /// </summary>
        public static int GetRegisteredInterfacesElementID()
        {
            int ElementID = Router.RegistryElementID;
            DMObjectFactory Factory = DataContainerClient.Instance().GetFactory();
            // The ID the router keeps may stem from a data container that has ended since.
            DMSubject Registry = ElementID != 0 && Factory.ExistElement(ElementID) ? Factory.GetElement(ElementID) as DMSubject : null;
            if (Registry == null || Registry.Name != m_RegistryName)
            {
                Registry = DMSubject.CreateNewSubject(m_RegistryName);
                ElementID = Registry.ElementID;
                Router.RegistryElementID = ElementID;
            }
            return ElementID;
        }

        /// <summary>
        /// Tells the other programs that the registered interfaces changed.
        /// </summary>
        internal static void SubmitRegisteredInterfaces()
        {
            DMSubject Registry = DataContainerClient.Instance().GetFactory().GetElement(GetRegisteredInterfacesElementID()) as DMSubject;
            Registry.Submit();
        }
    }
}
