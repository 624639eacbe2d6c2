/*
 * Registers the tenant manager in the web application's service collection.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace Norrabex.Tenant
{
    static class TenantUtils
    {
        public static WebApplicationBuilder ConfigureTenant(WebApplicationBuilder builder)
        {
            // Scoped lifetime gives each request scope its own manager and TenantCode.
            builder.Services.AddScoped<ITenantManager, NorrabexTenantManager>();

            return builder;
        }
    }
}
