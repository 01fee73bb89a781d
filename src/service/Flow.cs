/*
 * Coordinates the shared list view (through FormService), the server store (DbService) and local
 * preset files (PresetService) for the resources of the current Runtime.rno. Adding, updating and
 * deleting follow one pattern: change the row first, call the server, then write the outcome into
 * the row's status column as "存" for saved or "错" for error. open reloads every row from the
 * server, so Runtime.rno must be set before it is called. search and renameLocalFile work only on
 * rows already in the list, and all state is shared through Runtime's static fields.
 */
using System.Drawing;
using System.Windows.Forms;
using resource_catcher_2020.model;
using resource_catcher_2020.util;

namespace resource_catcher_2020.service
{
    public class Flow
    {


        /// <summary>
        /// 每个rno重新执行初始化操作
        /// </summary>
        public static void init()
        {
            // Resets the view for a new rno: rows are emptied, rno becomes "", and the row and
            // column cursor both go back to -1.
            Runtime.listView.Items.Clear();
            Runtime.rno = "";
            Runtime.row = -1;
            Runtime.col = -1;
            Runtime.lbMsg.Text = "待机中，若要退出，请点击主菜单中的 '退出'";
        }

        /// <summary>
        /// 添加新资源
        /// </summary>
        /// <param name="title"></param>
        /// <param name="source"></param>
        /// <param name="refpage"></param>
        /// <returns></returns>
        public static NewResourceResult newResource(string title, string source, string refpage)
        {
            var all = FormService.getAllResources();
            foreach (var res in all)
            {
                //不允许重复，已经存在了，则不添加了
                if (source.ToLower().Trim() == res.source.ToLower().Trim())
                {
                    var result = new NewResourceResult
                    {
                        success = false,
                        message = "重复",
                        code = 2
                    };

                    return result;
                }
            }
            // The new resource is stamped with the current rno before it is shown or saved.
            var resource = new Resource(title, source, refpage);
            resource.rno = Runtime.rno;

            // The row is added before the server call, so it appears at once with the "新" marker;
            // the refresh further down replaces that marker with the final status.
            FormService.add(resource);

            //保存到服务器，存储1次
            var saveResult = DbService.newResourceSave(resource);

            // A null result or a false success flag both end as "错". The id is only replaced when
            // insertId is positive, otherwise the resource keeps its existing id.
            if (saveResult != null && saveResult.success)
            {
                resource._status = "存";
                if (saveResult.insertId > 0)
                {
                    resource.id = saveResult.insertId;
                }
            }
            else
            {
                resource._status = "错";
            }
            FormService.refresh(resource);
            FormService.count();
            // Code 1 is returned even when the server save failed; that failure shows only in the
            // row's status column.
            return new NewResourceResult
            {
                success = true,
                message = "",
                code = 1
            };

        }
        /// <summary>
        /// 初始化 listView 表头
        /// </summary>
        public static void initListViewColumns()
        {
            FormService.initListViewColumns();
        }
        /// <summary>
        /// 凡是需要跟到服务器存储1次的，都用这个方法
        /// </summary>
        /// <param name="res"></param>
        public static void updateResource(Resource res)
        {
            try
            {
                // "改" is shown before the server call so the row reads as pending while the call
                // runs; afterwards it becomes "存" or "错".
                res._status = "改";
                FormService.refresh(res);

                var saveResult = DbService.updateResource(res);

                res._status = saveResult != null && saveResult.success ? "存" : "错";
                FormService.refresh(res);
            }
            catch (System.Exception ex)
            {
                // Any exception is absorbed here: the row is marked "错" and the message goes to
                // the console, and nothing is rethrown to the caller.
                res._status = "错";
                FormService.refresh(res);
                System.Console.WriteLine(ex.Message);
            }
        }
        internal static void initUser()
        {
            // Needs Runtime.userInfo to be set, or this line throws.
            Runtime.tsslUser.Text = $"用户={Runtime.userInfo.user_id}";
        }
        public static void deleteResource(Resource res)
        {
            try
            {
                //已经保存过到服务器的，要删除
                if (res.id > 0)
                {
                    DbService.deleteResource(res);
                }
                //总是删除本地的
                FormService.remove(res);

                FormService.count();
            }
            catch (System.Exception ex)
            {
                res._status = "错";
                FormService.refresh(res);
                System.Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// rno 变化后执行 open
        /// </summary>
        public static void open()
        {
            // Relies on Runtime.rno having been set before the call.
            FormService.msg("正在打开 " + Runtime.rno);

            //先清空
            FormService.clean();

            //恢复当前坐标指针
            Runtime.row = -1;

            var data = DbService.getAll();

            if (data != null && data.Count > 0)
            {
                foreach (var res in data)
                {
                    FormService.add(res);
                }
            }

            // Only a null result counts as failure; an empty list still reports success and leaves
            // the list empty.
            FormService.msg(data != null ? "导入所有资源成功" : "导入资源失败");

            FormService.count();

            //记录遍历过的所有rno，用于导出报表
            PresetService.writeLastRno(Runtime.rno);
            Runtime.tsslRno.Text = "rno=" + Runtime.rno;
        }

        public static void initLocalPath()
        {
            Runtime.localPath = PresetService.readLocalPath();
        }

        /// <summary>
        /// 对有选中的记录，重名，实际是想资源复制到一新文件中去，
        /// </summary>
        public static void renameLocalFile()
        {
            // For each selected row, the source is copied to a target name from
            // FileOperate.newFilename, and an empty name means the row is skipped. Each successful
            // copy records the new localpath, saves the row to the server and deselects it, so
            // rows still selected afterwards are the ones that failed. count tallies successes
            // only.
            int count = 0;
            var sel = FormService.getSelectedResource();

            LogService.append(string.Format("有{0}条选中", sel.Count));
            foreach (var res in sel)
            {

                var filename = res.filename;
                var source = res.source;
                var rno = res.rno;
                //至少要有1部分相同才可以
                var newname = FileOperate.newFilename(rno, filename);

                LogService.append(source + ", " + newname);

                if (newname == "") continue;

                var copied = FileOperate.copy(source, newname);
                if (copied)
                {
                    res.localpath = newname;
                    //保存到服务器
                    updateResource(res);
                    count++;

                    FormService.setItemUnSelect(res);

                    LogService.append("成功");
                }
                else
                {
                    LogService.append("复制没有成功");
                }

            }

            FormService.msg(string.Format("有 {0} 条改名完成", count));
        }
        /// <summary>
        /// 改变表格字体的尺寸
        /// </summary>
        /// <param name="size"></param>
        public static void changeFontSize(int size)
        {
            // The change is relative: a 9pt font with size +1 becomes 10pt, and size -1 shrinks
            // it. The value is stored truncated to an int, so 10.5 is saved as 10.
            var currSize = Runtime.listView.Font.Size;
            currSize = currSize + size;
            Font ft = new Font("宋体", currSize);
            Runtime.listView.Font = ft;
            PresetService.writeFontSize((int)currSize);
        }

        /// <summary>
        /// 从预置目录中读取上次关闭的时候中的尺寸
        /// </summary>
        public static void initFontSize()
        {
            // readFontSize returns 0 when the file is missing or unparsable, and in that case the
            // designer's font is kept.
            var size = PresetService.readFontSize();
            if (size > 0)
            {
                var ft = new Font("宋体", size);
                Runtime.listView.Font = ft;
            }
        }

        /// <summary>
        /// 在内存中执行模糊查询
        /// </summary>
        /// <param name="field"></param>
        /// <param name="keyword"></param>
        public static void search(string field, string keyword)
        {
            // Earlier selections are cleared first, so afterwards only matches are selected. Only
            // the field value is lowercased, and keyword is compared as passed, so "ABC" never
            // matches while "abc" does.
            FormService.cleanSelected();
            var list = FormService.getAllResources();
            int count = 0;
            foreach (var res in list)
            {
                var val = res.GetValue(field, true).ToString().ToLower();

                if (val.Contains(keyword))
                {
                    FormService.setItemSelect(res);
                    count++;
                }
            }

            FormService.msg(string.Format("找到 {0} 条资源", count));
        }

    }
}
