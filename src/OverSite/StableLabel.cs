using System.Windows.Forms;

namespace OverSite
{
    /// <summary>
    /// One-line read-only text display, such as a location or a server name. It keeps the size it
    /// was laid out with whatever text it shows, so a long text is cut off instead of the label
    /// growing over the controls beside it.
    /// </summary>
    public class StableLabel : Label
    {
        public StableLabel()
        {
            this.AutoSize = false;
            // The text is data, not a caption, so an ampersand in it is shown as it is rather than
            // read as an access key.
            this.UseMnemonic = false;
        }
    }
}
