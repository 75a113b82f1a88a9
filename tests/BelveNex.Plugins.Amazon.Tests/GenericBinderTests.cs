/*
 * Tests that binder settings round-trip through an AmlParam, keyed by property name. Each test
 * fills a PutAttributesBinder or CreateInstanceBinder and calls Save into a fresh AmlParam to
 * check the stored keys, or calls Load to check the properties. Every Save call here passes null
 * as its second argument.
 */
using BelveNex.Plugins.Amazon.Binders;
using BelveNex.Plugins.Amazon.Binders.RDS;
using BelveNex.Plugins.Amazon.Binders.SimpleDB;
using BelveNex.Plugins.Amazon.Data;
using Xunit;

namespace BelveNex.Plugins.Amazon.Tests
{
    /// <summary>Load and Save of GenericBinder, through a real binder, as the editors save through it.</summary>
    public class GenericBinderTests
    {
        [Fact]
        public void SaveWritesSessionAndOwnFieldsUnderTheirNamesAndLoadReadsThemBack()
        {
            var binder = new PutAttributesBinder
            {
                HostTypeConnection = HostTypeConnection.Session,
                AccessKey = "AKID",
                SecretKey = "secret",
                SessionName = "main",
                DataDomainName = "orders",
                DataItemName = "item-1"
            };
            var parameters = new AmlParam();

            binder.Save(parameters, null);

            // Save also stores a UserAgent entry that the test never sets, as the last assertion
            // checks.
            Assert.Equal("AKID", parameters["AccessKey"]);
            Assert.Equal("secret", parameters["SecretKey"]);
            // The stored value must compare equal to the enum value itself, so a string form of it
            // would fail.
            Assert.Equal(HostTypeConnection.Session, parameters["HostTypeConnection"]);
            Assert.Equal("orders", parameters["DataDomainName"]);
            Assert.True(parameters.ContainsKey("UserAgent"));

            var loaded = new PutAttributesBinder();
            // A fresh binder reads every value back through the same keys that Save wrote.
            loaded.Load(parameters);
            Assert.Equal(HostTypeConnection.Session, loaded.HostTypeConnection);
            Assert.Equal("main", loaded.SessionName);
            Assert.Equal("item-1", loaded.DataItemName);
        }

        [Fact]
        public void BoolAndListAreKept()
        {
            var binder = new PutAttributesBinder { IsCondition = true };
            binder.ItemAttribute.Add(new Attribute { Name = "colour", Value = "red" });
            var parameters = new AmlParam();
            binder.Save(parameters, null);

            var loaded = new PutAttributesBinder();
            loaded.Load(parameters);

            Assert.True(loaded.IsCondition);
            // IsExist was never set, so it must still read false after the round trip.
            Assert.False(loaded.IsExist);
            // Assert.Single fails unless exactly one attribute came back.
            Attribute attribute = Assert.Single(loaded.ItemAttribute);
            Assert.Equal("colour", attribute.Name);
            Assert.Equal("red", attribute.Value);
        }

        [Fact]
        public void ANewCreateInstanceActivitySavesThePreselectedZoneAndClass()
        {
            var binder = new CreateInstanceBinder();
            // Loading an empty AmlParam, as a new activity would, must still leave the zone and
            // class defaults for Save to write.
            binder.Load(new AmlParam());
            var parameters = new AmlParam();

            binder.Save(parameters, null);

            Assert.Equal("No Preference", parameters["DBZone"]);
            Assert.Equal("db.m1.small", parameters["DBInstanceClass"]);
        }

        [Fact]
        public void AnAbsentParameterLeavesThePropertyAsItWas()
        {
            var binder = new PutAttributesBinder { AccessKey = "kept", IsCondition = true };
            // Only SessionName is present, so Load must change only that property.
            var parameters = new AmlParam { ["SessionName"] = "other" };

            binder.Load(parameters);

            Assert.Equal("kept", binder.AccessKey);
            Assert.True(binder.IsCondition);
            // An absent list key must not null out the list.
            Assert.NotNull(binder.ItemAttribute);
            Assert.Equal("other", binder.SessionName);
        }
    }
}
