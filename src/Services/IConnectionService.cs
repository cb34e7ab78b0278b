using MongoDB.Driver;

namespace Dalrimex.Mongo.Connection.Services
{
    public interface IConnectionService
    {
        /// <summary>
        /// The shown implementation returns the same database instance on every call.
        /// </summary>
        public IMongoDatabase GetDatabase();
    }
}
