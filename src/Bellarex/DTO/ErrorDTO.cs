/*
 * Pairs an error code with its text; ResponseDTO carries these in its Errors list.
 */
namespace bellarex.DTO
{
    public class ErrorDTO
    {
        public string Code { get; set; }
        public string Description { get; set; }
    }
}
