/*
 * Response envelope combining one status with a list of errors; both properties start null until
 * assigned.
 */
using System.Collections.Generic;

namespace bellarex.DTO
{
    public class ResponseDTO
    {
        public StatusDTO Status { get; set; }
        public List<ErrorDTO> Errors { get; set; }
    }
}
