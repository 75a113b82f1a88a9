// Stand-in for the designer SDK (BelveNex.Plugins.UI.WPF.Controls): the input controls the views
// use, each the plain WPF control with the members the plug-in calls.
using System.Windows;
using System.Windows.Input;

namespace BelveNex.Plugins.UI.WPF.Controls
{
    /// <summary>A text box whose ButtonClick (raised on a double-click) opens the expression dialog.</summary>
    public class TextBox : System.Windows.Controls.TextBox
    {
        public static readonly RoutedEvent ButtonClickEvent = EventManager.RegisterRoutedEvent(
            nameof(ButtonClick), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(TextBox));

        public event RoutedEventHandler ButtonClick
        {
            add { AddHandler(ButtonClickEvent, value); }
            remove { RemoveHandler(ButtonClickEvent, value); }
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            RaiseEvent(new RoutedEventArgs(ButtonClickEvent, this));
        }
    }

    public class ComboBox : System.Windows.Controls.ComboBox
    {
    }

    /// <summary>WPF's PasswordBox is sealed: this control holds one and passes on its Password.</summary>
    public class PasswordBox : System.Windows.Controls.ContentControl
    {
        private readonly System.Windows.Controls.PasswordBox box = new System.Windows.Controls.PasswordBox();

        public PasswordBox()
        {
            Content = box;
        }

        public string Password
        {
            get { return box.Password; }
            set { box.Password = value ?? ""; }
        }
    }

    /// <summary>A date and time typed as an expression.</summary>
    public class ExpressionDateTime : System.Windows.Controls.TextBox
    {
        public string Expression
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
