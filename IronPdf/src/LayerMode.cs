namespace IronPdf
{
    /// <summary>
    /// Mode for layer specification between: Foreground and Background.
    /// </summary>
    public enum LayerMode
    {

        /// <summary>
        /// 	Element is in front of main Page
        /// </summary>
        Foreground = 0,
        
        /// <summary>
        /// Element is to the back of main Page.
        /// </summary>
        Background = 1
    }
}
