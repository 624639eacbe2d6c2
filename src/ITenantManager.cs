/*
 * Contract for getting per-tenant MongoDB and storage settings, both looked up by TenantCode.
 */
using Norrabex.Tenant.Models;
using System.Threading.Tasks;

namespace Norrabex.Tenant
{
    public interface ITenantManager
    {
        public string? TenantCode { get; set; }
        public Task<MongoConfig> GetMongoConfig();
        public Task<StorageConfig> GetStorageConfig();
    }
}
