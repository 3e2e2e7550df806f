/*
 * Shows the saved quick replies, lets the user pick one to return to the caller, and handles
 * adding, editing and deleting them. Adding and editing are passed to FastReplyAddActivity through
 * StartActivityForResult. OnActivityResult then writes the change to the database and copies it
 * into the adapter's in-memory Source, followed by Refresh, so the list updates without a reload.
 * Deleting happens straight from the long-press context menu, in the same two steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Views;
using DrariVio.Models;
using DrariVio.DataSources;
using DrariVio.Services;
using Android.Content.PM;
using DrariVio.Common;

namespace DrariVio.Activities
{
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FastReplysActivity : BaseListActivity
    {
        private InternalAdapter Adapter { get; set; }

        /// <summary>
        /// Request codes for StartActivityForResult; OnActivityResult uses them to tell an add
        /// result from an edit result.
        /// </summary>
        const int ADD_RC = 1;
        const int EDIT_RC = 2;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.FastReplysView);

            FindViewById<ImageView>(Resource.Id.header_iv_add).Click += ivAddReply_Click;

            ListAdapter = Adapter = new InternalAdapter
            {
                DataSource = new FastReplysDataSource()
            };

            // Long-pressing a row opens the menu built in OnCreateContextMenu.
            RegisterForContextMenu(ListView);
        }

        private void ivAddReply_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(FastReplyAddActivity));
            intent.PutExtra("Type", "Add");
            this.StartActivityForResult(intent, ADD_RC);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Cancelled results are ignored, for example when the editor is left with the back
            // key.
            if (resultCode == Result.Ok)
            {
                if (requestCode == ADD_RC)
                {
                    var fastReply = new FastReply()
                    {
                        Text = data.GetStringExtra("Text"),
                        CreateTime = DateTime.Now,
                        UpdateTime = DateTime.Now
                    };

                    using (var conn = DbService.GetConnection())
                        DbService.InsertFastReply(conn, fastReply);

                    // New replies go to the top of the list, and only after the database insert
                    // has run.
                    Adapter.DataSource.Source.Insert(0, fastReply);
                    Adapter.DataSource.Refresh();
                }
                else if (requestCode == EDIT_RC)
                {
                    // The edited reply is rebuilt from the returned extras rather than read again.
                    // Its creation time comes back unchanged, and its update time is the one the
                    // editor set.
                    var fastReply = new FastReply()
                    {
                        Id = data.GetIntExtra("Id", -1),
                        Text = data.GetStringExtra("Text"),
                        CreateTime = DateTime.Parse(data.GetStringExtra("CreateTime")),
                        UpdateTime = DateTime.Parse(data.GetStringExtra("UpdateTime")),
                    };

                    using (var conn = DbService.GetConnection())
                        DbService.ReplaceFastReply(conn, fastReply);

                    // The replacement goes into the position the old entry held, so the row order
                    // is kept. First throws if no loaded entry has this Id.
                    int index = Adapter.DataSource.Source.IndexOf(Adapter.DataSource.Source.First(f => f.Id == fastReply.Id));
                    Adapter.DataSource.Source.RemoveAt(index);
                    Adapter.DataSource.Source.Insert(index, fastReply);
                    Adapter.DataSource.Refresh();
                }
            }
        }

        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            if (id < 0) return;
            var item = Adapter[(int)id];
            if (item == null) return;

            // Picking a row closes this screen and returns the reply text to the caller under
            // "Text".
            var intent = new Intent();
            intent.PutExtra("Text", item.Text);
            SetResult(Result.Ok, intent);
            this.Finish();
        }

        #region
        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            menu.SetHeaderTitle("操作");
            // Item ids 1 and 2 are the values OnContextItemSelected switches on.
            menu.Add(0, 1, 0, "编辑");
            menu.Add(0, 2, 0, "删除");
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            // menuInfo.Id is the adapter id of the long-pressed row, looked up the same way as in
            // OnListItemClick.
            var menuInfo = (AdapterView.AdapterContextMenuInfo)item.MenuInfo;
            if (menuInfo.Id < 0) return base.OnContextItemSelected(item);
            var fastReply = Adapter[(int)menuInfo.Id];
            if (item == null) return base.OnContextItemSelected(item);
            switch (item.ItemId)
            {
                case 1://编辑
                    var addIntent = new Intent(this, typeof(FastReplyAddActivity));
                    addIntent.PutExtra("Type", "Edit");
                    addIntent.PutExtra("FastReplyId", fastReply.Id);
                    this.StartActivityForResult(addIntent, EDIT_RC);
                    break;
                case 2://删除
                    // The database row is deleted first, then the same object is removed from
                    // Source.
                    using (var conn = DbService.GetConnection())
                        DbService.DeleteFastReply(conn, fastReply.Id);

                    Adapter.DataSource.Source.Remove(fastReply);
                    Adapter.DataSource.Refresh();
                    break;
                default:
                    return base.OnContextItemSelected(item);
            }
            // Returning true marks the menu selection as handled.
            return true;
        }
        #endregion

        #region InternalAdapter
        /// <summary>
        /// 内部使用的适配器类
        /// </summary>
        private class InternalAdapter : BasicListAdapter<FastReply>
        {
            protected override int LayoutId { get { return Resource.Layout.Reply_List_Item; } }

            public override void SetView(int position, FastReply item, View view)
            {
                var text = view.FindViewById<TextView>(Resource.Id.txt_reply);
                text.Text = item.Text;
            }
        }
        #endregion
    }
}
