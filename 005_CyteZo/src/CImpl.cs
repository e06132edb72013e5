namespace CyteZo
{
    /// <summary>
    /// The native peers of the Impl_* wrappers: each holds the registry ID under which the router
    /// reaches its wrapper, 0 while it is not connected.
    /// </summary>
    internal struct CImpl_ImageTool
    {
        public int RegistrationID;
    }

    internal struct CImpl_Window
    {
        public int RegistrationID;
    }

    /// <summary>
    /// The dye database keeps the last error of its calls as well.
    /// </summary>
    internal struct CImpl_DyeDatabase
    {
        public int RegistrationID;
        public int LastError;
    }

    internal struct CImpl_MainApp
    {
        public int RegistrationID;
    }

    internal struct CImpl_RouterTest
    {
        public int RegistrationID;
    }
}
