using System.ComponentModel;
using System.Windows.Forms;

namespace c
{
    public class BetterToolTip : ToolTip
    {
        /// <summary>
        /// Taking the container means the owning control's components.Dispose() also disposes the
        /// tooltip, as with a designer-created ToolTip.
        /// </summary>
        public BetterToolTip(IContainer container)
            : base(container)
        {
        }
    }
}
