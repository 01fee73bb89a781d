/*
 * Shows the column name and fills one box with the old value at the given font size; NewValue
 * reads that box, so input left unchanged gives back the old value's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace resource_catcher_2020.view
{
    /// <summary>
    /// 整体修改：为选中记录的当前列输入新值
    /// </summary>
    public partial class frmEditWhole : Form
    {
        public string NewValue
        {
            get { return tbNewValue.Text; }
        }

        public frmEditWhole(string colName, string oldValue, float fontSize)
        {
            InitializeComponent();
            lbColName.Text = colName;
            tbNewValue.Font = new Font(tbNewValue.Font.FontFamily, fontSize);
            tbNewValue.Text = oldValue;
        }
    }
}
