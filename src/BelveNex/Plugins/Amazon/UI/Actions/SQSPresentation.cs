/*
 * Gives the UI the icons for the SQS action, and the attribute links this presentation to that
 * action. Every sized icon is produced from the ActionSQS resource by an IconHelper size method,
 * and the combo icon is that resource itself.
 */
using BelveNex.Plugins.UI;

namespace BelveNex.Plugins.Amazon.UI.Actions
{
	[ActionPresentation(Presents = typeof(Plugins.Amazon.Actions.SQSAction))]
	public class SQSPresentation : ActionPresentation
	{
		/// <summary>
		/// The 32, 48 and 64 getters follow the same pattern on ActionSQS.
		/// </summary>
		public override System.Drawing.Icon ActionIcon16
		{
			get { return IconHelper.GetSize16(BelveNex.Resources.Plugins.Amazon.R.ActionSQS); }
		}

		public override System.Drawing.Icon ActionIcon32
		{
			get { return IconHelper.GetSize32(BelveNex.Resources.Plugins.Amazon.R.ActionSQS); }
		}

		public override System.Drawing.Icon ActionIcon48
		{
			get { return IconHelper.GetSize48(BelveNex.Resources.Plugins.Amazon.R.ActionSQS); }
		}

		public override System.Drawing.Icon ActionIcon64
		{
			get { return IconHelper.GetSize64(BelveNex.Resources.Plugins.Amazon.R.ActionSQS); }
		}

		/// <summary>
		/// Returns the resource unchanged, with no sizing.
		/// </summary>
		public override System.Drawing.Icon ActionIconCombo
		{
			get { return BelveNex.Resources.Plugins.Amazon.R.ActionSQS; }
		}

		/// <summary>
		/// Empty means no vector brush.
		/// </summary>
		public override string VectorDrawingBrush
		{
			get { return string.Empty; }
		}
	}
}
