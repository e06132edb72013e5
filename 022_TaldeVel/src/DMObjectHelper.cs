/*
 * Turns a managed CPPDCObjectRef into the native CDCObject pointer it holds, or into null when the
 * reference cannot be unwrapped.
 */
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using MileRo;
using TaldeVel;

class DMObjectHelper
{
    #region GetDCObject functions
    unsafe static public CDCObject* GetDCObject(CPPDCObjectRef pElementRef)
    {
        // The as cast gives null for a null argument and for any other implementation type, so
        // both cases end at the null return.
        InternalCPPDCObjectRef pInterface = (pElementRef as InternalCPPDCObjectRef);
        if (null == pInterface)
        {
            return null;
        }
        return pInterface.Get();
    }
    #endregion
}
