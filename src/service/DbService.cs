/*
 * Wraps the remote resource API: each call builds a URL from Config.ApiUrl and exchanges JSON
 * through WebDao. Saving, both new and existing, posts the full field set to /resource/save.
 * Deleting posts only the id, and listing fetches the resources for Runtime.rno. Exceptions are
 * printed and turned into null or false, so callers must check the result.
 */
using System;
using resource_catcher_2020.util;
using resource_catcher_2020.model;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace resource_catcher_2020.service
{
    public class DbService
    {

        /// <summary>
        /// Creating and updating share one request; the body sent for a new resource is identical
        /// to an update.
        /// </summary>
        public static WebNoDataResult newResourceSave(Resource res)
        {
            return updateResource(res);
        }
        public static WebNoDataResult updateResource(Resource res)
        {
            try
            {
                string api = Config.ApiUrl;
                string url = api + "/resource/save";
                // The anonymous object fixes the JSON property names sent to the server. A
                // Resource field missing from this list is never saved.
                var body = new
                {
                    id = res.id,
                    rno = res.rno,
                    lessonnumber = res.lessonnumber,
                    resourceno = res.resourceno,
                    title = res.title,
                    sectitle = res.sectitle,
                    paratitle = res.paratitle,
                    author = res.author,
                    description = res.description,

                    doctype = res.doctype,
                    filetype = res.filetype,
                    filename = res.filename,

                    source = res.source,
                    sourcemd5 = res.sourcemd5,
                    refpage = res.refpage,
                    haspublished = res.haspublished,
                    subtitle = res.subtitle,
                    localpath = res.localpath,
                    cb_user = res.cb_user,
                    edit_user = res.edit_user
                };

                string bodyStr = JsonConvert.SerializeObject(body);
                var result = WebDao.Post<WebNoDataResult>(url, bodyStr);
                return result;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return null;
        }

        // dangerous
        public static bool deleteResource(Resource res)
        {
            try
            {
                string api = Config.ApiUrl;
                string url = api + "/resource/delete";
                var body = new
                {
                    id = res.id
                };
                string bodyStr = JsonConvert.SerializeObject(body);
                var result = WebDao.Post<WebNoDataResult>(url, bodyStr);
                // A null reply throws here, and the catch turns it into false.
                return result.success;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return false;
        }


        public static List<Resource> getAll()
        {
            try
            {
                string api = Config.ApiUrl;
                // Lists only the resources of the record set in Runtime.rno, so that value must be
                // set before calling.
                string url = api + "/resource/list?rno=" + Runtime.rno;
                var list = WebDao.Get<List<Resource>>(url);
                return list;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return null;
        }

    }
}
