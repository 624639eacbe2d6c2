/*
 * Public extension that registers tenant services through the internal TenantUtils helper and
 * returns the builder for chaining.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace Norrabex.Tenant
{
    public static class TenantExtensions
    {
        public static WebApplicationBuilder ConfigureTenant(this WebApplicationBuilder builder)
        {
            return TenantUtils.ConfigureTenant(builder);
        }
    }
}
