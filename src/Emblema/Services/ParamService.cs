/*
 * Fetches mail settings for this app from an admin endpoint and stores them in shared static
 * fields that the mail sender reads, so it must finish before any mail is sent. The app's package
 * name is posted as JSON with basic authentication, the reply is parsed, and settings are copied
 * only when its status code is the string "200". Every return yields null; results show only in
 * the global fields.
 */
using Emblema.DTO;
using Bellarex.Utils;
using Bellarex.Utils.Interfaces;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace Emblema.Services
{
    public class ParamService
    {
        public async Task<string> GetParam()
        {
            string endpoint = GlobalConst.AdminParamApiUrl;
            ApiService apiService = new ApiService();
            ParamInputDTO p = new ParamInputDTO
            {
                appBundle = Xamarin.Essentials.AppInfo.PackageName
            };
            string json = JsonConvert.SerializeObject(p);

            var ret = await apiService.CallPostApiWithBasicAuth(endpoint, GlobalConst.AdminParamApiUser, GlobalConst.AdminParamApiPasw, json);

            // An empty or null reply leaves the stored settings untouched.
            if (!string.IsNullOrEmpty(ret))
            {
                ResponseParamDto response = null;

                try
                {
                    response = JsonConvert.DeserializeObject<ResponseParamDto>(ret);
                }
                catch (Exception)
                {
                    // Unparseable JSON ends the call without changing any setting.
                    return null;
                }


                if (response.Status != null && response.Status.Code == "200")
                {
                    try
                    {
                        // Assignments run in order: if port or SSL is missing, .Value throws after
                        // the strings are stored, and the empty catch keeps the earlier port and
                        // SSL values.
                        GlobalConst.creditsEmail_smtp = response.Payload.creditsEmail_smtp;
                        GlobalConst.creditsEmail_username = response.Payload.creditsEmail_username;
                        GlobalConst.creditsEmail_password = response.Payload.creditsEmail_password;
                        GlobalConst.creditsEmail_from = response.Payload.creditsEmail_from;
                        GlobalConst.creditsEmail_toDigital = response.Payload.creditsEmail_toDigital;
                        GlobalConst.creditsEmail_toCri = response.Payload.creditsEmail_toCri;
                        GlobalConst.creditsEmail_port = response.Payload.creditsEmail_port.Value;
                        GlobalConst.creditsEmail_enableSsl = response.Payload.creditsEmail_enableSsl.Value;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return null;
        }
    }
}
