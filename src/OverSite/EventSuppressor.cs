namespace OverSite
{
    /// <summary>
    /// Set while code changes a control itself, so its event handlers can tell those changes
    /// from the user's and skip them.
    /// </summary>
    public class EventSuppressor
    {
        public bool Suppressed { get; set; }
    }
}
