using MongoDB.Driver;

namespace Dalrimex.Mongo.Connection.Services
{
    public interface IConnectionService
    {
        /// <summary>
        /// ConnectionService returns the same database instance on every call.
        /// </summary>
        public IMongoDatabase GetDatabase();
    }
}
