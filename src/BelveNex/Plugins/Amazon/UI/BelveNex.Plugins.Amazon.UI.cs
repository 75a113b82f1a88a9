/*
 * Presentation class with no members beyond AmPresentation; its attributes give it a fixed COM
 * GUID and an AutoDual interface, and tie it to AmazonPlugin and WpfUi.
 */
using System;
using System.Runtime.InteropServices;
using BelveNex.Plugins;
using BelveNex.Plugins.Amazon;
using BelveNex.Plugins.UI;
using BelveNex.Plugins.UI.WPF;

namespace BelveNex.Plugins.Amazon.UI
{
    [Guid("6B97FF99-6B3C-44ef-803D-736CC82E822D")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [PluginAttribute(DefinedBy = typeof(AmazonPlugin))]
    [PluginPresentationAttribute(Ui = typeof(WpfUi))]

    public class AmazonPluginPresentation : AmPresentation
    {
    }
}
