/*
 * Plain data holder with public fields. Its constructor sets both strings to empty and both
 * integers to zero.
 */
namespace TaldeVel
{
    public class InterfaceDescription
    {
        public string Description;
        public int Data;
        public int ID;
        public string Name;
        public InterfaceDescription()
        {
            string str = "";
            Name = str;
            Description = str;
            Data = 0;
            ID = 0;
        }
    }
}
