/*
 * Dialog whose OldValue and NewValue read the text boxes live, so the caller reads them after the
 * dialog closes. The constructor sets both boxes to the given font size and fills the old value
 * from the first selected row's Resource.
 */
using System.Drawing;
using System.Windows.Forms;
using resource_catcher_2020.model;

namespace resource_catcher_2020.view
{
    /// <summary>
    /// 部分替换：把选中记录当前列中的一部分替换为新内容
    /// </summary>
    public partial class frmEditPart : Form
    {
        public string OldValue
        {
            get { return tbOldValue.Text; }
        }

        public string NewValue
        {
            get { return tbNewValue.Text; }
        }

        public frmEditPart(string colname, ListView listView, float fontSize)
        {
            InitializeComponent();
            lbColName.Text = colname;
            tbOldValue.Font = new Font(tbOldValue.Font.FontFamily, fontSize);
            // Both boxes share the same Font object.
            tbNewValue.Font = tbOldValue.Font;
            //以第1条选中记录的值作为参考
            if (listView.SelectedItems.Count > 0)
            {
                Resource r = listView.SelectedItems[0].Tag as Resource;
                // If the Tag is not a Resource, r is null and the box is given null, which shows
                // as empty.
                tbOldValue.Text = r?.GetValue(colname, true).ToString();
            }
        }
    }
}
