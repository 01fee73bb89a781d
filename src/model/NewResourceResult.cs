/*
 * Carries a success flag, a message text and a numeric code.
 */
namespace resource_catcher_2020.model
{
    public class NewResourceResult
    {
        public bool success { get; set; }
        public string message { get; set; }
        public int code { get; set; }
    }
}
