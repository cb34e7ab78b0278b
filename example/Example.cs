/*
 * Reads five command-line arguments into a connection configuration, registers the Mongo
 * connection services in a dependency-injection container and resolves the connection service from
 * it. It then prints the returned database's name, server address and credential username; fewer
 * than five arguments throws before anything is registered.
 */
#:project ../src
#:package Microsoft.Extensions.DependencyInjection@10.0.0
using System;
using Dalrimex.Mongo.Connection;
using Dalrimex.Mongo.Connection.Model;
using Dalrimex.Mongo.Connection.Services;
using Microsoft.Extensions.DependencyInjection;
using MongoDB.Driver;

ConnectionConfiguration configuration = new ConnectionConfiguration
{
    Protocol = args[0],
    Username = args[1],
    Password = args[2],
    Host = args[3],
    DatabaseName = args[4]
};
IConnectionService service = new ServiceCollection()
    .AddMongoConnectionDependencies(configuration)
    .BuildServiceProvider()
    .GetRequiredService<IConnectionService>();
IMongoDatabase database = service.GetDatabase();
Console.WriteLine(database.DatabaseNamespace.DatabaseName);
Console.WriteLine(database.Client.Settings.Server);
Console.WriteLine(database.Client.Settings.Credential.Username);
