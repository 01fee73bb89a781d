// 替身：迅雷（Thunder）是 Windows 上的下载程序，此处无法运行。
// 这个 Agent 只保存交给它的下载任务，CommitTasks 时逐条打印（链接与文件名），返回任务数。
using System;
using System.Collections.Generic;

namespace ThunderAgentLib
{
    public class Agent : IAgent
    {
        public List<string[]> Tasks = new List<string[]>();

        /// <summary>
        /// Path, referrer and start options are dropped here; Thunder itself applies them.
        /// </summary>
        public void AddTask(string bstrUrl, string bstrFileName = "", string bstrPath = "", string bstrComments = "", string bstrReferUrl = "", int nStartMode = -1, int nOnlyFromOrigin = 0, int nOriginThreadCount = -1)
        {
            Tasks.Add(new[] { bstrUrl, bstrFileName });
        }

        public int CommitTasks()
        {
            foreach (var t in Tasks)
            {
                Console.WriteLine("迅雷任务: " + t[0] + " -> " + t[1]);
            }
            return Tasks.Count;
        }
    }
}
