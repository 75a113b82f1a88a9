// Stand-in for the designer SDK (BelveNex.Plugins.UI.WPF): the pane every editor derives from,
// with the checks it offers its editors and the calls through which a host drives it.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace BelveNex.Plugins.UI.WPF
{
    /// <summary>Names the WPF UI.</summary>
    public class WpfUi
    {
    }

    public class ActivityPropertyPane : UserControl
    {
        public event ActivityChangedEventHandler ActivityChanged;
        public event ActivityChangingEventHandler ActivityChanging;
        public event ActivityValidateEventHandler ActivityValidating;

        /// <summary>
        /// Where the condition is false, opens every expander that holds the control, shows the
        /// message against it (its tool tip and a red border), focuses it and returns false; where
        /// it is true, clears what an earlier failure showed.
        /// </summary>
        public bool Validate(FrameworkElement control, bool condition, string message)
        {
            if (condition)
            {
                control.ClearValue(ToolTipProperty);
                control.ClearValue(BorderBrushProperty);
                return true;
            }
            for (DependencyObject parent = control; parent != null;
                parent = LogicalTreeHelper.GetParent(parent) ?? (parent is Visual ? VisualTreeHelper.GetParent(parent) : null))
            {
                if (parent is Expander expander) expander.IsExpanded = true;
            }
            control.ToolTip = message;
            control.SetValue(BorderBrushProperty, Brushes.Red);
            control.Focus();
            return false;
        }

        /// <summary>The same check as Validate, for a control that holds no expression.</summary>
        public bool ValidatePlain(FrameworkElement control, bool condition, string message)
        {
            return Validate(control, condition, message);
        }

        /// <summary>
        /// Stands in for the designer's expression dialog: lets the user edit the text of the
        /// sender text box in a dialog, and keeps it on OK.
        /// </summary>
        public void LaunchExpressionBuilder(object sender)
        {
            if (!(sender is System.Windows.Controls.TextBox box)) return;
            var editor = new System.Windows.Controls.TextBox { Text = box.Text, AcceptsReturn = true, MinWidth = 320, MinHeight = 80 };
            var ok = new Button { Content = "OK", IsDefault = true };
            var dialog = new Window
            {
                Title = "Expression",
                SizeToContent = SizeToContent.WidthAndHeight,
                Owner = Window.GetWindow(this),
                Content = new StackPanel { Children = { editor, ok } }
            };
            ok.Click += (s, e) => dialog.DialogResult = true;
            if (dialog.ShowDialog() == true) box.Text = editor.Text;
        }

        /// <summary>Host side: shows an activity, handing the pane its binder.</summary>
        public void ShowActivity(object binder, AmlParam parameters)
        {
            ActivityChanged?.Invoke(this, new ActivityChangedEventArgs { Binder = binder, Parameters = parameters });
        }

        /// <summary>Host side: asks the pane whether its values may be saved.</summary>
        public bool ValidateActivity()
        {
            var args = new ActivityValidateEventArgs { IsValid = true };
            ActivityValidating?.Invoke(this, args);
            return args.IsValid;
        }

        /// <summary>Host side: has the pane save its values into the parameters.</summary>
        public void SaveActivity(AmlParam parameters)
        {
            ActivityChanging?.Invoke(this, new ActivityChangingEventArgs { Parameters = parameters });
        }
    }
}
