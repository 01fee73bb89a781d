/*
 * Holds process-wide values in static fields. FrmLogin sets userInfo, and FrmMain's constructor
 * sets the control fields, which stay null until that constructor has run.
 */
using System.Windows.Forms;
using resource_catcher_2020.model;

namespace resource_catcher_2020
{
    /// <summary>
    /// 运行时的共享状态，由主窗口填入
    /// </summary>
    public class Runtime
    {
        public static ListView listView;
        /// <summary>
        /// row and col start at -1, which is not a valid ListView index, and the string fields
        /// start as "" rather than null.
        /// </summary>
        public static int row = -1;
        public static int col = -1;
        public static string rno = "";
        public static string localPath = "";
        public static string Cookie = "";
        public static string UserAgent = "";
        public static UserInfo userInfo;

        public static Label lbMsg;
        public static Label lbField;
        public static ToolStripStatusLabel tsslUser;
        public static ToolStripStatusLabel tsslRno;
        public static ToolStripStatusLabel tsslCountTotal;
        public static ToolStripStatusLabel tsslSelectedCount;
        public static Panel pnlSearch;
        public static TextBox tbSearchInput;
        public static FolderBrowserDialog fbdLocalPath;
    }
}
