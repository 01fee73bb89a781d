/*
 * Adds a ForEach to any IEnumerable that runs the action on every item in enumeration order and
 * returns nothing.
 */
using System;
using System.Collections.Generic;

namespace Guodao
{
    /// <summary>
    /// 集合的扩展方法
    /// </summary>
    public static class EnumerableExtension
    {
        /// <summary>
        /// 对每个元素执行操作
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> list, Action<T> action)
        {
            foreach (var item in list)
            {
                // An exception thrown by action ends the loop, and later items are not visited.
                action(item);
            }
        }
    }
}
