using System.Collections;

using TaldeVel;

namespace GUISubject.Helper
{
    /// <summary>
    /// Names of new elements in the experiment tree that no sibling uses yet.
    /// </summary>
    public static class ExperimentTreeHelper
    {
        /// <summary>
        /// BaseName, Separator and the first number from 1 upward that no other child of the
        /// element's parent uses as its name, e.g. "Experiment_1", "Overlay 2".
        /// </summary>
        public static string GenerateNewName(DMObject Element, string BaseName, string Separator)
        {
            DMObject Parent = Element.GetParentElement();
            ArrayList Names = Parent != null ? GetChildNames(Parent.ElementID, Element.ElementID) : new ArrayList();
            int Count = 1;
            while (Names.Contains(BaseName + Separator + Count))
                Count++;
            return BaseName + Separator + Count;
        }

        /// <summary>
        /// GenerateNewName with a blank as separator.
        /// </summary>
        public static string GenerateNewName(DMObject Element, string BaseName)
        {
            return GenerateNewName(Element, BaseName, " ");
        }

        /// <summary>
        /// Name for a copy that goes under DestinationID: the name itself while no child there
        /// has it, else Name + "_Copy", Name + "_Copy2", ...
        /// </summary>
        public static string GenerateCopyName(int DestinationID, string Name)
        {
            ArrayList Names = GetChildNames(DestinationID, 0);
            if (!Names.Contains(Name))
                return Name;
            string CopyName = Name + "_Copy";
            int Count = 2;
            while (Names.Contains(CopyName))
                CopyName = Name + "_Copy" + Count++;
            return CopyName;
        }

        // The names of the children of ParentID but ExceptID.
        private static ArrayList GetChildNames(int ParentID, int ExceptID)
        {
            ArrayList Names = new ArrayList();
            foreach (DMObjectChildInfo Info in DMObject.GetChildrenInfo(ParentID))
                if (Info.ElementID != ExceptID)
                    Names.Add(Info.Name);
            return Names;
        }
    }
}
