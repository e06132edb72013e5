/*
 * Keeps a name given at construction in a private field, with no accessor to read it back.
 */
namespace ObraDex.DiagModules
{
    internal class CAOBSTestResult
    {
        #region members
        private string  m_sName;
        #endregion members

        public CAOBSTestResult(string sName)
        {
            this.m_sName = sName;
        }
    
    }
}
