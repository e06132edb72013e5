namespace VelmeTro.SubControls
{
    /// <summary>
    /// Animation enumeration
    /// </summary>
    public enum Animate
    {
        /// <summary>
        /// No animation.
        /// </summary>
        No,
        /// <summary>
        /// Animation on.
        /// </summary>
        Yes,
        /// <summary>
        /// Uses the system animation setting.
        /// </summary>
        System
    }


    /// <summary>
    /// Values are Win32 AnimateWindow flag bits and can be passed straight to that call.
    /// </summary>
    public enum Animation : int
    {
        /// <summary>
        /// use the default systems animation method
        /// </summary>
        System = 0x00100000,
        /// <summary>
        /// Blend (fade) in.
        /// </summary>
        Blend = 0x00080000,
        /// <summary>
        /// Each entry ORs AnimationMethods bits, so one value carries both the slide mode and its
        /// direction.
        /// </summary>
        SlideCenter = AnimationMethods.AW_CENTER | AnimationMethods.AW_SLIDE,
        SlideHorVerPositive = AnimationMethods.AW_SLIDE | AnimationMethods.AW_VER_POSITIVE | AnimationMethods.AW_HOR_POSITIVE,
        SlideHorVerNegative = AnimationMethods.AW_SLIDE | AnimationMethods.AW_VER_NEGATIVE | AnimationMethods.AW_HOR_NEGATIVE,
        SlideHorPosVerNegative = AnimationMethods.AW_SLIDE | AnimationMethods.AW_VER_NEGATIVE | AnimationMethods.AW_HOR_POSITIVE,
        SlideHorNegVerPositive = AnimationMethods.AW_SLIDE | AnimationMethods.AW_VER_POSITIVE | AnimationMethods.AW_HOR_NEGATIVE
    }
}
