namespace resource_catcher_2020.view
{
    partial class frmEditPart
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbColName = new System.Windows.Forms.Label();
            this.lbOldValue = new System.Windows.Forms.Label();
            this.tbOldValue = new System.Windows.Forms.TextBox();
            this.lbNewValue = new System.Windows.Forms.Label();
            this.tbNewValue = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbColName
            // 
            this.lbColName.AutoSize = true;
            this.lbColName.Location = new System.Drawing.Point(12, 15);
            this.lbColName.Name = "lbColName";
            // 
            // lbOldValue
            // 
            this.lbOldValue.AutoSize = true;
            this.lbOldValue.Location = new System.Drawing.Point(12, 43);
            this.lbOldValue.Name = "lbOldValue";
            this.lbOldValue.Text = "查找：";
            // 
            // tbOldValue
            // 
            this.tbOldValue.Location = new System.Drawing.Point(72, 40);
            this.tbOldValue.Name = "tbOldValue";
            this.tbOldValue.Size = new System.Drawing.Size(400, 21);
            // 
            // lbNewValue
            // 
            this.lbNewValue.AutoSize = true;
            this.lbNewValue.Location = new System.Drawing.Point(12, 73);
            this.lbNewValue.Name = "lbNewValue";
            this.lbNewValue.Text = "替换为：";
            // 
            // tbNewValue
            // 
            this.tbNewValue.Location = new System.Drawing.Point(72, 70);
            this.tbNewValue.Name = "tbNewValue";
            this.tbNewValue.Size = new System.Drawing.Size(400, 21);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(316, 105);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "确定";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(397, 105);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "取消";
            // 
            // frmEditPart
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 140);
            this.Controls.Add(this.lbColName);
            this.Controls.Add(this.lbOldValue);
            this.Controls.Add(this.tbOldValue);
            this.Controls.Add(this.lbNewValue);
            this.Controls.Add(this.tbNewValue);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmEditPart";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "部分替换";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lbColName;
        private System.Windows.Forms.Label lbOldValue;
        private System.Windows.Forms.TextBox tbOldValue;
        private System.Windows.Forms.Label lbNewValue;
        private System.Windows.Forms.TextBox tbNewValue;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
