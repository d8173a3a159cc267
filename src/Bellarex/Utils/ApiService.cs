using Bellarex.Utils.Interfaces;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace Bellarex.Utils
{
    public class ApiService : IApiService
    {
        /// <summary>
        /// POSTs the json with Basic credentials; returns the reply's body on a success status,
        /// null when the call fails or the status is not a success.
        /// </summary>
        public async Task<string> CallPostApiWithBasicAuth(string endpoint, string user, string password, string json)
        {
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    string credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
                    client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", credentials);
                    HttpResponseMessage response = await client.PostAsync(endpoint, new StringContent(json, Encoding.UTF8, "application/json"));
                    if (!response.IsSuccessStatusCode)
                    {
                        return null;
                    }
                    return await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
