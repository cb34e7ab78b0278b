/*
 * Holds the five string settings a connection is built from; each starts out null.
 */
namespace Dalrimex.Mongo.Connection.Model
{
    public class ConnectionConfiguration
    {
        public string Protocol { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Host { get; set; }
        public string DatabaseName { get; set; }
    }
}
