using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using BelveNex.Plugins;
using BelveNex.Plugins.Amazon;
using BelveNex.Plugins.Amazon.UI;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;

/// <summary>
/// Does what the designer does for one activity: finds the plug-in's pane that presents it,
/// hands the pane a binder loaded from the activity's parameters, and on OK has the pane check
/// and save its fields, then prints the saved parameters.
/// Usage: dotnet run --project example -- CreateQueueActivity (or SQS.CreateQueueActivity, or
/// the full name, where several services have an activity of that name).
/// </summary>
internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.WriteLine("Usage: example <activity type name>");
            return 2;
        }
        Type[] panes = typeof(AmazonPluginPresentation).Assembly.GetTypes()
            .Where(t => t.GetCustomAttribute<ActivityPresentationAttribute>() is ActivityPresentationAttribute a
                && (a.Presents.FullName == args[0] || a.Presents.FullName.EndsWith("." + args[0])))
            .ToArray();
        if (panes.Length != 1)
        {
            Console.WriteLine(panes.Length == 0
                ? "No editor presents an activity named " + args[0] + "."
                : args[0] + " names several activities: " + string.Join(", ", panes.Select(p => p.GetCustomAttribute<ActivityPresentationAttribute>().Presents.FullName)));
            return 1;
        }

        Type presents = panes[0].GetCustomAttribute<ActivityPresentationAttribute>().Presents;
        var activity = (Activity)Activator.CreateInstance(presents);
        var pane = (ActivityPropertyPane)Activator.CreateInstance(panes[0]);
        var binder = (GenericBinder)Activator.CreateInstance(panes[0].GetProperty("Binder").PropertyType);
        binder.Load(activity.Parameters);
        pane.ShowActivity(binder, activity.Parameters);

        var ok = new Button { Content = "OK", IsDefault = true };
        var content = new DockPanel();
        DockPanel.SetDock(ok, Dock.Bottom);
        content.Children.Add(ok);
        content.Children.Add(new ScrollViewer { Content = pane });
        var window = new Window { Title = presents.Name, Width = 520, Height = 640, Content = content };
        bool saved = false;
        ok.Click += (sender, e) =>
        {
            ok.Focus();
            if (!pane.ValidateActivity()) return;
            pane.SaveActivity(activity.Parameters);
            saved = true;
            window.Close();
        };
        new Application().Run(window);

        if (!saved) return 1;
        foreach (var parameter in activity.Parameters)
            Console.WriteLine(parameter.Key + " = " + Describe(parameter.Value));
        return 0;
    }

    /// <summary>A value as text; a list as its rows, a row as its fields.</summary>
    private static string Describe(object value)
    {
        if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
            return Convert.ToString(value);
        if (value is IEnumerable rows)
            return "[" + string.Join("; ", rows.Cast<object>().Select(Describe)) + "]";
        return string.Join(", ", value.GetType().GetProperties().Select(p => p.Name + "=" + p.GetValue(value)));
    }
}
