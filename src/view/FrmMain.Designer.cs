namespace resource_catcher_2020.view
{
    partial class FrmMain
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
            this.msMain = new System.Windows.Forms.MenuStrip();
            this.tsmiFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiChar = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFilename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiView = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLocal = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiReOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenLast = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiOpenMainDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiViewLog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiEditWhole = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditPart = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiResave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNoPlus = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNoTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNoAuto = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCharTrim = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCharCn2En = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCharDelExt = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTitle2Sectitle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTitle2Paratitle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSectitle2Title = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSectitle2Paratitle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiParatitle2Title = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiParatitle2Sectitle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiDocVI = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDocSU = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGenFilename = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiGuessFileType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAssignSRT = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiFontUp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFontDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenLocalPath = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiResetLocalPath = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRenameLocalFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSendToXL = new System.Windows.Forms.ToolStripMenuItem();
            this.lvResource = new System.Windows.Forms.ListView();
            this.lbMsg = new System.Windows.Forms.Label();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.lbField = new System.Windows.Forms.Label();
            this.tbSearchInput = new System.Windows.Forms.TextBox();
            this.btnCloseSearch = new System.Windows.Forms.Button();
            this.ssMain = new System.Windows.Forms.StatusStrip();
            this.tsslUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslRno = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslCountTotal = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslSelectedCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.fbdLocalPath = new System.Windows.Forms.FolderBrowserDialog();
            this.bw = new System.ComponentModel.BackgroundWorker();
            this.msMain.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.ssMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // msMain
            // 
            this.msMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFile,
            this.tsmiEdit,
            this.tsmiNo,
            this.tsmiChar,
            this.tsmiTitle,
            this.tsmiFilename,
            this.tsmiView,
            this.tsmiLocal});
            this.msMain.Location = new System.Drawing.Point(0, 0);
            this.msMain.Name = "msMain";
            this.msMain.Size = new System.Drawing.Size(1000, 25);
            // 
            // tsmiFile
            // 
            this.tsmiFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenClipboard,
            this.tsmiReOpen,
            this.tsmiOpenLast,
            this.toolStripSeparator1,
            this.tsmiOpenMainDir,
            this.tsmiViewLog,
            this.toolStripSeparator2,
            this.tsmiExit});
            this.tsmiFile.Name = "tsmiFile";
            this.tsmiFile.Text = "文件(&F)";
            // 
            // tsmiOpenClipboard
            // 
            this.tsmiOpenClipboard.Name = "tsmiOpenClipboard";
            this.tsmiOpenClipboard.Text = "从剪贴板打开课程";
            this.tsmiOpenClipboard.Click += new System.EventHandler(this.tsmiOpenClipboard_Click);
            // 
            // tsmiReOpen
            // 
            this.tsmiReOpen.Name = "tsmiReOpen";
            this.tsmiReOpen.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.tsmiReOpen.Text = "重新打开";
            this.tsmiReOpen.Click += new System.EventHandler(this.tsmiReOpen_Click);
            // 
            // tsmiOpenLast
            // 
            this.tsmiOpenLast.Name = "tsmiOpenLast";
            this.tsmiOpenLast.Text = "打开上次的课程";
            this.tsmiOpenLast.Click += new System.EventHandler(this.tsmiOpenLast_Click);
            // 
            // tsmiOpenMainDir
            // 
            this.tsmiOpenMainDir.Name = "tsmiOpenMainDir";
            this.tsmiOpenMainDir.Text = "打开程序目录";
            this.tsmiOpenMainDir.Click += new System.EventHandler(this.tsmiOpenMainDir_Click);
            // 
            // tsmiViewLog
            // 
            this.tsmiViewLog.Name = "tsmiViewLog";
            this.tsmiViewLog.Text = "查看日志";
            this.tsmiViewLog.Click += new System.EventHandler(this.tsmiViewLog_Click);
            // 
            // tsmiExit
            // 
            this.tsmiExit.Name = "tsmiExit";
            this.tsmiExit.Text = "退出";
            this.tsmiExit.Click += new System.EventHandler(this.tsmiExit_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCopy,
            this.tsmiPaste,
            this.tsmiSelectAll,
            this.toolStripSeparator3,
            this.tsmiEditWhole,
            this.tsmiEditPart,
            this.tsmiResave,
            this.toolStripSeparator4,
            this.tsmiDelete});
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Text = "编辑(&E)";
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmiCopy.Text = "复制";
            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiPaste
            // 
            this.tsmiPaste.Name = "tsmiPaste";
            this.tsmiPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.tsmiPaste.Text = "粘贴";
            this.tsmiPaste.Click += new System.EventHandler(this.tsmiPaste_Click);
            // 
            // tsmiSelectAll
            // 
            this.tsmiSelectAll.Name = "tsmiSelectAll";
            this.tsmiSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tsmiSelectAll.Text = "全选";
            this.tsmiSelectAll.Click += new System.EventHandler(this.tsmiSelectAll_Click);
            // 
            // tsmiEditWhole
            // 
            this.tsmiEditWhole.Name = "tsmiEditWhole";
            this.tsmiEditWhole.Text = "整体修改...";
            this.tsmiEditWhole.Click += new System.EventHandler(this.tsmiEditWhole_Click);
            // 
            // tsmiEditPart
            // 
            this.tsmiEditPart.Name = "tsmiEditPart";
            this.tsmiEditPart.Text = "部分替换...";
            this.tsmiEditPart.Click += new System.EventHandler(this.tsmiEditPart_Click);
            // 
            // tsmiResave
            // 
            this.tsmiResave.Name = "tsmiResave";
            this.tsmiResave.Text = "重新保存";
            this.tsmiResave.Click += new System.EventHandler(this.tsmiResave_Click);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.tsmiDelete.Text = "删除";
            this.tsmiDelete.Click += new System.EventHandler(this.tsmiDelete_Click);
            // 
            // tsmiNo
            // 
            this.tsmiNo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiNoPlus,
            this.tsmiNoTitle,
            this.tsmiNoAuto});
            this.tsmiNo.Name = "tsmiNo";
            this.tsmiNo.Text = "编号(&N)";
            // 
            // tsmiNoPlus
            // 
            this.tsmiNoPlus.Name = "tsmiNoPlus";
            this.tsmiNoPlus.Text = "加 100";
            this.tsmiNoPlus.Click += new System.EventHandler(this.tsmiNoPlus_Click);
            // 
            // tsmiNoTitle
            // 
            this.tsmiNoTitle.Name = "tsmiNoTitle";
            this.tsmiNoTitle.Text = "从标题取编号";
            this.tsmiNoTitle.Click += new System.EventHandler(this.tsmiNoTitle_Click);
            // 
            // tsmiNoAuto
            // 
            this.tsmiNoAuto.Name = "tsmiNoAuto";
            this.tsmiNoAuto.Text = "自动编号";
            this.tsmiNoAuto.Click += new System.EventHandler(this.tsmiNoAuto_Click);
            // 
            // tsmiChar
            // 
            this.tsmiChar.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCharTrim,
            this.tsmiCharCn2En,
            this.tsmiCharDelExt});
            this.tsmiChar.Name = "tsmiChar";
            this.tsmiChar.Text = "字符(&C)";
            // 
            // tsmiCharTrim
            // 
            this.tsmiCharTrim.Name = "tsmiCharTrim";
            this.tsmiCharTrim.Text = "去掉末尾的标点和空白";
            this.tsmiCharTrim.Click += new System.EventHandler(this.tsmiCharTrim_Click);
            // 
            // tsmiCharCn2En
            // 
            this.tsmiCharCn2En.Name = "tsmiCharCn2En";
            this.tsmiCharCn2En.Text = "中文标点改为英文";
            this.tsmiCharCn2En.Click += new System.EventHandler(this.tsmiCharCn2En_Click);
            // 
            // tsmiCharDelExt
            // 
            this.tsmiCharDelExt.Name = "tsmiCharDelExt";
            this.tsmiCharDelExt.Text = "去掉扩展名";
            this.tsmiCharDelExt.Click += new System.EventHandler(this.tsmiCharDelExt_Click);
            // 
            // tsmiTitle
            // 
            this.tsmiTitle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiTitle2Sectitle,
            this.tsmiTitle2Paratitle,
            this.tsmiSectitle2Title,
            this.tsmiSectitle2Paratitle,
            this.tsmiParatitle2Title,
            this.tsmiParatitle2Sectitle,
            this.toolStripSeparator5,
            this.tsmiDocVI,
            this.tsmiDocSU});
            this.tsmiTitle.Name = "tsmiTitle";
            this.tsmiTitle.Text = "标题(&T)";
            // 
            // tsmiTitle2Sectitle
            // 
            this.tsmiTitle2Sectitle.Name = "tsmiTitle2Sectitle";
            this.tsmiTitle2Sectitle.Text = "标题 → 副标题";
            this.tsmiTitle2Sectitle.Click += new System.EventHandler(this.tsmiTitle2Sectitle_Click);
            // 
            // tsmiTitle2Paratitle
            // 
            this.tsmiTitle2Paratitle.Name = "tsmiTitle2Paratitle";
            this.tsmiTitle2Paratitle.Text = "标题 → 段标题";
            this.tsmiTitle2Paratitle.Click += new System.EventHandler(this.tsmiTitle2Paratitle_Click);
            // 
            // tsmiSectitle2Title
            // 
            this.tsmiSectitle2Title.Name = "tsmiSectitle2Title";
            this.tsmiSectitle2Title.Text = "副标题 → 标题";
            this.tsmiSectitle2Title.Click += new System.EventHandler(this.tsmiSectitle2Title_Click);
            // 
            // tsmiSectitle2Paratitle
            // 
            this.tsmiSectitle2Paratitle.Name = "tsmiSectitle2Paratitle";
            this.tsmiSectitle2Paratitle.Text = "副标题 → 段标题";
            this.tsmiSectitle2Paratitle.Click += new System.EventHandler(this.tsmiSectitle2Paratitle_Click);
            // 
            // tsmiParatitle2Title
            // 
            this.tsmiParatitle2Title.Name = "tsmiParatitle2Title";
            this.tsmiParatitle2Title.Text = "段标题 → 标题";
            this.tsmiParatitle2Title.Click += new System.EventHandler(this.tsmiParatitle2Title_Click);
            // 
            // tsmiParatitle2Sectitle
            // 
            this.tsmiParatitle2Sectitle.Name = "tsmiParatitle2Sectitle";
            this.tsmiParatitle2Sectitle.Text = "段标题 → 副标题";
            this.tsmiParatitle2Sectitle.Click += new System.EventHandler(this.tsmiParatitle2Sectitle_Click);
            // 
            // tsmiDocVI
            // 
            this.tsmiDocVI.Name = "tsmiDocVI";
            this.tsmiDocVI.Text = "类型设为 VI";
            this.tsmiDocVI.Click += new System.EventHandler(this.tsmiDocVI_Click);
            // 
            // tsmiDocSU
            // 
            this.tsmiDocSU.Name = "tsmiDocSU";
            this.tsmiDocSU.Text = "类型设为 SU";
            this.tsmiDocSU.Click += new System.EventHandler(this.tsmiDocSU_Click);
            // 
            // tsmiFilename
            // 
            this.tsmiFilename.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiGenFilename,
            this.tsmiGuessFileType,
            this.tsmiAssignSRT});
            this.tsmiFilename.Name = "tsmiFilename";
            this.tsmiFilename.Text = "文件名(&R)";
            // 
            // tsmiGenFilename
            // 
            this.tsmiGenFilename.Name = "tsmiGenFilename";
            this.tsmiGenFilename.Text = "生成文件名...";
            this.tsmiGenFilename.Click += new System.EventHandler(this.tsmiGenFilename_Click);
            // 
            // tsmiGuessFileType
            // 
            this.tsmiGuessFileType.Name = "tsmiGuessFileType";
            this.tsmiGuessFileType.Text = "猜测文件类型";
            this.tsmiGuessFileType.Click += new System.EventHandler(this.tsmiGuessFileType_Click);
            // 
            // tsmiAssignSRT
            // 
            this.tsmiAssignSRT.Name = "tsmiAssignSRT";
            this.tsmiAssignSRT.Text = "分配字幕";
            this.tsmiAssignSRT.Click += new System.EventHandler(this.tsmiAssignSRT_Click);
            // 
            // tsmiView
            // 
            this.tsmiView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSortUp,
            this.tsmiSortDown,
            this.tsmiSearch,
            this.toolStripSeparator6,
            this.tsmiFontUp,
            this.tsmiFontDown});
            this.tsmiView.Name = "tsmiView";
            this.tsmiView.Text = "查看(&V)";
            // 
            // tsmiSortUp
            // 
            this.tsmiSortUp.Name = "tsmiSortUp";
            this.tsmiSortUp.Text = "按当前列升序";
            this.tsmiSortUp.Click += new System.EventHandler(this.tsmiSortUp_Click);
            // 
            // tsmiSortDown
            // 
            this.tsmiSortDown.Name = "tsmiSortDown";
            this.tsmiSortDown.Text = "按当前列降序";
            this.tsmiSortDown.Click += new System.EventHandler(this.tsmiSortDown_Click);
            // 
            // tsmiSearch
            // 
            this.tsmiSearch.Name = "tsmiSearch";
            this.tsmiSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.tsmiSearch.Text = "在当前列中查找";
            this.tsmiSearch.Click += new System.EventHandler(this.tsmiSearch_Click);
            // 
            // tsmiFontUp
            // 
            this.tsmiFontUp.Name = "tsmiFontUp";
            this.tsmiFontUp.Text = "字体放大";
            this.tsmiFontUp.Click += new System.EventHandler(this.tsmiFontUp_Click);
            // 
            // tsmiFontDown
            // 
            this.tsmiFontDown.Name = "tsmiFontDown";
            this.tsmiFontDown.Text = "字体缩小";
            this.tsmiFontDown.Click += new System.EventHandler(this.tsmiFontDown_Click);
            // 
            // tsmiLocal
            // 
            this.tsmiLocal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenLocalPath,
            this.tsmiResetLocalPath,
            this.tsmiRenameLocalFile,
            this.toolStripSeparator7,
            this.tsmiSendToXL});
            this.tsmiLocal.Name = "tsmiLocal";
            this.tsmiLocal.Text = "工作空间(&W)";
            // 
            // tsmiOpenLocalPath
            // 
            this.tsmiOpenLocalPath.Name = "tsmiOpenLocalPath";
            this.tsmiOpenLocalPath.Text = "打开工作空间";
            this.tsmiOpenLocalPath.Click += new System.EventHandler(this.tsmiOpenLocalPath_Click);
            // 
            // tsmiResetLocalPath
            // 
            this.tsmiResetLocalPath.Name = "tsmiResetLocalPath";
            this.tsmiResetLocalPath.Text = "设置工作空间...";
            this.tsmiResetLocalPath.Click += new System.EventHandler(this.tsmiResetLocalPath_Click);
            // 
            // tsmiRenameLocalFile
            // 
            this.tsmiRenameLocalFile.Name = "tsmiRenameLocalFile";
            this.tsmiRenameLocalFile.Text = "复制到工作空间并命名";
            this.tsmiRenameLocalFile.Click += new System.EventHandler(this.tsmiRenameLocalFile_Click);
            // 
            // tsmiSendToXL
            // 
            this.tsmiSendToXL.Name = "tsmiSendToXL";
            this.tsmiSendToXL.Text = "发送到迅雷";
            this.tsmiSendToXL.Click += new System.EventHandler(this.tsmiSendToXL_Click);
            // 
            // lvResource
            // 
            this.lvResource.AllowDrop = true;
            this.lvResource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvResource.FullRowSelect = true;
            this.lvResource.GridLines = true;
            this.lvResource.HideSelection = false;
            this.lvResource.Name = "lvResource";
            this.lvResource.View = System.Windows.Forms.View.Details;
            this.lvResource.DragDrop += new System.Windows.Forms.DragEventHandler(this.lvResource_DragDrop);
            this.lvResource.DragEnter += new System.Windows.Forms.DragEventHandler(this.lvResource_DragEnter);
            this.lvResource.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvResource_MouseDown);
            this.lvResource.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvResource_MouseUp);
            // 
            // lbMsg
            // 
            this.lbMsg.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(1000, 22);
            this.lbMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.tbSearchInput);
            this.pnlSearch.Controls.Add(this.lbField);
            this.pnlSearch.Controls.Add(this.btnCloseSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(1000, 0);
            // 
            // lbField
            // 
            this.lbField.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbField.Name = "lbField";
            this.lbField.Size = new System.Drawing.Size(100, 25);
            this.lbField.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSearchInput
            // 
            this.tbSearchInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSearchInput.Name = "tbSearchInput";
            this.tbSearchInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbSearchInput_KeyPress);
            // 
            // btnCloseSearch
            // 
            this.btnCloseSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCloseSearch.Name = "btnCloseSearch";
            this.btnCloseSearch.Size = new System.Drawing.Size(75, 25);
            this.btnCloseSearch.Text = "关闭";
            this.btnCloseSearch.Click += new System.EventHandler(this.btnCloseSearch_Click);
            // 
            // ssMain
            // 
            this.ssMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslUser,
            this.tsslRno,
            this.tsslCountTotal,
            this.tsslSelectedCount});
            this.ssMain.Name = "ssMain";
            // 
            // tsslUser
            // 
            this.tsslUser.Name = "tsslUser";
            // 
            // tsslRno
            // 
            this.tsslRno.Name = "tsslRno";
            // 
            // tsslCountTotal
            // 
            this.tsslCountTotal.Name = "tsslCountTotal";
            // 
            // tsslSelectedCount
            // 
            this.tsslSelectedCount.Name = "tsslSelectedCount";
            // 
            // fbdLocalPath
            // 
            this.fbdLocalPath.Description = "选择工作空间，命名后的文件会复制到该目录中";
            // 
            // bw
            // 
            this.bw.WorkerReportsProgress = true;
            this.bw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bw_DoWork);
            this.bw.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bw_ProgressChanged);
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.lvResource);
            this.Controls.Add(this.pnlSearch);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.ssMain);
            this.Controls.Add(this.msMain);
            this.MainMenuStrip = this.msMain;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.msMain.ResumeLayout(false);
            this.msMain.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            this.ssMain.ResumeLayout(false);
            this.ssMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip msMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiFile;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiNo;
        private System.Windows.Forms.ToolStripMenuItem tsmiChar;
        private System.Windows.Forms.ToolStripMenuItem tsmiTitle;
        private System.Windows.Forms.ToolStripMenuItem tsmiFilename;
        private System.Windows.Forms.ToolStripMenuItem tsmiView;
        private System.Windows.Forms.ToolStripMenuItem tsmiLocal;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenClipboard;
        private System.Windows.Forms.ToolStripMenuItem tsmiReOpen;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenLast;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenMainDir;
        private System.Windows.Forms.ToolStripMenuItem tsmiViewLog;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiExit;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiPaste;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditWhole;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditPart;
        private System.Windows.Forms.ToolStripMenuItem tsmiResave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private System.Windows.Forms.ToolStripMenuItem tsmiNoPlus;
        private System.Windows.Forms.ToolStripMenuItem tsmiNoTitle;
        private System.Windows.Forms.ToolStripMenuItem tsmiNoAuto;
        private System.Windows.Forms.ToolStripMenuItem tsmiCharTrim;
        private System.Windows.Forms.ToolStripMenuItem tsmiCharCn2En;
        private System.Windows.Forms.ToolStripMenuItem tsmiCharDelExt;
        private System.Windows.Forms.ToolStripMenuItem tsmiTitle2Sectitle;
        private System.Windows.Forms.ToolStripMenuItem tsmiTitle2Paratitle;
        private System.Windows.Forms.ToolStripMenuItem tsmiSectitle2Title;
        private System.Windows.Forms.ToolStripMenuItem tsmiSectitle2Paratitle;
        private System.Windows.Forms.ToolStripMenuItem tsmiParatitle2Title;
        private System.Windows.Forms.ToolStripMenuItem tsmiParatitle2Sectitle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem tsmiDocVI;
        private System.Windows.Forms.ToolStripMenuItem tsmiDocSU;
        private System.Windows.Forms.ToolStripMenuItem tsmiGenFilename;
        private System.Windows.Forms.ToolStripMenuItem tsmiGuessFileType;
        private System.Windows.Forms.ToolStripMenuItem tsmiAssignSRT;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortUp;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortDown;
        private System.Windows.Forms.ToolStripMenuItem tsmiSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem tsmiFontUp;
        private System.Windows.Forms.ToolStripMenuItem tsmiFontDown;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenLocalPath;
        private System.Windows.Forms.ToolStripMenuItem tsmiResetLocalPath;
        private System.Windows.Forms.ToolStripMenuItem tsmiRenameLocalFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem tsmiSendToXL;
        private System.Windows.Forms.ListView lvResource;
        private System.Windows.Forms.Label lbMsg;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Label lbField;
        private System.Windows.Forms.TextBox tbSearchInput;
        private System.Windows.Forms.Button btnCloseSearch;
        private System.Windows.Forms.StatusStrip ssMain;
        private System.Windows.Forms.ToolStripStatusLabel tsslUser;
        private System.Windows.Forms.ToolStripStatusLabel tsslRno;
        private System.Windows.Forms.ToolStripStatusLabel tsslCountTotal;
        private System.Windows.Forms.ToolStripStatusLabel tsslSelectedCount;
        private System.Windows.Forms.FolderBrowserDialog fbdLocalPath;
        private System.ComponentModel.BackgroundWorker bw;
    }
}
