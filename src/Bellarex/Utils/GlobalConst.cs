/*
 * Holds app-wide settings as public static, writable fields that are read without creating an
 * instance: access values for an API parameter endpoint, and a group of mail settings that start
 * empty.
 */
using System;
using Xamarin.Forms;

namespace Bellarex.Utils
{
    class GlobalConst
    {
        #region [Utenti]
        public GlobalConst()
        {

        }
        public static string AdminParamApiUser = "api.user@sample-studio.example";

        public static string AdminParamApiPasw = "YOUR_API_PASSWORD";

        public static string AdminParamApiUrl = "https://apputility.example/api/ServerAppUtility/v1/appparam/param";

        #endregion

        public static String creditsEmail_smtp = "";
        public static String creditsEmail_username = "";
        public static String creditsEmail_password = "";
        public static String creditsEmail_from = "";
        public static String creditsEmail_toDigital = "";
        public static String creditsEmail_toCri = "";
        /// <summary>
        /// These are nullable but start at 0 and false, so readers see a value rather than null
        /// until something overwrites them.
        /// </summary>
        public static Int32? creditsEmail_port = 0;
        public static Boolean? creditsEmail_enableSsl = false;

    }
}
