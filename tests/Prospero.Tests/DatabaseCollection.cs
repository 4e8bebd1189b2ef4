using System.Configuration;
using System.Reflection;
using Xunit;

namespace Prospero.Tests
{
    // The test classes that make the middle tier in-process. Under Mono, the first use of System.Web's
    // encoder (HttpUtility, which the middle tier calls) switches ConfigurationManager in the tests'
    // AppDomain to the web configuration, which holds no ProsperoConnection: every middle tier made
    // after that has no connection string. The fixture makes that switch once, up front, and puts
    // the application's own configuration (App.config) back.
    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<ApplicationConfiguration> { }

    public sealed class ApplicationConfiguration
    {
        public ApplicationConfiguration()
        {
            FieldInfo system = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
            object own = system == null ? null : system.GetValue(null);
            System.Web.HttpUtility.UrlEncode(" ");
            if (own != null)
                system.SetValue(null, own);
        }
    }
}
