/*
 * Wraps Runtime.listView, where each row's Tag holds its Resource and the columns follow the comma
 * list in Config.ShowFields. Column 0 shows a status text, and columns 1..n show the fields named
 * at those same positions. For the subitem indices to line up, initListViewColumns must run before
 * rows are added. Rows are found by comparing their Tag with ==, so callers pass the same Resource
 * instance they added. The class also drives the message label, the total count, row selection and
 * the local-path folder dialog.
 */
using Newtonsoft.Json;
using resource_catcher_2020.model;
using resource_catcher_2020.util;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace resource_catcher_2020.service
{
    public class FormService
    {
        /// <summary>
        /// Does nothing for a null row, a null Tag or a Tag that is not a Resource. Only cells
        /// whose text changed are rewritten.
        /// </summary>
        private static void updateListViewItem(ListViewItem lvi)
        {
            if (lvi == null)
            {
                return;
            }
            var tag = lvi.Tag;

            if (tag == null) return;

            var res = tag as Resource;

            if (res == null) return;

            //根据资源的状态反应到第1列
            string old_status = lvi.Text;

            if (res._status != old_status)
            {
                lvi.Text = res._status;
            }


            // Index 0 of ShowFields is skipped because column 0 holds the status. With
            // "x,title,source", subitem 1 shows title and subitem 2 shows source.
            var fields = Config.ShowFields.Split(',');
            for (var i = 1; i < fields.Length; i++)
            {
                var aField = fields[i];
                var val = res.GetValue(aField, true);

                // A null field value is shown as an empty cell.
                if (val == null) val = "";

                var cell_val = lvi.SubItems[i].Text;
                if (val.ToString() != cell_val)
                {
                    lvi.SubItems[i].Text = val.ToString();
                }
            }
        }
        private static void addListViewItem(Resource res)
        {
            var lvi = new ListViewItem();
            // Unsaved rows (id 0) show "新"; saved rows start with an empty status until a refresh
            // writes _status.
            if (res.id == 0)
            {
                lvi.Text = "新";
            }
            else
            {
                lvi.Text = "";
            }

            var line = Config.ShowFields.Split(',');
            // Adds one subitem per field after the first, matching the indices updateListViewItem
            // later writes to.
            for (var i = 1; i < line.Length; i++)
            {
                var field = line[i];

                var val = res.GetValue(field, true);

                lvi.SubItems.Add(val.ToString());
            }

            lvi.Tag = res;
            Runtime.listView.Items.Add(lvi);
        }
        private static void removeListViewItem(ListViewItem lvi)
        {
            Runtime.listView.Items.Remove(lvi);
        }
        private static ListViewItem findById(int id)
        {
            // Ids below 1 belong to unsaved resources, so no lookup is done and null is returned.
            if (id < 1) return null;

            for (int i = 0; i < Runtime.listView.Items.Count; i++)
            {
                ListViewItem listViewItem = Runtime.listView.Items[i];
                if (listViewItem == null) continue;
                var tag = listViewItem.Tag;

                if (tag == null) continue;
                var rowRes = listViewItem.Tag as Resource;
                if (rowRes.id == id) {
                    return listViewItem;
                }
            }
            return null;
        }
        private static ListViewItem findByRes(Resource res)
        {
            // Returns the first row whose Tag equals res under ==, or null. refresh and the select
            // helpers accept null and do nothing.
            for (int i = 0; i < Runtime.listView.Items.Count; i++)
            {
                ListViewItem listViewItem = Runtime.listView.Items[i];
                if (listViewItem == null) continue;
                var tag = listViewItem.Tag;

                if (tag == null) continue;
                var rowRes = listViewItem.Tag as Resource;
                if (rowRes == res)
                {
                    return listViewItem;
                }
            }
            return null;
        }
        public static void initListViewColumns()
        {
            var field = Config.ShowFields.Split(',');
            int width = 80;
            // Every field, including the first, becomes a column 80 pixels wide. Calling this
            // again appends a second set of columns.
            foreach (var col in field)
            {
                Runtime.listView.Columns.Add(col, width);
            }
        }
        public static void refresh(ListViewItem lvi)
        {
            updateListViewItem(lvi);
        }
        /// <summary>
        /// Looks the row up from the resource, then updates it in place; an unknown resource
        /// changes nothing.
        /// </summary>
        public static void refresh(Resource res)
        {
            ListViewItem lvi = findByRes(res);
            updateListViewItem(lvi);
        }

        public static void add(Resource res)
        {
            addListViewItem(res);
        }
        public static void remove(Resource res)
        {
            ListViewItem lvi = findByRes(res);
            removeListViewItem(lvi);
        }
        public static void clean()
        {
            Runtime.listView.Items.Clear();
        }
        public static void msg(string text)
        {
            Runtime.lbMsg.Text = text;
        }

        public static void count()
        {
            // Counts every row in the list, including rows without a Resource tag.
            Runtime.tsslCountTotal.Text = $"总数量={Runtime.listView.Items.Count}";
        }

        public static List<Resource> getAllResources()
        {
            List<Resource> list = new List<Resource>();

            // Returns a new list in row order, leaving out rows whose Tag is null or not a
            // Resource.
            foreach (ListViewItem listViewItem in Runtime.listView.Items)
            {
                var tag = listViewItem.Tag;

                if (tag == null) continue;

                var res = tag as Resource;
                if (res != null)
                {
                    list.Add(res);
                }
            }

            return list;
        }

        /// <summary>
        /// 返回界面上选中的记录
        /// </summary>
        /// <returns></returns>
        public static List<Resource> getSelectedResource()
        {
            List<Resource> list = new List<Resource>();
            // Follows SelectedItems order and skips rows with a null Tag.
            foreach (ListViewItem listViewItem in Runtime.listView.SelectedItems)
            {
                var tag = listViewItem.Tag;

                if (tag == null) continue;

                var res = tag as Resource;
                list.Add(res);
            }

            return list;
        }

        public static void resetLocalPath()
        {
            // Only OK changes and stores the path; cancelling keeps the previous
            // Runtime.localPath.
            if (Runtime.fbdLocalPath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Runtime.localPath = Runtime.fbdLocalPath.SelectedPath;
                PresetService.writeLocalPath();
            }
        }

        public static void setItemUnSelect(Resource res)
        {
            // Nothing happens when the resource has no row.
            var lvi = FormService.findByRes(res);
            if (lvi != null)
            {
                lvi.Selected = false;
            }
        }

        public static void setItemSelect(Resource res)
        {
            var lvi = FormService.findByRes(res);
            if (lvi != null)
            {
                lvi.Selected = true;
            }
        }

        public static void cleanSelected()
        {
            // Deselects every row, whether or not it has a Resource tag.
            foreach (ListViewItem listViewItem in Runtime.listView.Items)
            {
                listViewItem.Selected = false;
            }
        }
    }
}
