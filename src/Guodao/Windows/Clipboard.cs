/*
 * Reads plain text or HTML from an IDataObject, such as a drag-and-drop payload or the clipboard,
 * through one shared helper, so callers never get null.
 */
using System.Windows.Forms;

namespace Guodao.Windows
{
    /// <summary>
    /// 从拖放或剪贴板的数据中取内容
    /// </summary>
    public class Clipboard
    {
        /// <summary>
        /// 文本内容，没有则为 ""
        /// </summary>
        public static string GetStringObject(IDataObject data)
        {
            return GetObject(data, DataFormats.StringFormat);
        }

        /// <summary>
        /// "HTML Format" 的内容，没有则为 ""
        /// </summary>
        public static string GetHtmlObject(IDataObject data)
        {
            return GetObject(data, DataFormats.Html);
        }

        static string GetObject(IDataObject data, string format)
        {
            // A null data object, a missing format and a null stored value all end as "" instead
            // of null or an exception.
            if (data != null && data.GetDataPresent(format))
            {
                return data.GetData(format)?.ToString() ?? "";
            }
            return "";
        }
    }
}
