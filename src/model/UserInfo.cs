/*
 * Holds a user's id, names, gender, icon, role and oid; Resource copies user_id into cb_user and
 * edit_user when built.
 */
namespace resource_catcher_2020.model
{
    public class UserInfo
    {
        public string user_id { get; set; }
        public string nickname { get; set; }
        public string username { set; get; }
        public string fullname { set; get; }
        public string gender { set; get; }
        public string icon { set; get; }
        public int role { set; get; }
        public string oid { set; get; }
    }
}
