/*
 * Supplies the icons for RDSAction: the 16, 32, 48 and 64 icons all come from the one ActionRDS
 * resource through IconHelper, and the combo icon returns that resource as it is.
 */
using BelveNex.Plugins.Amazon.Actions;
using BelveNex.Plugins.UI;
using System.Drawing;

namespace BelveNex.Plugins.Amazon.UI.Actions
{
    /// <summary>
    /// Presents ties this presentation to RDSAction.
    /// </summary>
    [ActionPresentationAttribute(Presents = typeof(RDSAction))]
    public class RDSPresentation : ActionPresentation
    {
        /// <summary>
        /// Every read calls IconHelper anew, since no result is cached here.
        /// </summary>
        public override Icon ActionIcon16
        {
            get { return IconHelper.GetSize16(Resources.Plugins.Amazon.R.ActionRDS); }
        }

        public override Icon ActionIcon32
        {
            get { return IconHelper.GetSize32(Resources.Plugins.Amazon.R.ActionRDS); }
        }

        public override Icon ActionIcon48
        {
            get { return IconHelper.GetSize48(Resources.Plugins.Amazon.R.ActionRDS); }
        }

        public override Icon ActionIcon64
        {
            get { return IconHelper.GetSize64(Resources.Plugins.Amazon.R.ActionRDS); }
        }

        public override Icon ActionIconCombo
        {
            get { return BelveNex.Resources.Plugins.Amazon.R.ActionRDS; }
        }

        public override string VectorDrawingBrush => "";
    }
}
