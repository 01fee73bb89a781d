/*
 * Holds one resource record as plain properties and lets callers read or write any property by a
 * name given at run time. Both constructors start a record as new: id 0, status "新", and both user
 * fields set from Runtime.userInfo, so that object must hold the current user before a Resource is
 * built. GetValue and SetValue scan the public properties by reflection and match names without
 * regard to case; SetValue also converts a value whose type differs from the property's.
 */
using Newtonsoft.Json;
using System;

using System.Reflection;
using System.Windows.Forms;

namespace resource_catcher_2020.model
{
    public class Resource
    {
        #region 属性列表
        /// <summary>
        /// is_latest 是否最新
        /// </summary>
        public string _status { get; set; }
        /// <summary>
        /// id
        /// </summary>
        public int id { get; set; }
        /// <summary>
        /// rno
        /// </summary>
        public string rno { get; set; }
        /// <summary>
        /// title 
        /// </summary>
        public string title { get; set; }
        /// <summary>
        /// 副标题
        /// </summary>
        public string sectitle { get; set; }
        public string paratitle { get; set; }
        /// <summary>
        /// author 
        /// </summary>
        public string author { get; set; }
        /// <summary>
        /// resourceno
        /// </summary>
        public string resourceno { get; set; }
        /// <summary>
        /// lessonnumber
        /// </summary>
        public int lessonnumber { get; set; }
        /// <summary>
        /// source
        /// </summary>
        public string source { get; set; }
        /// <summary>
        /// sourcemd5
        /// </summary>
        public string sourcemd5 { get; set; }
        /// <summary>
        /// refpage
        /// </summary>
        public string refpage { get; set; }
        /// <summary>
        /// filename
        /// </summary>
        public string filename { get; set; }
        /// <summary>
        /// doctype
        /// </summary>
        public string doctype { get; set; }
        /// <summary>
        /// filetype
        /// </summary>
        public string filetype { get; set; }
        /// <summary>
        /// subtitle
        /// </summary>
        public int subtitle { get; set; }
        /// <summary>
        /// description
        /// </summary>
        public string description { get; set; }
        /// <summary>
        /// haspublished
        /// </summary>
        public int haspublished { get; set; }
        /// <summary>
        /// cb_user and edit_user both receive the same user id at construction.
        /// </summary>
        public string cb_user { get; set; }

        public string edit_user { get; set; }
        /// <summary>
        /// xunlei
        /// </summary>
        public string xunlei { get; set; }
        /// <summary>
        /// localpath
        /// </summary>
        public string localpath { get; set; }
        #endregion
        public Resource()
        {
            this.id = 0;
            this.cb_user = Runtime.userInfo.user_id;
            this.edit_user = Runtime.userInfo.user_id;
            this._status = "新";
        }

        /// <summary>
        /// Same defaults as the parameterless constructor, plus the three given fields; every other
        /// property keeps its type default.
        /// </summary>
        public Resource(string title, string source, string refpage)
        {
            this.id = 0;
            this.cb_user = Runtime.userInfo.user_id;
            this.edit_user = Runtime.userInfo.user_id;
            this._status = "新";
            this.title = title;
            this.source = source;
            this.refpage = refpage;
        }

        /// <summary>
        /// 获取属性值
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="StringValue"></param>
        /// <returns></returns>
        public object GetValue(string fieldName, bool StringValue = true)
        {
            // With StringValue true the result is always a string: "" for an empty name, an
            // unknown name or a null property, otherwise ToString of the value. With false it is
            // the raw value or null.
            if (fieldName == null || fieldName == "")
            {
                return StringValue ? "" : null;
            }
            // The property list is fetched on every call, and the loop returns on the first name
            // match.
            PropertyInfo[] propertyInfo = this.GetType().GetProperties();
            foreach (PropertyInfo p in propertyInfo)
            {
                // Names are compared after ToLower, so "LessonNumber" and "lessonnumber" both find
                // lessonnumber; with lessonnumber 3 the call returns "3", or a boxed int 3 when
                // StringValue is false.
                if (p.Name.ToLower() == fieldName.ToLower())
                {
                    object v = p.GetValue(this, null);
                    if (StringValue)
                    {
                        if (v == null)
                        {
                            return "";
                        }
                        else
                        {
                            return v.ToString();
                        }
                    }
                    else
                    {
                        return v;
                    }
                }
            }
            // Reached only when no property name matches.
            return StringValue ? "" : null;
        }

        /// <summary>
        /// 设置属性值（格式转换需要完善）
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        public void SetValue(string fieldName, object value)
        {
            // A null or empty name, or one matching no property, changes nothing and reports
            // nothing.
            if (fieldName == null || fieldName == "")
            {
                return;
            }
            PropertyInfo[] propertyInfo = this.GetType().GetProperties();
            foreach (PropertyInfo p in propertyInfo)
            {
                if (p.Name.ToLower() == fieldName.ToLower())
                {
                    // Conversion runs only for a non-null value whose runtime type name differs
                    // from the property type's name. A matching value or null is assigned directly
                    // in the else branch, where a failure is not caught.
                    if (value != null && p.PropertyType.Name != value.GetType().Name)
                    {
                        try
                        {
                            object val = null;
                            // Chooses the Convert method by property type name; for example,
                            // setting id from the string "12" calls Convert.ToInt32 and stores 12.
                            // Any type not listed is passed on unchanged, so p.SetValue below
                            // decides whether it fits.
                            switch (p.PropertyType.Name)
                            {
                                case "Boolean":
                                    val = Convert.ToBoolean(value);
                                    break;
                                case "Byte":
                                    val = Convert.ToByte(value);
                                    break;
                                case "Char":
                                    val = Convert.ToChar(value);
                                    break;
                                case "DateTime":
                                    val = Convert.ToDateTime(value);
                                    break;
                                case "Decimal":
                                    val = Convert.ToDecimal(value);
                                    break;
                                case "Double":
                                    val = Convert.ToDouble(value);
                                    break;
                                case "Int16":
                                    val = Convert.ToInt16(value);
                                    break;
                                case "Int32":
                                    val = Convert.ToInt32(value);
                                    break;
                                case "Int64":
                                    val = Convert.ToInt64(value);
                                    break;
                                case "SByte":
                                    val = Convert.ToSByte(value);
                                    break;
                                case "Single":
                                    val = Convert.ToSingle(value);
                                    break;
                                case "String":
                                    val = Convert.ToString(value);
                                    break;
                                case "UInt16":
                                    val = Convert.ToUInt16(value);
                                    break;
                                case "UInt32":
                                    val = Convert.ToUInt32(value);
                                    break;
                                case "UInt64":
                                    val = Convert.ToUInt64(value);
                                    break;
                                default:
                                    val = value;
                                    break;
                            }
                            p.SetValue(this, val, null);
                        }
                        catch (Exception ex)
                        {
                            {
                                // A failed conversion or assignment only shows a message box and
                                // leaves the property unchanged. The value is cut to its first 50
                                // characters, so an 80-character value shows 50 characters
                                // followed by "...等80个等字符".
                                string valStr = value != null ? value.ToString() : null;
                                if (valStr == null)
                                {
                                    valStr = "[NULL]";
                                }
                                else if (valStr.Length > 50)
                                {
                                    valStr = valStr.Substring(0, 50) + "...等" + valStr.Length + "个等字符";
                                }
                                MessageBox.Show(ex.Message + ", 字段:" + p.Name + ", 值: " + valStr);
                            }
                        }
                    }
                    else
                    {
                        // Here value is null or already has the property's type name, e.g. a
                        // string for title or a boxed int for id.
                        p.SetValue(this, value, null);
                    }
                    // Stops at the first matching property, so at most one property is written per
                    // call.
                    break;
                }
            }
        }
    }
}
