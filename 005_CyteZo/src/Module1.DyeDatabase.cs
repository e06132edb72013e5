using CyteZo;
using MileRo;

/// <summary>
/// The native helpers Impl_DyeDatabase calls.
/// </summary>
internal unsafe partial class Module1
{
    /// <summary>
    /// The characters of a native string.
    /// </summary>
    public static char* nu(CDCString* p)
    {
        return p->m_pBuffer;
    }

    internal static void SetDyeDatabaseLastError(CImpl_DyeDatabase* self, int LastError)
    {
        self->LastError = LastError;
    }
}
