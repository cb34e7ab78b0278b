/*
 * Turns the configured credentials, host and database name into a connection string, opens one
 * MongoClient in the constructor and returns the same database handle on every call.
 */
using System;
using MongoDB.Driver;
using Dalrimex.Mongo.Connection.Model;

namespace Dalrimex.Mongo.Connection.Services
{
    public class ConnectionService : IConnectionService
    {
        protected readonly string connectionString;
        protected readonly string databaseName;
        protected readonly MongoClient client;
        protected readonly IMongoDatabase database;
        private readonly ConnectionConfiguration configuration;


        public ConnectionService(ConnectionConfiguration configuration)
        {
            // Assigned first because getConnectionString reads this field.
            this.configuration = configuration;

            connectionString = getConnectionString();

            client = new MongoClient(connectionString);

            database = client.GetDatabase(configuration.DatabaseName);
        }

        public IMongoDatabase GetDatabase()
        {
            return database;
        }

        private string getConnectionString()
        {
            // Credentials are escaped so characters such as @ or : cannot split the URI; Protocol
            // is prepended as given.
            return $"{configuration.Protocol}{Uri.EscapeDataString(configuration.Username)}:{Uri.EscapeDataString(configuration.Password)}@{configuration.Host}/{configuration.DatabaseName}";
        }
    }
}
