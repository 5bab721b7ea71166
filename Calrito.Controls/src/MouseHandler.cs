namespace Calrito.Controls
{
    /// <summary>
    /// Application-wide mouse state that controls consult before expensive redraws.
    /// </summary>
    public static class MouseHandler
    {
        /// <summary>
        /// Set while the main window is being resized or moved.
        /// </summary>
        public static bool ResizeMove { get; set; }

        /// <summary>
        /// Set once the application has started to close.
        /// </summary>
        public static bool IsApplicationExiting { get; set; }
    }
}
