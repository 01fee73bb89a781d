/*
 * When OK is clicked, passes the typed name, trimmed, to OtherNameCallback. The handler itself
 * neither checks nor closes anything, so an empty entry is passed as "", and with no callback set
 * the click has no effect.
 */
using System;
using System.Windows.Forms;

namespace resource_catcher_2020.view
{
    /// <summary>
    /// 三个名称时，输入第三个字幕的名称（如 chs）
    /// </summary>
    public partial class FrmOtherName : Form
    {
        public Action<string> OtherNameCallback;

        public FrmOtherName()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            OtherNameCallback?.Invoke(tbOtherName.Text.Trim());
        }
    }
}
