namespace Guodao
{
    /// <summary>
    /// 字符串的扩展方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 是否为 null 或空串
        /// </summary>
        public static bool IsEmpty(this string s)
        {
            return string.IsNullOrEmpty(s);
        }

        public static bool IsNotEmpty(this string s)
        {
            return !string.IsNullOrEmpty(s);
        }
    }
}
