namespace BelveNex.Plugins.Amazon
{
    /// <summary>The Amazon Web Services plug-in, as its presentation names it to the designer.</summary>
    public class AmazonPlugin
    {
    }
}
