namespace BelveNex.Plugins.Amazon.Data
{
    /// <summary>An item attribute row.</summary>
    public class Attribute
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>A name/value row.</summary>
    public class NameValueData
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>A file attached to an e-mail.</summary>
    public class AttachFile
    {
        public string Name { get; set; }
    }

    /// <summary>What an identity to verify is.</summary>
    public enum IdentityType
    {
        EmailAddress,
        Domain
    }

    /// <summary>The kinds of an attribute's value.</summary>
    public enum AttributeType
    {
        String,
        Number,
        Binary
    }
}
