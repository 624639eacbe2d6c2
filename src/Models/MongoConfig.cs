/*
 * Holds a MongoDB connection string and database name, both defaulting to empty.
 */
namespace Norrabex.Tenant.Models
{
    public class MongoConfig
    {
        public string ConnectionString { get; set; } = string.Empty;
        public string Database { get; set; } = string.Empty;
    }
}
