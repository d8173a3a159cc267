/*
 * Checks ParamService.GetParam against an HttpListener on a free loopback port that plays the
 * parameter service. Fetch points GlobalConst.AdminParamApiUrl at the listener, starts GetParam,
 * answers its one request with the given reply and returns the request's Authorization header and
 * body. The tests then check that request and the GlobalConst mail settings: filled from Payload
 * when the Status code is 200, and left as reset for a non-200 code, an empty body or a reply that
 * is not JSON.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Bellarex.Utils;
using Emblema.Services;
using Xamarin.Essentials;
using Xunit;

namespace Emblema.Tests
{
    public class ParamServiceTests
    {
        /// <summary>
        /// All eight mail settings, with the port as a number and enableSsl as a boolean, so each
        /// can be checked after a fetch.
        /// </summary>
        private const string Payload = "{\"creditsEmail_smtp\":\"smtp.example.org\",\"creditsEmail_username\":\"user\",\"creditsEmail_password\":\"secret\","
            + "\"creditsEmail_from\":\"app@example.org\",\"creditsEmail_toDigital\":\"digital@example.org\",\"creditsEmail_toCri\":\"cri@example.org\","
            + "\"creditsEmail_port\":2525,\"creditsEmail_enableSsl\":true}";

        /// <summary>Runs GetParam against a listener on loopback that answers with the reply.</summary>
        private static async Task<(string Authorization, string Body)> Fetch(string reply)
        {
            // The prefix ends with a slash, which HttpListener requires of its prefixes.
            string prefix = "http://127.0.0.1:" + Phone.FreePort() + "/";
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                GlobalConst.AdminParamApiUrl = prefix + "api/ServerAppUtility/v1/appparam/param";
                // GetParam starts before the listener waits; awaiting it first would hang, because
                // nothing would answer the request.
                Task<string> fetch = new ParamService().GetParam();
                HttpListenerContext context = await listener.GetContextAsync();
                // The whole body is read so it can be compared as text.
                string request = new StreamReader(context.Request.InputStream).ReadToEnd();
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(body, 0, body.Length);
                // Closing the response ends the reply and lets GetParam finish.
                context.Response.Close();
                // GetParam gives null for every reply these tests send, so they check its effect
                // on GlobalConst instead.
                Assert.Null(await fetch);
                return (context.Request.Headers["Authorization"], request);
            }
        }

        [Fact]
        public async Task GetParam_SendsCredentialsAndBundle_AndFillsTheMailSettings()
        {
            Phone.ResetSettings();
            // The package name is the bundle that gets sent, so it is fixed here to check the
            // body.
            AppInfo.PackageName = "Emblema";
            var request = await Fetch("{\"Status\":{\"Code\":\"200\",\"Description\":\"OK\"},\"Payload\":" + Payload + "}");

            // The header must be Basic followed by base64 of the user, a colon and the password,
            // the form ApiService builds.
            Assert.Equal("Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(GlobalConst.AdminParamApiUser + ":" + GlobalConst.AdminParamApiPasw)),
                request.Authorization);
            // The body is exactly the bundle as JSON, with no other field.
            Assert.Equal("{\"appBundle\":\"Emblema\"}", request.Body);
            Assert.Equal("smtp.example.org", GlobalConst.creditsEmail_smtp);
            Assert.Equal("user", GlobalConst.creditsEmail_username);
            Assert.Equal("secret", GlobalConst.creditsEmail_password);
            Assert.Equal("app@example.org", GlobalConst.creditsEmail_from);
            Assert.Equal("digital@example.org", GlobalConst.creditsEmail_toDigital);
            Assert.Equal("cri@example.org", GlobalConst.creditsEmail_toCri);
            // The port arrives as a JSON number and ends up as an int.
            Assert.Equal(2525, GlobalConst.creditsEmail_port);
            Assert.True(GlobalConst.creditsEmail_enableSsl);
        }

        [Fact]
        public async Task GetParam_LeavesTheSettings_WhenTheReplyIsNotUsable()
        {
            Phone.ResetSettings();
            AppInfo.PackageName = "Emblema";

            // A 404 Status with a full Payload, an empty body and an HTML page each leave the
            // settings as they were.
            await Fetch("{\"Status\":{\"Code\":\"404\",\"Description\":\"Not found\"},\"Payload\":" + Payload + "}");
            await Fetch("");
            await Fetch("<html>not json</html>");

            // These are the values the settings keep after ResetSettings: empty strings, port 0
            // and SSL off.
            Assert.Equal("", GlobalConst.creditsEmail_smtp);
            Assert.Equal("", GlobalConst.creditsEmail_toCri);
            Assert.Equal(0, GlobalConst.creditsEmail_port);
            Assert.False(GlobalConst.creditsEmail_enableSsl);
        }
    }
}
