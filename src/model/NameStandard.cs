/*
 * Checks a set of rows and renames them so that each video's subtitle file is named after the
 * video. GetAltering takes the rows passed to the constructor and branches on their count. Two or
 * three rows are validated and paired directly. More than three are grouped by identical title
 * parts, sorted into categories shown in a TreeView, and paired only after the user confirms the
 * dialog. Renames and the subtitle flag are written into the ThreeName objects themselves, so the
 * caller's namesList sees them too, and the returned list holds those same objects in output
 * order.
 */
using resource_catcher_2020.view;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace resource_catcher_2020.model
{
    class NameStandard
    {
        public static string idStr = "id";
        public static string filenameStr = "filename";
        public static string titleStr = "title";
        public static string sectitleStr = "sectitle";
        public static string paratitleStr = "paratitle";
        public static string doctypeStr = "doctype";
        public static string subtitleStr = "subtitle";

        public static string srtStr = ".srt";
        public static string engSuffixStr = ".eng.srt";
        /// <summary>
        /// Forwarded to the confirmation dialog's idCallback in the more-than-three branch; while
        /// it is null, the ?. call makes that forward do nothing.
        /// </summary>
        public Action<List<string>> idColorCallback;

        public List<ThreeName> namesList { get; set; }
        /// <summary>
        /// Compared case-insensitively, so ".MP4" counts as video even where the file name is not
        /// lowercased first; any other extension, including none, is treated as text.
        /// </summary>
        HashSet<string> videoList = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { ".mp4", ".flv", ".avi", };
        List<string> srtList = new List<string>() { ".srt", ".txt" };
        /// <summary>
        /// The only accepted doctype values; the two- and three-row branch matches them exactly,
        /// while the larger branch upper-cases the doctype first, so "vi" passes only there.
        /// </summary>
        List<string> doctypeList = new List<string>() { "VI", "SU" };
        public NameStandard(List<ThreeName> namesList)
        {
            this.namesList = namesList;
        }

        /// <summary>
        /// Returns the rows to apply in order and sets errorStr when a check fails; with fewer than
        /// two rows both stay empty. A non-empty errorStr can come with a non-empty list: in the
        /// three-row case the first pair is already added before the extra-name step can fail.
        /// </summary>
        public List<ThreeName> GetAltering(out string errorStr)
        {
            errorStr = string.Empty;
            var list = new List<ThreeName>();
            int count = namesList.Count;
            //两个 3个
            //1.均不能为空，系列号在 VI SU（doctypeList） （否 ，提示） 
            //2.doctype 都在VI SU doctypeList （否 ，提示）
            //3. 1个 filename 扩展名 在 videoList 中（否 ），其他 srt txt eng.srt
            if (count == 2 || count == 3)
            {
                var doctypeIsRightList = namesList.Where(x => doctypeList.Contains(x.doctype));
                var titlesIsNotNullList = namesList.Where(x => !string.IsNullOrEmpty(x.title) || !string.IsNullOrEmpty(x.sectitle) || !string.IsNullOrEmpty(x.paratitle));
                // Every row must pass both filters; a single row with a wrong doctype, or with all
                // three title parts empty, stops the whole set.
                if (doctypeIsRightList != null && doctypeIsRightList.Count() == count)
                {
                    if (titlesIsNotNullList != null && titlesIsNotNullList.Count() == count)
                    {
                        var videoTabs = namesList.Where(x => videoList.Contains(System.IO.Path.GetExtension(x.filename.ToLower()))).ToList();
                        var textTabs = namesList.Where(x => !videoList.Contains(System.IO.Path.GetExtension(x.filename.ToLower()))).ToList();
                        int videoTabCount = videoTabs.Count;
                        // Exactly one video is required; with three rows this leaves two text
                        // rows.
                        if (videoTabCount == 1)
                        {
                            if (textTabs != null && textTabs.Count > 0)
                            {
                                var videoTab = videoTabs[0]; //找到视频tab
                                var filename = videoTab.filename;
                                // For example, a video named lesson1.mp4 gives
                                // lesson1.mp4.eng.srt; the video extension is kept inside the new
                                // name.
                                var engSrtFilename = filename + engSuffixStr;
                                var textTab = textTabs[0];
                                //信任 textTabs里的tab就一定是文本， 不是的话就是用户自己添加用来使用添加的功能的。
                                if (textTab != null)
                                {
                                    // Flags the video as subtitled and renames the first text row
                                    // to the English subtitle name whatever its own extension; the
                                    // pair is added video first.
                                    videoTab.subtitle = 1;
                                    textTab.filename = engSrtFilename;
                                    list.AddRange(new List<ThreeName> { videoTab, textTab });
                                }
                                //如果是三个名称的情况 就让用户选
                                if (count == 3)
                                {
                                    string otherName = null;
                                    var frmOther = new FrmOtherName();
                                    frmOther.OtherNameCallback = x =>
                                    {
                                        // With lesson1.mp4 and an entered "chs" this gives
                                        // lesson1.mp4.chs.srt.
                                        otherName = string.Format("{0}.{1}.srt", filename, x);
                                    };
                                    // Cancelling the dialog leaves the result at the first pair
                                    // with no error, and the second text row keeps its name.
                                    if (DialogResult.OK == frmOther.ShowDialog())
                                    {
                                        if (!string.IsNullOrEmpty(otherName))
                                        {
                                            if (textTabs.Count == 2)
                                            {
                                                var tsOther = textTabs[1];
                                                if (tsOther != null)
                                                {
                                                    tsOther.filename = otherName;
                                                    list.Add(tsOther);
                                                }
                                                else errorStr = "tsOther is null";
                                            }
                                            else errorStr = "文本数不为2";
                                        }
                                        else errorStr = "没有成功获取otherName";
                                    }
                                }
                            }
                            else errorStr = "没有发现不属于videoList的名称";
                        }
                        else
                        {
                            if (videoTabCount < 1) errorStr = "没有视频文件";
                            else errorStr = "视频文件多于1个";
                        }
                    }
                    else errorStr = "至少有一组标题同时没有内容";
                }
                else errorStr = string.Format("至少有1个的doctype不在（{0}）之内。", string.Join(",", doctypeList));
            }
            else if (count > 3)
            {
                // Rows failing the doctype or title check are dropped silently here instead of
                // producing an error. The rest are grouped by equal title, sectitle and paratitle,
                // since anonymous-type keys compare by value.
                var g = namesList
                    .Where(x => doctypeList.Contains(x.doctype.ToUpper()))
                    .Where(x => !string.IsNullOrEmpty(x.title) || !string.IsNullOrEmpty(x.sectitle) || !string.IsNullOrEmpty(x.paratitle))
                    .GroupBy(x => new { tit = x.title, stit = x.sectitle, ptit = x.paratitle });
                var gList = new List<List<ThreeName>>();
                foreach (var item in g)
                {
                    var tl = new List<ThreeName>();
                    foreach (var ts in item)
                    {
                        if (ts != null) tl.Add(ts);
                    }
                    gList.Add(tl);
                }
                #region 
                //准备分类
                var v1t1List = new List<List<ThreeName>>();
                var v1tMList = new List<List<ThreeName>>();
                var vmtMList = new List<List<ThreeName>>();
                var vmList = new List<List<ThreeName>>();
                var tmList = new List<List<ThreeName>>();
                gList.ForEach(x =>
                {
                    #region 已经分类
                    var xCount = x.Count; // 个数
                    var vSum = 0; //video的个数
                    var tSum = 0; //text的个数
                    x.ForEach(y =>
                    {
                        string extension = System.IO.Path.GetExtension(y.filename);
                        if (videoList.Contains(extension)) vSum++;
                        else tSum++;
                    });

                    //条件
                    if (vSum == 1 && tSum == 1) v1t1List.Add(x);  //1视频1文本
                    else if (vSum == 1 && tSum > 1) v1tMList.Add(x);  //1视频多文本
                    else if (vSum > 1 && tSum > 1) vmtMList.Add(x); //多视频多文本
                    else if (vSum > 0 && tSum == 0) vmList.Add(x); //多视频
                    else if (vSum == 0 && tSum > 0) tmList.Add(x); //多文本
                    #endregion
                });

                //生成TreeView
                var tv = new TreeView();
                tv.Dock = DockStyle.Fill;
                AddNodes(v1t1List, string.Format("1视频，1文本({0})", v1t1List.Count), tv);
                AddNodes(v1tMList, string.Format("1视频，多文本({0})", v1tMList.Count), tv);
                AddNodes(vmtMList, string.Format("多视频，多文本({0})", vmtMList.Count), tv);
                AddNodes(vmList, string.Format("仅有视频({0})", vmList.Count), tv);
                AddNodes(tmList, string.Format("仅有文本({0})", tmList.Count), tv);

                //添加小组排序后的 List
                var dowithList = new List<List<ThreeName>>();
                v1tMList.ForEach(x => //处理v1tMList
                {
                    int srtSum = 0;
                    // Counts files whose extension is exactly ".srt", case-sensitive; once the
                    // count passes one, the remaining items are skipped, since only the value one
                    // matters.
                    x.ForEach(y => //处理只存在1个srt的的情况
                    {
                        if (srtSum > 1) return;
                        if (System.IO.Path.GetExtension(y.filename) == srtStr)
                        {
                            srtSum++;
                        }
                    });
                    // A one-video group with exactly one .srt is cut down to that video and that
                    // srt, and its .txt files are dropped; groups with no .srt or several are left
                    // out.
                    if (srtSum == 1)
                    {
                        var tl = new List<ThreeName>();
                        var video = x.FirstOrDefault(z => videoList.Contains(System.IO.Path.GetExtension(z.filename)));
                        if (video != null) tl.Add(video);
                        var srt = x.FirstOrDefault(z => System.IO.Path.GetExtension(z.filename) == srtStr);
                        if (srt != null) tl.Add(srt);
                        if (tl.Count == 2) dowithList.Add(tl);
                    }
                });
                //将v1t1List加入dowithList
                dowithList.AddRange(v1t1List);
                // This node lists exactly the pairs the OK button will act on.
                AddNodes(dowithList, string.Format("将要处理的文件({0})", dowithList.Count), tv);

                var frm = new frmNameStandard(tv);
                frm.idCallback = x => idColorCallback?.Invoke(x);
                // Nothing is renamed unless the dialog returns OK; otherwise the list stays empty.
                if (DialogResult.OK == frm.ShowDialog())
                {
                    //排列eng.srt 在 video之上
                    dowithList.ForEach(x =>
                    {
                        var video = x.FirstOrDefault(y => videoList.Contains(System.IO.Path.GetExtension(y.filename)));
                        var srt = x.FirstOrDefault(y => !videoList.Contains(System.IO.Path.GetExtension(y.filename)));
                        if (video != null && srt != null)
                        {
                            // Same naming as the two- and three-row branch, but here the subtitle
                            // row is added before its video.
                            srt.filename = video.filename + engSuffixStr;
                            video.subtitle = 1;
                            list.AddRange(new List<ThreeName> { srt, video });
                        }
                    });
                }
                #endregion
            }

            return list;
        }

        /// <summary>
        /// Adds one top node labelled tnStr, even for an empty list. Under it goes a child per
        /// group showing its position from 1 and its size, and under each child one leaf per row as
        /// id and extension, e.g. "12(.mp4)".
        /// </summary>
        void AddNodes(List<List<ThreeName>> list, string tnStr, TreeView tv)
        {
            var tn = new TreeNode(tnStr);
            var tnCount = list.Count;
            for (int i = 0; i < tnCount; i++)
            {
                var xn = new TreeNode(string.Format("第{0}组({1})", i + 1, list[i].Count));
                list[i].ForEach(x =>
                {
                    var nodeText = string.Format("{0}({1})", x.id, System.IO.Path.GetExtension(x.filename));
                    var n = new TreeNode(nodeText);
                    xn.Nodes.Add(n);
                });
                tn.Nodes.Add(xn);
            }
            tv.Nodes.Add(tn);
        }
    }
}
