/*
 * Supplies the icons for EC2Action: each sized icon is taken from the single ActionEC2 resource
 * through IconHelper, while the combo icon returns that resource unchanged.
 */
using BelveNex.Plugins.Amazon.Actions;
using BelveNex.Plugins.UI;
using System.Drawing;

namespace BelveNex.Plugins.Amazon.UI.Actions
{
    /// <summary>
    /// The Presents type names the action these icons belong to.
    /// </summary>
    [ActionPresentationAttribute(Presents = typeof(EC2Action))]
    public class EC2Presentation : ActionPresentation
    {
        /// <summary>
        /// Each sized getter calls IconHelper again on every access instead of keeping the result.
        /// </summary>
        public override Icon ActionIcon16
        {
            get { return IconHelper.GetSize16(Resources.Plugins.Amazon.R.ActionEC2); }
        }

        public override Icon ActionIcon32
        {
            get { return IconHelper.GetSize32(Resources.Plugins.Amazon.R.ActionEC2); }
        }

        public override Icon ActionIcon48
        {
            get { return IconHelper.GetSize48(Resources.Plugins.Amazon.R.ActionEC2); }
        }

        public override Icon ActionIcon64
        {
            get { return IconHelper.GetSize64(Resources.Plugins.Amazon.R.ActionEC2); }
        }

        public override Icon ActionIconCombo
        {
            get { return BelveNex.Resources.Plugins.Amazon.R.ActionEC2; }
        }

        public override string VectorDrawingBrush => "";
    }
}
