namespace IronPdf.Rendering
{
    /// <summary>
    /// Modes for tracking changes made to a PDF document.
    /// </summary>
    public enum ChangeTrackingModes
    {
        /// <summary>
        /// Numeric values may be stored or passed as integers, so existing numbers should stay
        /// fixed when adding modes.
        /// </summary>
        AutoChangeTracking = 0,
        EnableChangeTracking = 1,
        DisableChangeTracking = 2
    }
}
