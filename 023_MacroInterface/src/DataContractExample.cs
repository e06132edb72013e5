/*
 * Marks one string property, Test, stored in m_Test, as a data member, so DataContractSerializer
 * reads and writes it.
 */
using System.Runtime.Serialization;

namespace MacroInterface
{
    [DataContract]
    public class DataContractExample
    {
        private string m_Test;

        [DataMember]
        public string Test
        {
            get { return m_Test; }
            set { m_Test = value; }
        }
    }
}
