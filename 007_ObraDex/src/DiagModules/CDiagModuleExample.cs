/*
 * A diagnostic module derived from CBasicDiagModule whose six lifecycle overrides, from Init
 * through Restore, all do nothing and report success by returning true.
 */
using ObraDex.DiagModules;
using ObraDex.HWInterface;

namespace ObraDex.DiagModules
{
    class CDiagModuleExample : CBasicDiagModule
    {
        protected override bool Init()
        {
            return true;
        }

        protected override bool Deinit()
        {
            return true;
        }

        protected override bool Start()
        {
            return true;
        }

        protected override bool Stop()
        {
            return true;
        }

        protected override bool Backup()
        {
            return true;
        }

        protected override bool Restore()
        {
            return true;
        }

        /// <summary>
        /// Adds no handling of its own; the finished event goes unchanged to the base
        /// implementation.
        /// </summary>
        protected override void OnFinished(DiagModuleFinishedEventArgs e)
        {
            base.OnFinished(e);
        }

#region CONSTRUCTOR
        /// <summary>
        /// constructor
        /// </summary>
        public CDiagModuleExample()
            : base()
        {
        }
#endregion

    }
}
