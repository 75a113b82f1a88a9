namespace BelveNex.Plugins.Amazon.Binders
{
    /// <summary>How an activity reaches the service: its own credentials, or a named session.</summary>
    public enum HostTypeConnection
    {
        Public,
        Session
    }

    /// <summary>The connection fields that SessionControl edits; every service binder has them.</summary>
    public class SessionBinder : GenericBinder
    {
        public HostTypeConnection HostTypeConnection { get; set; }
        public string AccessKey { get; set; }
        public string SecretKey { get; set; }
        public string UserAgent { get; set; }
        public string MaxErrorRetry { get; set; }
        public string ServiceURL { get; set; }
        public string ProxyHost { get; set; }
        public string ProxyPort { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }
        public string SignatureMethod { get; set; }
        public string SignatureVersion { get; set; }
        public string SessionName { get; set; }
    }

    public class CreateSessionBinder : SessionBinder
    {
    }

    public class EndSessionBinder : SessionBinder
    {
    }
}
