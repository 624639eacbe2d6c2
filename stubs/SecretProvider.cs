// Stand-in for the maker's Norrabex.Secret package, which no registry serves: the secret store is
// replaced by the app's configuration, read under Secrets:{tenantCode}:{name}.
using Microsoft.Extensions.Configuration;
using System.Threading.Tasks;

namespace Norrabex.Secret
{
    public interface ISecretProvider
    {
        public Task<string?> Get(string tenantCode, string name);
    }

    public class ConfigurationSecretProvider(IConfiguration configuration): ISecretProvider
    {
        public Task<string?> Get(string tenantCode, string name)
        {
            return Task.FromResult(configuration[$"Secrets:{tenantCode}:{name}"]);
        }
    }
}
