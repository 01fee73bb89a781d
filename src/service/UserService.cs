/*
 * Logs in against two configured URLs. PasswordLogin posts username, password and
 * Config.AppClientId as JSON and returns a PasswordLoginToken, and TokenLogin posts an
 * access_token and returns a UserInfo. Both print any exception to the console and return null, so
 * callers must check for null.
 */
using System;
using Newtonsoft.Json;
using resource_catcher_2020.model;
using resource_catcher_2020.util;

namespace resource_catcher_2020.service
{
    /// <summary>
    /// 用于提供通用资源采集工具的登录业务
    /// </summary>
    public class UserService
    {

        public static PasswordLoginToken PasswordLogin(string username, string password)
        {
            try
            {
                var urlPwdLogin = Config.PwdLoginUrl;
                var client_id = Config.AppClientId;
                // The JSON property names username, password and client_id come from the anonymous
                // type's member names, so renaming a member changes the request body.
                var jsonIn = JsonConvert.SerializeObject(new
                {
                    username = username,
                    password = password,
                    client_id = client_id
                });
                var result = WebDao.Post<PasswordLoginToken>(urlPwdLogin, jsonIn);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return null;
        }


        /// <summary>
        /// 用于从登录的token，则拿到UserId
        /// </summary>
        /// <param name="access_token"></param>
        /// <returns></returns>
        public static UserInfo TokenLogin(string access_token)
        {
            try
            {
                var urltokenLogin = Config.LoginTokenUrl;

                // Sends a body with the single property access_token.
                var jsonIn = JsonConvert.SerializeObject(new
                {
                    access_token = access_token
                });
                var result = WebDao.Post<UserInfo>(urltokenLogin, jsonIn);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return null;
        }

    }
}
