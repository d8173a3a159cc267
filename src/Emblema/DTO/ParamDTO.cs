/*
 * Request and reply shapes for the admin parameter call; the reply wraps the mail settings that
 * are later copied into global fields.
 */
using bellarex.DTO;

namespace Emblema.DTO
{
   public class ParamDTO
    {
        public string creditsEmail_smtp { get; set; }
        public string creditsEmail_username { get; set; }
        public string creditsEmail_password { get; set; }
        public string creditsEmail_from { get; set; }
        public string creditsEmail_toDigital { get; set; }
        public string creditsEmail_toCri { get; set; }
        /// <summary>
        /// Nullable, so a reply lacking port or SSL still parses; readers take .Value, which then
        /// throws.
        /// </summary>
        public int? creditsEmail_port { get; set; }
        public bool? creditsEmail_enableSsl { get; set; }
    }

    public class ParamInputDTO
    {
        public string appBundle { get; set; }
    }

    public class ResponseParamDto : ResponseDTO
    {
        public ParamDTO Payload { get; set; }
    }
}
