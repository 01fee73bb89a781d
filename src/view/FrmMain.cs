/*
 * Main window that stays alive between notifications. Its constructor copies its designer-built
 * controls into Runtime's static fields so code elsewhere can reach them. Load runs the Flow setup
 * calls, starts ListenService and then the BackgroundWorker. The worker thread sits in
 * ListenService.listen, and each progress report becomes Runtime.rno before Flow.open runs on the
 * UI thread. Most menu and list-view events are passed straight to ActionService, some with fixed
 * arguments.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using resource_catcher_2020.service;

namespace resource_catcher_2020.view
{
    /// <summary>
    /// 主窗口：资源列表与主菜单
    /// </summary>
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            // InitializeComponent has to run first because it creates the controls handed to
            // Runtime below; until this constructor ends, those Runtime fields are still null.
            InitializeComponent();
            this.Text = Config.NameCn;
            Runtime.listView = lvResource;
            Runtime.lbMsg = lbMsg;
            Runtime.lbField = lbField;
            Runtime.tsslUser = tsslUser;
            Runtime.tsslRno = tsslRno;
            Runtime.tsslCountTotal = tsslCountTotal;
            Runtime.tsslSelectedCount = tsslSelectedCount;
            Runtime.pnlSearch = pnlSearch;
            Runtime.tbSearchInput = tbSearchInput;
            Runtime.fbdLocalPath = fbdLocalPath;
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Load fires after the constructor, so every Runtime control field is already set when
            // these calls run.
            Flow.initListViewColumns();
            Flow.init();
            Flow.initUser();
            Flow.initFontSize();
            Flow.initLocalPath();
            // ListenService.start runs on the UI thread before the worker thread enters
            // ListenService.listen.
            ListenService.start();
            // RunWorkerAsync throws InvalidOperationException if the worker is already busy; Load
            // fires once per form, so this starts it once.
            bw.RunWorkerAsync();
        }

        /// <summary>
        /// 后台监听浏览器的通知
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // This runs on a background thread and must not touch controls directly; anything
            // meant for the UI goes through progress reports, whose handler runs on the UI thread.
            ListenService.listen(bw);
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // UserState is the object given to ReportProgress; a report without one would throw
            // NullReferenceException here. rno is set before Flow.open, so it already holds the
            // new value when Flow.open runs.
            Runtime.rno = e.UserState.ToString();
            Flow.open();
        }

        /// <summary>
        /// 关闭窗口只是最小化，程序继续等待浏览器的通知；退出请用主菜单中的 '退出'
        /// </summary>
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user, such as the title-bar button or Alt+F4, is cancelled.
            // Application.Exit gives ApplicationExitCall and a Windows shutdown gives
            // WindowsShutDown, so those still close the window.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.WindowState = FormWindowState.Minimized;
            }
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // Application.Exit closes the form with a reason other than UserClosing, so
            // FrmMain_FormClosing lets it through and Application.Run in Program.Main returns.
            Application.Exit();
        }

        private void lvResource_MouseDown(object sender, MouseEventArgs e)
        {
            ActionService.CatchClick(e);
        }

        private void lvResource_MouseUp(object sender, MouseEventArgs e)
        {
            // mouseUp runs before paste. paste gets the real mouse event here but null from the
            // Paste menu item, so it has to accept a null argument.
            ActionService.mouseUp();
            ActionService.paste(e);
        }

        private void lvResource_DragEnter(object sender, DragEventArgs e)
        {
            // Every drag that enters the list is accepted as a copy, whatever its data format; if
            // Effect stayed None, DragDrop would not be raised.
            e.Effect = DragDropEffects.Copy;
        }

        private void lvResource_DragDrop(object sender, DragEventArgs e)
        {
            ActionService.drop(e);
        }

        private void tbSearchInput_KeyPress(object sender, KeyPressEventArgs e)
        {
            ActionService.searchKeyPress(e);
        }

        private void btnCloseSearch_Click(object sender, EventArgs e)
        {
            ActionService.closeSearch();
        }

        private void tsmiOpenClipboard_Click(object sender, EventArgs e)
        {
            ActionService.openClipboard();
        }

        private void tsmiReOpen_Click(object sender, EventArgs e)
        {
            ActionService.reOpen();
        }

        private void tsmiOpenLast_Click(object sender, EventArgs e)
        {
            ActionService.openLast();
        }

        private void tsmiOpenMainDir_Click(object sender, EventArgs e)
        {
            ActionService.openMainDir();
        }

        private void tsmiViewLog_Click(object sender, EventArgs e)
        {
            ActionService.viewLog();
        }

        private void tsmiCopy_Click(object sender, EventArgs e)
        {
            ActionService.copy();
        }

        private void tsmiPaste_Click(object sender, EventArgs e)
        {
            ActionService.paste(null);
        }

        private void tsmiSelectAll_Click(object sender, EventArgs e)
        {
            ActionService.selectAll();
        }

        private void tsmiEditWhole_Click(object sender, EventArgs e)
        {
            ActionService.editWhole();
        }

        private void tsmiEditPart_Click(object sender, EventArgs e)
        {
            ActionService.editPart();
        }

        private void tsmiResave_Click(object sender, EventArgs e)
        {
            ActionService.resave();
        }

        private void tsmiDelete_Click(object sender, EventArgs e)
        {
            ActionService.delete();
        }

        private void tsmiNoPlus_Click(object sender, EventArgs e)
        {
            // This menu item always passes the fixed amount 100.
            ActionService.noPlus(100);
        }

        private void tsmiNoTitle_Click(object sender, EventArgs e)
        {
            ActionService.noTitle();
        }

        private void tsmiNoAuto_Click(object sender, EventArgs e)
        {
            ActionService.noAuto();
        }

        private void tsmiCharTrim_Click(object sender, EventArgs e)
        {
            ActionService.charTrim();
        }

        private void tsmiCharCn2En_Click(object sender, EventArgs e)
        {
            ActionService.charCn2En();
        }

        private void tsmiCharDelExt_Click(object sender, EventArgs e)
        {
            ActionService.charDelExt();
        }

        private void tsmiTitle2Sectitle_Click(object sender, EventArgs e)
        {
            // The six title handlers pass every ordered pair of title, sectitle and paratitle; the
            // first argument matches the word before "2" in the handler name.
            ActionService.titleChange("title", "sectitle");
        }

        private void tsmiTitle2Paratitle_Click(object sender, EventArgs e)
        {
            ActionService.titleChange("title", "paratitle");
        }

        private void tsmiSectitle2Title_Click(object sender, EventArgs e)
        {
            ActionService.titleChange("sectitle", "title");
        }

        private void tsmiSectitle2Paratitle_Click(object sender, EventArgs e)
        {
            ActionService.titleChange("sectitle", "paratitle");
        }

        private void tsmiParatitle2Title_Click(object sender, EventArgs e)
        {
            ActionService.titleChange("paratitle", "title");
        }

        private void tsmiParatitle2Sectitle_Click(object sender, EventArgs e)
        {
            ActionService.titleChange("paratitle", "sectitle");
        }

        private void tsmiDocVI_Click(object sender, EventArgs e)
        {
            // The two doc handlers differ only in the fixed code string they pass.
            ActionService.docChange("VI");
        }

        private void tsmiDocSU_Click(object sender, EventArgs e)
        {
            ActionService.docChange("SU");
        }

        private void tsmiGenFilename_Click(object sender, EventArgs e)
        {
            ActionService.genFilename();
        }

        private void tsmiGuessFileType_Click(object sender, EventArgs e)
        {
            ActionService.guessFileType();
        }

        private void tsmiAssignSRT_Click(object sender, EventArgs e)
        {
            ActionService.assignSRT();
        }

        private void tsmiSortUp_Click(object sender, EventArgs e)
        {
            // sort and fontSize get a direction string, and this form passes only "up" or "down".
            ActionService.sort("up");
        }

        private void tsmiSortDown_Click(object sender, EventArgs e)
        {
            ActionService.sort("down");
        }

        private void tsmiSearch_Click(object sender, EventArgs e)
        {
            ActionService.openSearch();
        }

        private void tsmiFontUp_Click(object sender, EventArgs e)
        {
            ActionService.fontSize("up");
        }

        private void tsmiFontDown_Click(object sender, EventArgs e)
        {
            ActionService.fontSize("down");
        }

        private void tsmiOpenLocalPath_Click(object sender, EventArgs e)
        {
            ActionService.openLocalPath();
        }

        private void tsmiResetLocalPath_Click(object sender, EventArgs e)
        {
            ActionService.resetLocalPath();
        }

        private void tsmiRenameLocalFile_Click(object sender, EventArgs e)
        {
            ActionService.renameLocalFile();
        }

        private void tsmiSendToXL_Click(object sender, EventArgs e)
        {
            ActionService.sendToXL();
        }
    }
}
