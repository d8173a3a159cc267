/*
 * Contract for the JSON POST with Basic credentials that ApiService implements.
 */
using System.Threading.Tasks;

namespace Bellarex.Utils.Interfaces
{
    public interface IApiService
    {
        Task<string> CallPostApiWithBasicAuth(string endpoint, string user, string password, string json);
    }
}
