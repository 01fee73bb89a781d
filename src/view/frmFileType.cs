/*
 * Lets the user pick or type a file type in a combo box; FileName returns its text trimmed, so a
 * blank entry gives "".
 */
using System.Windows.Forms;

namespace resource_catcher_2020.view
{
    /// <summary>
    /// 选择生成文件名所用的文件类型
    /// </summary>
    public partial class frmFileType : Form
    {
        /// <summary>
        /// 选中的文件类型，如 mp4
        /// </summary>
        public string FileName
        {
            get { return cbFileType.Text.Trim(); }
        }

        public frmFileType()
        {
            InitializeComponent();
        }
    }
}
