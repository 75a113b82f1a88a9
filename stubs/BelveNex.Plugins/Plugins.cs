// Stand-in for the designer SDK (BelveNex.Plugins): the designer that loads the plug-in is not to
// be had, so these are the plain types the plug-in's code calls.
using System;
using System.Collections.Generic;

namespace BelveNex.Plugins
{
    /// <summary>An activity's parameters, name to value.</summary>
    public class AmlParam : Dictionary<string, object>
    {
    }

    /// <summary>Base of the plug-in's activities; the designer keeps each one's parameters.</summary>
    public abstract class Activity
    {
        public AmlParam Parameters { get; } = new AmlParam();
    }

    /// <summary>Names the class that defines a plug-in.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public Type DefinedBy { get; set; }
    }
}
