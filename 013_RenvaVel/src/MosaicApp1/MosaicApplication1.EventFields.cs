namespace RenvaVel.MosaicApp1
{
    /// <summary>
    /// Handler lists behind the synchronized event accessors of MosaicApplication1, one per event.
    /// </summary>
    public partial class MosaicApplication1
    {
        private EventHandler kk;
        private EventHandler kl;
        private EventHandler km;
        private EventHandler kn;
        private EventHandler ko;
    }
}
