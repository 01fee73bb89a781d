/*
 * Holds application-wide settings as public static fields, which any code can reassign. The three
 * endpoint URLs read environment variables once, when the class is first initialized, and fall
 * back to fixed defaults.
 */
namespace resource_catcher_2020
{
    public class Config
    {
        public Config() { }

        public static string Name = "resource-catcher-2020";
        public static string NameCn = "高职资源采集";
        public static string AppClientId = "YOUR_APP_CLIENT_ID";
        public static int ListenPort = 53001;
        /// <summary>
        /// Each name, including the first and last, sits between two commas.
        /// </summary>
        public static string NoEditFields = ",_status,cb_time,cb_user,edit_user,edit_time,";
        public static string ShowFields = "_status,id,source,refpage,title,sectitle,paratitle,lessonnumber,resourceno,doctype,filetype,filename,subtitle,haspublished,author,localpath";

        /// <summary>
        /// The `??` fallback applies only when the variable is undefined, which returns null. An
        /// empty value is kept as is.
        /// </summary>
        public static string ApiUrl = System.Environment.GetEnvironmentVariable("ApiUrl") ?? "http://203.0.113.10:51059";
        public static string PwdLoginUrl = System.Environment.GetEnvironmentVariable("PwdLoginUrl") ?? "https://passport.example/api/login/pw";
        public static string LoginTokenUrl = System.Environment.GetEnvironmentVariable("LoginTokenUrl") ?? "https://passport.example/oauth2/userinfo";
    }
}
