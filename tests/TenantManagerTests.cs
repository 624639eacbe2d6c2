/*
 * xUnit tests that run the tenant manager on a real web application host, whose command-line
 * arguments carry per-tenant secrets as configuration keys. Each test builds a provider and
 * resolves one manager per tenant from a new scope, then checks scoping, lookup by tenant and
 * secret name, and failure on missing or null secrets.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Norrabex.Json;
using Norrabex.Secret;
using System;
using System.Threading.Tasks;
using Xunit;

namespace Norrabex.Tenant.Tests
{
    public class TenantManagerTests
    {
        /// <summary>
        /// Each secret becomes a command-line argument, so --Secrets:acme:mongo={...} lands at key
        /// Secrets:acme:mongo, which ConfigurationSecretProvider returns for tenant acme and name
        /// mongo.
        /// </summary>
        static IServiceProvider Build(params string[] secrets)
        {
            WebApplicationBuilder builder = WebApplication.CreateBuilder(secrets);
            builder.Services.AddSingleton<ISecretProvider, ConfigurationSecretProvider>();
            builder.Services.AddSingleton<IJsonSerializer, SystemTextJsonSerializer>();
            // Also checks that ConfigureTenant returns the same builder, so calls can be chained.
            Assert.Same(builder, builder.ConfigureTenant());
            return builder.Build().Services;
        }

        static ITenantManager Manager(IServiceProvider services, string tenantCode)
        {
            // Every call opens a new scope, so managers for different tenants in one test never
            // share a TenantCode.
            ITenantManager manager = services.CreateScope().ServiceProvider.GetRequiredService<ITenantManager>();
            manager.TenantCode = tenantCode;
            return manager;
        }

        [Fact]
        public void EachScopeHasItsOwnManager()
        {
            IServiceProvider services = Build();
            IServiceProvider scope = services.CreateScope().ServiceProvider;
            scope.GetRequiredService<ITenantManager>().TenantCode = "acme";

            Assert.Equal("acme", scope.GetRequiredService<ITenantManager>().TenantCode);
            // A fresh scope yields a different manager whose TenantCode starts null, so the
            // manager is per scope.
            Assert.Null(services.CreateScope().ServiceProvider.GetRequiredService<ITenantManager>().TenantCode);
        }

        [Fact]
        public async Task GetMongoConfigReadsTheTenantsSecret()
        {
            IServiceProvider services = Build(
                """--Secrets:acme:mongo={"ConnectionString":"a","Database":"acme"}""",
                """--Secrets:beta:mongo={"ConnectionString":"b","Database":"beta"}""");

            Models.MongoConfig acme = await Manager(services, "acme").GetMongoConfig();
            Models.MongoConfig beta = await Manager(services, "beta").GetMongoConfig();

            Assert.Equal(("a", "acme"), (acme.ConnectionString, acme.Database));
            Assert.Equal(("b", "beta"), (beta.ConnectionString, beta.Database));
        }

        [Fact]
        public async Task GetStorageConfigReadsTheS3Secret()
        {
            Assert.NotNull(await Manager(Build("--Secrets:acme:s3={}"), "acme").GetStorageConfig());
        }

        [Fact]
        public async Task MissingOrNullSecretThrows()
        {
            IServiceProvider services = Build("--Secrets:acme:mongo=null");

            // Tenant beta has no mongo key, while acme's value is the JSON literal null, which
            // deserializes to a null config; ThrowsAsync<Exception> passes only for exactly
            // Exception, not a subclass.
            await Assert.ThrowsAsync<Exception>(() => Manager(services, "beta").GetMongoConfig());
            await Assert.ThrowsAsync<Exception>(() => Manager(services, "acme").GetMongoConfig());
        }
    }
}
