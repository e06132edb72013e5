/*
 * Reports whether the native data container is alive through the statically imported
 * IsDataContainerAlive. It also looks up element type descriptions by XML name in a Hashtable.
 */
using System.Collections;
using static MileRo.GlobalModule;

namespace TaldeVel
{
    public partial class DMObjectFactory
    {
        #region class members

        private Hashtable m_pDescriptionMap;

        #endregion
        #region IsAlive

        public static bool IsAlive
        {
            get { return IsDataContainerAlive(); }
        }

        #endregion

        #region Element type descriptions

        /// <summary>
        /// Returns null both for an unknown name and for a stored value that is not a
        /// DMTypeDescription. A null name makes Hashtable.Contains throw ArgumentNullException.
        /// </summary>
        private DMTypeDescription GetElementTypeDescription(string XMLName)
        {
            if (!m_pDescriptionMap.Contains(XMLName))
                return null;
            return m_pDescriptionMap[XMLName] as DMTypeDescription;
        }
        #endregion
    }
}
