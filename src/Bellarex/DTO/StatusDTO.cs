/*
 * Status code and its description, carried as the Status of ResponseDTO.
 */
namespace bellarex.DTO
{
    public class StatusDTO
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
