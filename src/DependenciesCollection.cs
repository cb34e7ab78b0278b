/*
 * Registers the connection service and the caller's configuration as singletons, so every
 * resolution shares one client built from that configuration.
 */
using Dalrimex.Mongo.Connection.Model;
using Dalrimex.Mongo.Connection.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Dalrimex.Mongo.Connection
{
    public static class DependenciesCollection
    {
        public static IServiceCollection AddMongoConnectionDependencies(this IServiceCollection services, ConnectionConfiguration configuration)
        {
            services.AddSingleton<IConnectionService, ConnectionService>();
            // Required, because ConnectionService's constructor takes this type.
            services.AddSingleton(configuration);

            return services;
        }
    }
}
