/*
 * Carries a public success flag and message text, plus a private data object.
 */
namespace resource_catcher_2020.model
{
    public class DbResult
    {
        public bool success;
        public string message;

        private object data;
    }


}
