/*
 * Implements the actions behind the resource list window. Each static method reads shared Runtime
 * state (the ListView, the clicked row and column, and the search panel controls), edits the
 * Resource objects kept in the items' Tag, and sends every change through Flow.updateResource.
 * CatchClick has to run on a click before any column-based action, because it records Runtime.row
 * and Runtime.col. getCurrentListViewItem and getColumnName then turn those into the current row
 * and a field name taken from Config.ShowFields. Batch edits act on SelectedItems, while copy,
 * paste and resave act on the single clicked row.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Text.RegularExpressions;

using System.Windows.Forms;

using System.Runtime.InteropServices;
using resource_catcher_2020.model;
using resource_catcher_2020.view;
using resource_catcher_2020.util;
using Guodao;
using Newtonsoft.Json.Linq;
using System.Threading;
using ThunderAgentLib;
using System.Drawing;
using System.Diagnostics;
using System.IO;

namespace resource_catcher_2020.service
{

    public class ActionService
    {
        /// <summary>
        /// Matches the Win32 RECT layout: the field order left, top, right, bottom has to stay
        /// sequential for native marshalling.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        /// <summary>
        /// P/Invoke signature for user32 SendMessage that passes a RECT by reference as lParam.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern Int32 SendMessage(IntPtr hWnd, Int32 wMsg, Int32 wParam, ref RECT lParam);
        /// <summary>
        /// 获取点击的列在ListView控件中的下标
        /// </summary>
        /// <param name="pt"></param>
        /// <returns></returns>
        private static int GetListViewSubItem(Point pt)
        {
            RECT subItemRet;
            // A click that misses every row falls back to the first selected item, so clicking
            // blank space still resolves to a row.
            ListViewItem item = Runtime.listView.GetItemAt(pt.X, pt.Y);
            if (item == null)
            {
                if (Runtime.listView.SelectedItems.Count > 0)
                {
                    item = Runtime.listView.SelectedItems[0];
                }
            }
            int ret = -1;
            ListViewItem.ListViewSubItem subItem = null;
            if (item != null)
            {
                // The loop starts at subitem 1, and column 0 is reached through the "left of
                // subitem i" branch. Example with bounds col1=[80,200] and col2=[200,300]: x=50
                // gives 0, x=150 gives 1, and x=350 runs past every column, leaving subItem null.
                for (int i = 1; i <= item.SubItems.Count - 1; i++)
                {
                    subItem = item.SubItems[i];
                    //Declare the rect that will hold the bounding rectangle of the subitem. 
                    subItemRet = new RECT();
                    subItemRet.top = i;
                    subItemRet.left = 0;
                    //Send the LVM_GETSUBITEMRECT message to the listview control get the subitem position information .
                    //For the LVM_GETSUBITEMRECT message, The wParam contains the index of the subitem, and the lParam
                    //is to the RECT structure. 
                    //#define LVM_FIRST         0x1000      // ListView messages
                    //#define LVM_GETSUBITEMRECT         (LVM_FIRST + 56)
                    //Declaration: 
                    //LVM_GETSUBITEMRECT LPRECT lprc = LVITEMINDEX(CRect *lprc->top tens you read the index, you need to set a valid value)
                    //lprc->left behavior (LVIR_BOUNDS, LVIR_ICON, LVIR_LABEL)
                    //When the call is returned Vaule  with lprc->left, lprc->top as left, top
                    //          lprc->right, lprc->bottom as right, bottom
                    subItemRet.left = item.SubItems[i].Bounds.Left;
                    subItemRet.right = item.SubItems[i].Bounds.Right;
                    if (pt.X < subItemRet.left)
                    {
                        subItem = item.SubItems[0];
                        ret = 0;
                        break;
                    }
                    else if (pt.X >= subItemRet.left & pt.X <= subItemRet.right)
                    {
                        ret = i;
                        break;
                    }
                    else
                    {
                        subItem = null;
                    }
                }
            }
            // -1 covers three cases: no row, a point to the right of the last column, and a row
            // with a single subitem, where the loop never runs.
            if (subItem == null || item == null)
            {
                ret = -1;
            }
            return ret;
        }

        /// <summary>
        /// 用文件管理器打开目录（Mono 下 Process.Start(目录) 会失败，改用 xdg-open）
        /// </summary>
        /// <param name="dir"></param>
        private static void openFolder(string dir)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", dir);
            }
            else
            {
                Process.Start(dir);
            }
        }

        /// <summary>
        /// Returns the Resource behind the row recorded by CatchClick, or null when that row is out
        /// of range or its Tag is not a Resource.
        /// </summary>
        private static Resource getCurrentResource()
        {
            ListViewItem lvitem = getCurrentListViewItem();
            if (lvitem != null)
            {
                object tag = lvitem.Tag;
                if (tag == null)
                {
                    return null;
                }
                return tag as Resource;
            }
            else
                return null;
        }
        /// <summary>
        /// Maps Runtime.col to a field name by its position in the comma-separated
        /// Config.ShowFields, so that list must follow the ListView column order. Example:
        /// "id,title,filename" with col 2 gives "filename", while col -1 or 3 gives "". The empty
        /// string signals "no column" to paste, search, sort and openSearch.
        /// </summary>
        private static string getColumnName()
        {
            if (Runtime.col >= 0)
            {
                string[] columnArr = Config.ShowFields.Split(',');
                if (Runtime.col < columnArr.Length)
                {
                    return columnArr[Runtime.col];
                }
            }
            return "";
        }

        private static ListViewItem getCurrentListViewItem()
        {

            // Runtime.row is bounds-checked against the current item count, because it can outlive
            // the items it pointed to, for example after rows are removed.
            if (Runtime.row < 0)
            {
                return null;
            }
            int lastIdx = Runtime.listView.Items.Count - 1;
            if (Runtime.row > lastIdx)
            {
                return null;
            }
            ListViewItem lvitem = Runtime.listView.Items[Runtime.row];
            return lvitem;
        }

        /// <summary>
        /// Records the clicked row and column in Runtime. The row is found by reference comparison
        /// across all items, and an item not in Items leaves both values unchanged. The column is
        /// only overwritten when GetListViewSubItem finds one, so clicking right of the last column
        /// keeps the previous column.
        /// </summary>
        public static void CatchClick(MouseEventArgs e)
        {
            ListViewItem item = Runtime.listView.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                if (Runtime.listView.SelectedItems.Count > 0)
                {
                    item = Runtime.listView.SelectedItems[0];
                }
            }
            if (item == null)
            {
                // Clicking empty space with nothing selected resets both indexes to -1, which
                // makes copy and column-based actions do nothing.
                Runtime.col = -1;
                Runtime.row = -1;
            }
            else
            {
                bool found = false;
                for (int i = 0; i < Runtime.listView.Items.Count; i++)
                {
                    if (Runtime.listView.Items[i] == item)
                    {
                        Runtime.row = i;
                        found = true;
                    }
                }
                if (!found)
                {
                    return;
                }
                int col = GetListViewSubItem(new Point(e.X, e.Y));
                if (col > -1)
                {
                    Runtime.col = col;
                }
            }
        }

        /// <summary>
        /// For each selected item, parses the current column's value as an integer, adds 100 and
        /// writes it back as text. Example: "205" becomes "305". A value that is not numeric, or is
        /// missing, throws, and the empty catch skips that item.
        /// </summary>
        internal static void noPlus(int val)
        {
            ListView.SelectedListViewItemCollection items = Runtime.listView.SelectedItems;
            string colname = getColumnName();
            foreach (ListViewItem item in items)
            {
                Resource r = item.Tag as Resource;
                try
                {
                    int old = int.Parse(r.GetValue(colname, true).ToString());
                    old = old + 100;
                    r.SetValue(colname, string.Format("{0}", old));
                    Flow.updateResource(r);
                }
                catch { }
            }
        }

        internal static void openClipboard()
        {
            // Stores the number read from the clipboard in Runtime.rno, the value DbService.getAll
            // filters by, before calling Flow.open.
            string rno = ClipBoardUtil.getRno();
            Runtime.rno = rno;
            Flow.open();
        }

        internal static void reOpen()
        {
            Flow.open();
        }

        /// <summary>
        /// Derives a number for the current column from a numeric token in each selected title. The
        /// three patterns look for a leading token followed by whitespace, a token between
        /// whitespace, and a trailing token after whitespace; the first pattern that matches wins.
        /// </summary>
        internal static void noTitle()
        {
            ListView.SelectedListViewItemCollection items = Runtime.listView.SelectedItems;
            string colname = getColumnName();
            foreach (ListViewItem item in items)
            {
                Resource r = item.Tag as Resource;
                string title = r.GetValue("title", true)?.ToString();

                Regex reg1 = new Regex(@"^[\d\.\-_]+\s");
                Regex reg2 = new Regex(@"\s[\d\.\-_]+\s");
                Regex reg3 = new Regex(@"\s[\d\.\-_]+$");
                string s = "";
                if (reg1.IsMatch(title))
                {
                    s = reg1.Match(title).Value;
                }
                else if (reg2.IsMatch(title))
                {
                    s = reg2.Match(title).Value;
                }
                else if (reg3.IsMatch(title))
                {
                    s = reg3.Match(title).Value;
                }
                if (s != "")
                {
                    // The token is split on '.', '-' and '_', and parts that fail to parse are
                    // dropped. int.TryParse accepts the surrounding whitespace left by the match.
                    string[] idStr = s.Split(new char[] { '.', '-', '_' });
                    List<int> dealList = new List<int>();
                    idStr.ForEach(z =>
                    {
                        int val = 0;
                        if (int.TryParse(z, out val))
                        {
                            dealList.Add(val);
                        }
                    });
                    // Each part takes two decimal places, with the first part highest, plus 1.
                    // Example: title "2.3 Intro" matches "2.3 " and parses to [2, 3], so ttl = 1 +
                    // 2*100 + 3*1 = 204.
                    int ttl = 1;
                    for (int i = 0; i < dealList.Count; i++)
                    {
                        ttl = ttl + (int)(Math.Pow(10, (dealList.Count - i - 1) * 2) * dealList[i]);
                    }
                    r.SetValue(colname, string.Format("{0}", ttl));
                    Flow.updateResource(r);
                }
            }
        }

        /// <summary>
        /// Renumbers the current column of the selected items consecutively. It starts from the
        /// trailing number of the first item's value and keeps the text in front of it. Example:
        /// "A-12" gives head "A-" and start 12, so the items become A-12, A-13, and so on.
        /// </summary>
        internal static void noAuto()
        {
            ListView.SelectedListViewItemCollection items = Runtime.listView.SelectedItems;
            int start = 1;
            string colname = getColumnName();
            string head = "";
            if (items.Count > 0)
            {
                Resource r = items[0].Tag as Resource;
                string firstValue = r.GetValue(colname, true)?.ToString();
                Regex reg = new Regex(@"\d+$");
                // A value with no trailing digits matches as "", which fails to parse, so
                // numbering restarts at 1.
                if (!int.TryParse(reg.Match(firstValue).Value, out start))
                {
                    start = 1;
                }
                head = "";
                // The head is the text before the first occurrence of the start number's digits,
                // so it is "" when that number does not appear.
                if (firstValue.Contains(start.ToString()))
                {
                    head = firstValue.Substring(0, firstValue.IndexOf(start.ToString()));
                }
            }
            if (head == "-")
            {
                head = "";
            }
            for (int i = 0; i < items.Count; i++)
            {
                Resource r = items[i].Tag as Resource;
                r.SetValue(colname, string.Format("{0}{1}", head, start++));
                Flow.updateResource(r);
            }
        }

        /// <summary>
        /// Asks for a file type, and cancelling aborts with nothing changed. Series.batch is
        /// incremented once per run, before any name of that run is generated. Series.GenName is
        /// then called once per selected item and the result is saved as its filename.
        /// </summary>
        public static void genFilename()
        {
            frmFileType frm = new frmFileType();
            var dr = frm.ShowDialog();
            string filetype = "";
            if (dr == DialogResult.OK)
            {
                filetype = frm.FileName;
            }
            else
            {
                return;
            }
            Series.batch++;
            foreach (ListViewItem item in Runtime.listView.SelectedItems)
            {
                Resource r = item.Tag as Resource;
                string filename = Series.GenName(filetype);
                r.SetValue("filename", filename);
                Flow.updateResource(r);
            }
        }


        /// <summary>
        /// Tries dropped files first and falls back to dropped links. Each entry goes through
        /// Flow.newResource: code 2 counts as a duplicate, code 3 as an error, and other failure
        /// codes are not counted. Returns the number of dropped entries.
        /// </summary>
        public static int drop(DragEventArgs e)
        {
            List<Resource> files = ClipBoardUtil.getFiles(e);
            if (files == null || files.Count == 0)
            {
                files = ClipBoardUtil.getLinks(e);
            }
            if (files != null && files.Count > 0)
            {
                int success = 0;
                int sameCount = 0;
                int errCount = 0;
                files.ForEach(f =>
                {
                    NewResourceResult result = Flow.newResource(f.title, f.source, f.refpage);
                    if (result.success)
                    {
                        success++;
                    }
                    else if (result.code == 2)
                    {
                        sameCount++;
                    }
                    else if (result.code == 3)
                    {
                        errCount++;
                    }
                });
                FormService.msg($"成功={success}, 重复={sameCount}, 出错={errCount}");
            }
            return files.Count;
        }

        internal static void mouseUp()
        {
            // Shows the current selection count in the status bar after each mouse release.
            Runtime.tsslSelectedCount.Text = $"选中={Runtime.listView.SelectedItems.Count}";
        }

        /// <summary>
        /// Copies the displayed text of the clicked cell, which is the ListView subitem at
        /// Runtime.col, not the stored Resource value.
        /// </summary>
        public static void copy()
        {
            if (Runtime.row < 0 || Runtime.col < 0)
            {
                return;
            }
            ListViewItem item = getCurrentListViewItem();
            if (item == null)
            {
                return;
            }
            string s = item.SubItems[Runtime.col].Text;
            Clipboard.SetData(DataFormats.Text, s);
        }

        public static void paste(MouseEventArgs e)
        {
            // A null event pastes unconditionally; a mouse event pastes only for the middle
            // button.
            if (e != null && e.Button != MouseButtons.Middle)
            {
                return;
            }
            string colName = getColumnName();
            if (colName == null || colName == "")
            {
                return;
            }
            // When the clipboard holds no Unicode text, s stays null and null is written into the
            // field.
            string s = null;
            IDataObject objCopy = Clipboard.GetDataObject();
            if (objCopy != null && objCopy.GetDataPresent(DataFormats.UnicodeText))
            {
                s = objCopy.GetData(DataFormats.UnicodeText).ToString();
            }
            Resource r = getCurrentResource();
            if (r != null)
            {
                r.SetValue(colName, s);
                Flow.updateResource(r);
            }
        }

        public static void selectAll()
        {
            foreach (ListViewItem lvitem in Runtime.listView.Items)
            {
                lvitem.Selected = true;
            }
        }

        /// <summary>
        /// Builds a ThreeName from each selected resource; id must parse as an integer, and an
        /// empty subtitle becomes 0. NameStandard.GetAltering returns the changes together with a
        /// message. Results are matched back to resources by id, and only the matched resources are
        /// saved.
        /// </summary>
        internal static void assignSRT()
        {
            List<ThreeName> fromList = new List<ThreeName>();
            List<Resource> rList = new List<Resource>();
            List<Resource> li = FormService.getSelectedResource();
            li.ForEach(r =>
            {
                string s = r.GetValue(NameStandard.subtitleStr, true).ToString();
                ThreeName tn = new ThreeName
                {
                    doctype = r.GetValue(NameStandard.doctypeStr, true).ToString(),
                    filename = r.GetValue(NameStandard.filenameStr, true).ToString(),
                    id = int.Parse(r.GetValue(NameStandard.idStr, true).ToString()),
                    paratitle = r.GetValue(NameStandard.paratitleStr, true).ToString(),
                    sectitle = r.GetValue(NameStandard.sectitleStr, true).ToString(),
                    title = r.GetValue(NameStandard.titleStr, true).ToString(),
                    subtitle = Convert.ToInt32(string.IsNullOrEmpty(s) ? "0" : s)
                };
                if (tn != null)
                {
                    rList.Add(r);
                    fromList.Add(tn);
                }
            });
            NameStandard ns = new NameStandard(fromList);
            string msg = string.Empty;
            var to = ns.GetAltering(out msg);
            //一定要进行msg的判断，不能只进行to的判断
            if (!string.IsNullOrEmpty(msg.Trim()))
                MessageBox.Show(msg);
            else if (to != null && to.Count > 0)
            {
                to.ForEach(e =>
                {
                    var rTemp = rList.FirstOrDefault(r => r.id == e.id);
                    if (rTemp != null)
                    {
                        // A result whose subtitle is 1 updates only the subtitle field; any other
                        // result updates only the filename.
                        if (e.subtitle != 1)
                        {
                            rTemp.SetValue(NameStandard.filenameStr, e.filename);
                        }
                        else
                        {
                            rTemp.SetValue(NameStandard.subtitleStr, e.subtitle);
                        }
                        Flow.updateResource(rTemp);
                    }
                });
            }
        }

        /// <summary>
        /// First pass: the type is guessed from the link text alone. On a hit, filetype is set and
        /// the filename is either generated (when empty) or given the new extension, then saved. A
        /// miss is marked "测", refreshed so it shows as pending, and queued for the web lookup.
        /// </summary>
        internal static void guessFileType()
        {
            Queue<Resource> lazyQueue = new Queue<Resource>();
            List<Resource> lazy = new List<Resource>();
            List<Resource> li = FormService.getSelectedResource();
            foreach (Resource r in li)
            {
                string source = r?.GetValue("source", true)?.ToString();
                string guess = GuessFile.GuessFileTypeFromLink(source);
                if (guess != "")
                {
                    string fileName = r.filename;
                    if (fileName.IsEmpty())
                    {
                        fileName = Series.GenName(guess);
                    }
                    else
                    {
                        fileName = GuessFile.ChangeFileExtName(fileName, guess);
                    }
                    r.filetype = guess;
                    r.filename = fileName;
                    Flow.updateResource(r);
                    continue;
                }
                r._status = "测";
                lazyQueue.Enqueue(r);
                lazy.Add(r);
                FormService.refresh(r);
            }
            // Second pass: one worker thread drains the queue with GuessFileTypeFromWeb, using the
            // runtime cookie and user agent, and marks each resource "改" or "无". WaitAll blocks
            // the calling thread until the worker sets the event. Only after that are "改" items
            // saved and "无" items refreshed, so the worker itself never touches the list.
            if (lazyQueue.Count > 0)
            {
                List<ManualResetEvent> mreList = new List<ManualResetEvent>();
                ManualResetEvent mre = new ManualResetEvent(false);
                mreList.Add(mre);
                new Thread(new ParameterizedThreadStart(inParam =>
                {
                    Queue<Resource> q = inParam as Queue<Resource>;
                    while (q.Count > 0)
                    {
                        Resource r = q.Dequeue();
                        string source = r.source?.ToString();
                        string guess = GuessFile.GuessFileTypeFromWeb(source, Runtime.Cookie, Runtime.UserAgent);
                        if (guess.IsNotEmpty())
                        {
                            r.SetValue("filetype", guess);
                            string fileName = r.GetValue("filename", true)?.ToString();
                            if (fileName.IsEmpty())
                            {
                                fileName = Series.GenName(guess);
                            }
                            else
                            {
                                fileName = GuessFile.ChangeFileExtName(fileName, guess);
                            }
                            r.filename = fileName;
                            r._status = "改";
                        }
                        else
                        {
                            r._status = "无";
                        }
                    }
                    mre.Set();
                })).Start(lazyQueue);
                WaitHandle[] mreArr = mreList.ToArray();
                WaitHandle.WaitAll(mreArr);
                foreach (Resource r in lazy)
                {
                    if (r._status == "改")
                    {
                        Flow.updateResource(r);
                    }
                    else if (r._status == "无")
                    {
                        FormService.refresh(r);
                    }
                }
            }
        }

        internal static void closeSearch()
        {
            // Collapses the search panel by setting its height to 0 and hands focus back to the
            // list.
            Runtime.pnlSearch.Height = 0;
            Runtime.listView.Focus();
        }

        internal static void searchKeyPress(KeyPressEventArgs e)
        {
            // Searches only on Enter, using the trimmed, lower-cased keyword against the current
            // column. An empty keyword or no current column leaves the panel open and does
            // nothing.
            if (e.KeyChar == '\r')
            {
                string keyword = Runtime.tbSearchInput.Text.Trim().ToLower();
                string colname = getColumnName();
                if (keyword != "" && colname != "")
                {
                    Runtime.pnlSearch.Height = 0;
                    Runtime.listView.Focus();
                    Flow.search(colname, keyword);
                }
            }
        }

        internal static void openMainDir()
        {
            // Opens the application's own folder under the user's ApplicationData, with
            // Config.Name as the folder name.
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sep = Path.DirectorySeparatorChar.ToString();
            string dir = appData + sep + Config.Name + sep;
            openFolder(dir);
        }


        /// <summary>
        /// Pre-fills the dialog with the clicked cell's stored value, then writes the trimmed new
        /// value into that column of every selected item, not only the clicked one. Any exception,
        /// including a null current resource, is written to the console and ends the edit.
        /// </summary>
        public static void editWhole()
        {
            try
            {

                Resource r = getCurrentResource();
                string colName = getColumnName();
                string oldValue = r.GetValue(colName, true).ToString();
                Single fontSize = Runtime.listView.Font.Size;
                frmEditWhole frm = new frmEditWhole(colName, oldValue, fontSize);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    string newv = frm.NewValue.Trim();
                    foreach (ListViewItem item in Runtime.listView.SelectedItems)
                    {
                        Resource r2 = item.Tag as Resource;
                        r2.SetValue(colName, newv);
                        Flow.updateResource(r2);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Replaces every occurrence of the dialog's old text with the new text in the current
        /// column of each selected item. string.Replace is an ordinal, case-sensitive match. An
        /// empty OldValue throws, and the catch reports it.
        /// </summary>
        public static void editPart()
        {
            try
            {
                Single fontSize = Runtime.listView.Font.Size;
                string colname = getColumnName();
                frmEditPart frm = new frmEditPart(colname, Runtime.listView, fontSize);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    foreach (ListViewItem item in Runtime.listView.SelectedItems)
                    {
                        Resource r2 = item.Tag as Resource;
                        string oldv = r2.GetValue(colname, true).ToString();
                        string newv = oldv.Replace(frm.OldValue, frm.NewValue);
                        r2.SetValue(colname, newv);
                        Flow.updateResource(r2);
                    }
                }
                frm.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        public static void delete()
        {
            // Asks for confirmation with the selection count, then deletes each selected resource
            // through Flow.deleteResource.
            int c = Runtime.listView.SelectedItems.Count;
            if (c > 0)
            {
                if (MessageBox.Show($"你确定要删除{c}条记录吗?删除后不可恢复！", "删除确认", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Iterates from the end, so that if deleting drops an item from SelectedItems
                    // the remaining lower indexes still point at the right items.
                    for (int i = Runtime.listView.SelectedItems.Count - 1; i >= 0; i--)
                    {
                        ListViewItem lvitem = Runtime.listView.SelectedItems[i];
                        Resource r = lvitem.Tag as Resource;
                        Flow.deleteResource(r);

                    }
                }
            }
        }

        public static void resave()
        {
            Resource r = getCurrentResource();
            // Saves the clicked row's resource again, unchanged.
            if (r != null) Flow.updateResource(r);
        }

        /// <summary>
        /// Strips trailing '.', ';', ',', spaces, tabs and carriage returns from the current
        /// column, for example "abc.;, " becomes "abc". Only values that actually change are saved.
        /// </summary>
        public static void charTrim()
        {
            ListView.SelectedListViewItemCollection items = Runtime.listView.SelectedItems;
            string colname = getColumnName();
            for (int i = 0; i < items.Count; i++)
            {
                Resource r = items[i].Tag as Resource;
                string s = r.GetValue(colname, true).ToString();
                string s2 = s.TrimEnd(new char[] { '.', ';', ',', ' ', '\t', '\r' });
                if (s != s2)
                {
                    r.SetValue(colname, s2);
                    Flow.updateResource(r);
                }
            }
        }

        /// <summary>
        /// Reads the displayed cell text at Runtime.col, maps full-width punctuation to ASCII
        /// counterparts, and writes the result into the matching field. A resource is saved only
        /// when the text changed.
        /// </summary>
        public static void charCn2En()
        {
            ListView.SelectedListViewItemCollection items = Runtime.listView.SelectedItems;
            int col = Runtime.col;
            string colname = getColumnName();
            for (int i = 0; i < items.Count; i++)
            {
                ListViewItem item = items[i];
                Resource r = items[i].Tag as Resource;
                string s = item.SubItems[col].Text;
                string s2 = s;
                s = s.Replace("，", ",");
                s = s.Replace("；", ";");
                s = s.Replace("“", "\"");
                s = s.Replace("”", "\"");
                s = s.Replace("。", ".");
                s = s.Replace("《", "<");
                s = s.Replace("》", ">");
                s = s.Replace("【", "[");
                s = s.Replace("】", "]");
                s = s.Replace("？", "?");
                s = s.Replace("-", "-");
                s = s.Replace("、", "\\");
                s = s.Replace("：", ":");
                if (s != s2)
                {
                    r.SetValue(colname, s);
                    Flow.updateResource(r);
                }
            }
        }

        /// <summary>
        /// Removes everything from the last dot onward in the displayed cell text, for example
        /// "a.b.mp4" becomes "a.b". Values without a dot are skipped.
        /// </summary>
        public static void charDelExt()
        {
            ListView.SelectedListViewItemCollection items = Runtime.listView.SelectedItems;
            int col = Runtime.col;
            string colname = getColumnName();
            for (int i = 0; i < items.Count; i++)
            {
                ListViewItem item = items[i];
                Resource r = items[i].Tag as Resource;
                string s = item.SubItems[col].Text;
                if (!s.Contains("."))
                {
                    continue;
                }
                string s2 = s.Substring(0, s.LastIndexOf("."));
                if (s != s2)
                {
                    r.SetValue(colname, s2);
                    Flow.updateResource(r);
                }
            }
        }

        /// <summary>
        /// Moves each selected resource's value from field `from` into field `to` and blanks
        /// `from`. Items whose Tag is missing or is not a Resource are skipped.
        /// </summary>
        public static void titleChange(string from, string to)
        {
            ListView.SelectedListViewItemCollection items = Runtime.listView.SelectedItems;
            for (int i = 0; i < items.Count; i++)
            {
                ListViewItem item = items[i];
                if (item.Tag == null)
                {
                    continue;
                }
                Resource r = item.Tag as Resource;
                if (r == null)
                {
                    continue;
                }
                string s = r.GetValue(from, true).ToString();
                r.SetValue(to, s);
                r.SetValue(from, "");
                Flow.updateResource(r);
            }
        }
        /// <summary>
        /// Sets doctype on every selected resource and saves each one.
        /// </summary>
        public static void docChange(string doctype)
        {
            ListView.SelectedListViewItemCollection items = Runtime.listView.SelectedItems;
            for (int i = 0; i < items.Count; i++)
            {
                ListViewItem item = items[i];
                Resource r = item.Tag as Resource;
                r.SetValue("doctype", doctype);
                Flow.updateResource(r);
            }
        }

        /// <summary>
        /// Sorts all resources by the current column and rebuilds the list; direction values other
        /// than "up" and "down" are ignored. The key is the lower-cased, trimmed value followed by
        /// the id padded to 10 digits, so equal values tie-break by id. Example: value "b" with id
        /// 42 gives "b0000000042". Keys compare as strings, so "10" sorts before "9".
        /// </summary>
        public static void sort(string direction)
        {
            string field = getColumnName();
            if (field != "" && (direction == "up" || direction == "down"))
            {
                List<Resource> aList = FormService.getAllResources();
                aList.Sort((a, b) =>
                {
                    string as1 = a.GetValue(field, true).ToString().ToLower().Trim() + a.GetValue("id", true).ToString().PadLeft(10, '0');
                    string as2 = b.GetValue(field, true).ToString().ToLower().Trim() + b.GetValue("id", true).ToString().PadLeft(10, '0');
                    if (direction == "up")
                    {
                        return as1.CompareTo(as2);
                    }
                    else
                    {
                        return as2.CompareTo(as1);
                    }
                });
                FormService.clean();
                foreach (Resource a in aList)
                {
                    FormService.add(a);
                }
                string direc = direction == "up" ? "升序" : "降序";
                FormService.msg($"{field}-{direc}排序完成");
            }
        }

        public static void viewLog()
        {
            // Opens the "debug" subfolder of the application's ApplicationData folder.
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            string sep = Path.DirectorySeparatorChar.ToString();
            string dir = appData + sep + Config.Name + sep + "debug";
            openFolder(dir);
        }

        /// <summary>
        /// Opens the workspace folder, or asks for one when none is set.
        /// </summary>
        public static void openLocalPath()
        {
            if (Runtime.localPath != "")
            {
                openFolder(Runtime.localPath);
            }
            else
            {
                FormService.resetLocalPath();
            }
        }

        public static void resetLocalPath()
        {
            FormService.resetLocalPath();
        }

        public static void renameLocalFile()
        {
            // The second check is needed because the user may close the reset dialog without
            // choosing a path.
            if (Runtime.localPath == "")
            {
                MessageBox.Show("请先设置工作空间, 命名后的文件会复制到该空间中");
                FormService.resetLocalPath();
            }
            if (Runtime.localPath != "")
            {
                Flow.renameLocalFile();
            }
        }

        /// <summary>
        /// Adds each selected resource that has both a source link and a filename as a
        /// ThunderAgentLib task and unselects it. The tasks are committed once after the loop, and
        /// the count of sent items is shown.
        /// </summary>
        public static void sendToXL()
        {
            int c = 0;
            List<Resource> li = FormService.getSelectedResource();
            if (li.Count > 0)
            {
                ThunderAgentLib.Agent agent = new ThunderAgentLib.Agent();
                foreach (Resource r in li)
                {
                    string link = r.GetValue("source", true).ToString();
                    string filename = r.GetValue("filename", true).ToString();
                    if (link != null && link != "" && filename != null && filename != "")
                    {
                        agent.AddTask(link, filename, "", "", "", 1, 0, 10);
                        FormService.setItemUnSelect(r);
                        c++;
                    }
                }
                agent.CommitTasks();
            }
            FormService.msg($"有 {c} 条已发送到迅雷");
        }

        public static void openLast()
        {
            // An empty string from readLastRno means there is nothing to reopen.
            string rno = PresetService.readLastRno();
            if (rno != "")
            {
                Runtime.rno = rno;
                Flow.open();
            }
        }

        public static void fontSize(string dir)
        {
            // Any value other than "up" shrinks the font by one step.
            if (dir == "up")
            {
                Flow.changeFontSize(1);
            }
            else
            {
                Flow.changeFontSize(-1);
            }
        }

        /// <summary>
        /// Shows the search panel at height 25 (closeSearch collapses it back to 0), labelled with
        /// the current column name, and focuses the input. Without a current column nothing
        /// happens.
        /// </summary>
        public static void openSearch()
        {
            string colname = getColumnName();
            if (colname != "")
            {
                Runtime.lbField.Text = colname;
                Runtime.pnlSearch.Visible = true;
                Runtime.pnlSearch.Height = 25;
                Runtime.tbSearchInput.Focus();
            }
        }

    }
}
