/*
 * Uses xUnit to check that the registration extension gives one shared connection service and that
 * the service opens the configured database with the expected host, port and credentials.
 */
using Dalrimex.Mongo.Connection;
using Dalrimex.Mongo.Connection.Model;
using Dalrimex.Mongo.Connection.Services;
using Microsoft.Extensions.DependencyInjection;
using MongoDB.Driver;
using Xunit;

namespace Dalrimex.Mongo.Connection.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// The '@', ':' and '/' in the username and password must not disturb the server and
        /// username assertions below.
        /// </summary>
        private readonly ConnectionConfiguration configuration = new ConnectionConfiguration
        {
            Protocol = "mongodb://",
            Username = "alice@shop",
            Password = "s3:cr@t/",
            Host = "db1.example:27018",
            DatabaseName = "shop"
        };

        [Fact]
        public void RegistersOneSharedService()
        {
            ServiceProvider provider = new ServiceCollection().AddMongoConnectionDependencies(configuration).BuildServiceProvider();

            IConnectionService service = provider.GetRequiredService<IConnectionService>();

            // Two resolutions must give the same instance, so a transient registration would fail
            // here.
            Assert.Same(service, provider.GetRequiredService<IConnectionService>());
            Assert.Equal("shop", service.GetDatabase().DatabaseNamespace.DatabaseName);
        }

        [Fact]
        public void OpensTheConfiguredDatabase()
        {
            ConnectionService service = new ConnectionService(configuration);
            IMongoDatabase database = service.GetDatabase();
            MongoClientSettings settings = database.Client.Settings;

            // A second call must return the same database object, so the service reuses it rather
            // than building a new one per call.
            Assert.Same(database, service.GetDatabase());
            Assert.Equal(new MongoServerAddress("db1.example", 27018), settings.Server);
            Assert.Equal("alice@shop", settings.Credential.Username);
            // The credential source must equal the configured database name.
            Assert.Equal("shop", settings.Credential.Source);
        }
    }
}
