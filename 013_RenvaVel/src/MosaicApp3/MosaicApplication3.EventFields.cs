namespace RenvaVel.MosaicApp3
{
    /// <summary>
    /// Handler lists behind the synchronized event accessors of MosaicApplication3, one per event.
    /// </summary>
    public partial class MosaicApplication3
    {
        private EventHandler es;
        private EventHandler et;
        private EventHandler eu;
        private EventHandler ev;
        private EventHandler ew;
        private EventHandler ex;
        private EventHandler ey;
        private EventHandler ez;
        private EventHandler fa;
        private EventHandler fb;
        private EventHandler fc;
        private EventHandler fd;
        private EventHandler fe;
        private EventHandler ff;
        private EventHandler fg;
        private EventHandler fh;
        private EventHandler fi;
        private EventHandler fj;
        private EventHandler fk;
        private EventHandler fl;
        private EventHandler fm;
        private EventHandler fn;
        private EventHandler fo;
        private EventHandler fp;
    }
}
