/*
 * Takes a TreeView built by the caller, moves it into pnlTree, removing it from any earlier
 * parent, and expands every node so the whole grouping shows at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace resource_catcher_2020.view
{
    /// <summary>
    /// 多于三条记录时，显示分组后的树，确认后处理“将要处理的文件”
    /// </summary>
    public partial class frmNameStandard : Form
    {
        public Action<List<string>> idCallback;

        public frmNameStandard(TreeView tv)
        {
            InitializeComponent();
            pnlTree.Controls.Add(tv);
            tv.ExpandAll();
        }
    }
}
