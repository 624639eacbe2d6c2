/*
 * Storage settings type; it declares no properties, so it carries no values.
 */
namespace Norrabex.Tenant.Models
{
    public class StorageConfig
    {
    }
}
