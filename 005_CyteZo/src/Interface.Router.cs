using System;
using System.Collections.Generic;
using TaldeVel;
using RALVONORoutedInterfaces;

namespace CyteZo
{
    public abstract partial class Interface
    {
        /// <summary>
        /// Lists the interfaces of one kind that the running programs have registered with the
        /// router; an empty list when none runs.
        /// </summary>
        internal static List<InterfaceDescription> GetInterfaces(String Name)
        {
            List<InterfaceDescription> ReturnValue = new List<InterfaceDescription>();
            foreach (RegisteredInterface Entry in Router.GetInterfaces(Name))
            {
                InterfaceDescription Description = new InterfaceDescription();
                Description.ID = Entry.ID;
                Description.Name = Entry.Name;
                Description.Description = Entry.Description;
                Description.Data = Entry.Data;
                ReturnValue.Add(Description);
            }
            return ReturnValue;
        }
    }
}
