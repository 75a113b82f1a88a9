// Stand-in for the designer SDK (BelveNex.Plugins.UI): the attributes, presentation bases and
// event types through which the designer finds and drives a plug-in's UI.
using System;
using System.Drawing;

namespace BelveNex.Plugins.UI
{
    /// <summary>Ties an editor pane to the activity type it edits.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActivityPresentationAttribute : Attribute
    {
        public Type Presents { get; set; }
        public bool AutowireBinder { get; set; }
    }

    /// <summary>Ties a toolbox presentation to the action type it shows.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ActionPresentationAttribute : Attribute
    {
        public Type Presents { get; set; }
    }

    /// <summary>Names the UI type a plug-in's presentation is made for.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginPresentationAttribute : Attribute
    {
        public Type Ui { get; set; }
    }

    /// <summary>Base of a plug-in's presentation.</summary>
    public abstract class AmPresentation
    {
    }

    /// <summary>The icons the toolbox shows for an action.</summary>
    public abstract class ActionPresentation
    {
        public virtual Icon ActionIcon16 => null;
        public virtual Icon ActionIcon32 => null;
        public virtual Icon ActionIcon48 => null;
        public virtual Icon ActionIcon64 => null;
        public virtual Icon ActionIconCombo => null;
        public virtual string VectorDrawingBrush => "";
    }

    /// <summary>Cuts one size out of a multi-size icon.</summary>
    public static class IconHelper
    {
        public static Icon GetSize16(Icon icon) => new Icon(icon, 16, 16);
        public static Icon GetSize32(Icon icon) => new Icon(icon, 32, 32);
        public static Icon GetSize48(Icon icon) => new Icon(icon, 48, 48);
        public static Icon GetSize64(Icon icon) => new Icon(icon, 64, 64);
    }

    /// <summary>An activity is shown in a pane with its binder and parameters.</summary>
    public class ActivityChangedEventArgs : EventArgs
    {
        public object Binder { get; set; }
        public AmlParam Parameters { get; set; }
    }

    /// <summary>The pane's values are to be saved into the parameters.</summary>
    public class ActivityChangingEventArgs : EventArgs
    {
        public AmlParam Parameters { get; set; }
    }

    /// <summary>The pane says whether its values may be saved.</summary>
    public class ActivityValidateEventArgs : EventArgs
    {
        public bool IsValid { get; set; }
    }

    public delegate void ActivityChangedEventHandler(object sender, ActivityChangedEventArgs args);
    public delegate void ActivityChangingEventHandler(object sender, ActivityChangingEventArgs args);
    public delegate void ActivityValidateEventHandler(object sender, ActivityValidateEventArgs args);
}
