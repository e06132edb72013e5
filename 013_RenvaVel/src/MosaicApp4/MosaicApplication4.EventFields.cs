using System;

namespace RenvaVel.MosaicApp4
{
    /// <summary>
    /// Handler lists behind the synchronized event accessors of MosaicApplication4.Events.cs, one per
    /// event.
    /// </summary>
    public partial class MosaicApplication4
    {
        private EventHandler dg;
        private EventHandler dh;
        private EventHandler di;
        private EventHandler dj;
        private EventHandler dk;
        private EventHandler dl;
        private EventHandler dm;
        private EventHandler dn;
        private EventHandler dp;
        private EventHandler dq;
        private EventHandler dr;
        private EventHandler ds;
        private EventHandler dt;
        private EventHandler du;
        private EventHandler dv;
        private EventHandler dw;
        private EventHandler dx;
        private EventHandler dy;
        private EventHandler dz;
        private EventHandler ea;
        private EventHandler eb;
        private EventHandler ec;
        private EventHandler ed;
        private EventHandler ee;
        private EventHandler ef;
    }
}
