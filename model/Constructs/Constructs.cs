namespace BelveNex.Plugins.Amazon.Constructs
{
    /// <summary>A request header row.</summary>
    public class Header
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>A metadata row stored with an object.</summary>
    public class MetaData
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}

namespace BelveNex.Plugins.Amazon.Constructs.S3
{
    /// <summary>One grant of an access control list.</summary>
    public class S3ACLConstruct
    {
        public string Grantee { get; set; }
        public string Permission { get; set; }
    }
}
