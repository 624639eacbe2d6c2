// Stand-in for the maker's Norrabex.Json package, which no registry serves: hands on to System.Text.Json.
namespace Norrabex.Json
{
    public interface IJsonSerializer
    {
        public T? Deserialize<T>(string? json);
    }

    public class SystemTextJsonSerializer: IJsonSerializer
    {
        public T? Deserialize<T>(string? json)
        {
            return json == null ? default : System.Text.Json.JsonSerializer.Deserialize<T>(json);
        }
    }
}
