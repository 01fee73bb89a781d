/*
 * expires_in is kept as a string, like both token values.
 */
namespace resource_catcher_2020.model
{
    public class PasswordLoginToken
    {
        public string access_token { get; set; }
        public string expires_in { get; set; }
        public string refresh_token { get; set; }
    }
}
