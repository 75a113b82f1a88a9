using System.Collections.Generic;
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.Amazon.Constructs;
using Xunit;

namespace BelveNex.Plugins.Amazon.Tests
{
    public class GenericBinderTests
    {
        // Stands for a service binder until one is in the model: a bool and a list of its own.
        private class RowsBinder : SessionBinder
        {
            public bool IsFile { get; set; }
            public List<Header> ItemAttribute { get; set; } = new List<Header>();
        }

        [Fact]
        public void SaveWritesEachFieldUnderItsNameAndLoadReadsItBack()
        {
            var binder = new CreateSessionBinder
            {
                HostTypeConnection = HostTypeConnection.Session,
                AccessKey = "AKID",
                SecretKey = "secret",
                ProxyPort = "8080",
                SessionName = "main"
            };
            var parameters = new AmlParam();

            binder.Save(parameters, null);

            Assert.Equal("AKID", parameters["AccessKey"]);
            Assert.Equal("secret", parameters["SecretKey"]);
            Assert.Equal(HostTypeConnection.Session, parameters["HostTypeConnection"]);
            Assert.True(parameters.ContainsKey("UserAgent"));

            var loaded = new CreateSessionBinder();
            loaded.Load(parameters);
            Assert.Equal(HostTypeConnection.Session, loaded.HostTypeConnection);
            Assert.Equal("8080", loaded.ProxyPort);
            Assert.Equal("main", loaded.SessionName);
        }

        [Fact]
        public void BoolAndListAreKept()
        {
            var binder = new RowsBinder { IsFile = true };
            binder.ItemAttribute.Add(new Header { Name = "Content-Type", Value = "text/plain" });
            var parameters = new AmlParam();
            binder.Save(parameters, null);

            var loaded = new RowsBinder();
            loaded.Load(parameters);

            Assert.True(loaded.IsFile);
            Header header = Assert.Single(loaded.ItemAttribute);
            Assert.Equal("Content-Type", header.Name);
            Assert.Equal("text/plain", header.Value);
        }

        [Fact]
        public void AnAbsentParameterLeavesThePropertyAsItWas()
        {
            var binder = new RowsBinder { AccessKey = "kept", IsFile = true };
            var parameters = new AmlParam { ["SessionName"] = "other" };

            binder.Load(parameters);

            Assert.Equal("kept", binder.AccessKey);
            Assert.True(binder.IsFile);
            Assert.NotNull(binder.ItemAttribute);
            Assert.Equal("other", binder.SessionName);
        }
    }
}
