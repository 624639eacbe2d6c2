/*
 * Implements ITenantManager by reading a tenant's JSON secret from the secret provider and
 * deserializing it into the matching config type. TenantCode lives on the instance, so it has to
 * be set before either getter is called.
 */
using Norrabex.Json;
using Norrabex.Secret;
using Norrabex.Tenant.Models;
using System;
using System.Threading.Tasks;

namespace Norrabex.Tenant
{
    class NorrabexTenantManager(ISecretProvider secretProvider, IJsonSerializer jsonSerializer): ITenantManager
    {
        public string? TenantCode { get; set; }

        public async Task<MongoConfig> GetMongoConfig()
        {
            // A null TenantCode is sent as an empty string, and "mongo" names the secret.
            string? mongoConfigStr = await secretProvider.Get(TenantCode ?? "", "mongo");

            MongoConfig? result = jsonSerializer.Deserialize<MongoConfig>(mongoConfigStr);

            // A null deserialization result throws a plain Exception instead of returning null.
            return result ?? throw new Exception();
        }

        public async Task<StorageConfig> GetStorageConfig()
        {
            string? storageConfigStr = await secretProvider.Get(TenantCode ?? "", "s3");

            StorageConfig? result = jsonSerializer.Deserialize<StorageConfig>(storageConfigStr);

            return result ?? throw new Exception();
        }
    }
}
