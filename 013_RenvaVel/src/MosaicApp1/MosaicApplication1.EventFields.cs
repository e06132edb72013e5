namespace RenvaVel.MosaicApp1
{
    /// <summary>
    /// Handler lists behind the synchronized event accessors of MosaicApplication1, one per event.
    /// </summary>
    public partial class MosaicApplication1
    {
        private EventHandler buttonLearnMosaicImgStartPointClickHandler;
        private EventHandler buttonLearnMosaicImgEndPointClickHandler;
        private EventHandler buttonMoveToMosaicImgStartPointClickHandler;
        private EventHandler buttonMoveToMosaicImgEndPointClickHandler;
        private EventHandler scanJobSelectedHandler;
    }
}
