/*
 * Creates or edits the text of a quick reply and hands the result back to the activity that
 * started it, without writing to the database itself. The "Type" extra picks the mode. "Edit"
 * loads the stored reply by FastReplyId and fills the box with it, while "Add" starts empty. The
 * save button returns the fields through SetResult and then finishes.
 */
using System;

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
    [Activity(Label = "@string/ApplicationName", Theme = "@android:style/Theme.Light.NoTitleBar", ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public class FastReplyAddActivity : BaseActivity
    {
        private string type;
        private FastReply fastReply;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle); 
            SetContentView(Resource.Layout.FastReplyAdd);

            FindViewById<RelativeLayout>(Resource.Id.header_rl_back).Click += (param0, param1) => this.OnBackPressed();

            var editText = FindViewById<EditText>(Resource.Id.edt_reply_input);

            // Any other value, or no extra at all, leaves the default title, and the save button
            // then does nothing.
            type = Intent.GetStringExtra("Type");

            if (type == "Edit")//编辑
            {
                FindViewById<TextView>(Resource.Id.header_tv_title).Text = "编辑快捷回复";

                // The connection is opened only for this single read and is disposed right after
                // it.
                using (var conn = DbService.GetConnection()) 
                    fastReply = DbService.GetFastReply(conn, Intent.GetIntExtra("FastReplyId", -1));

                editText.Text = fastReply.Text;
                // Puts the cursor at the end of the prefilled text.
                editText.SetSelection(editText.Text.Length);
            }
            else if (type == "Add")
            {
                FindViewById<TextView>(Resource.Id.header_tv_title).Text = "添加快捷回复";
            }

            FindViewById<Button>(Resource.Id.btn_save).Click += (param0, param1) =>
            {
                if (type == "Add")
                {
                    var intent = new Intent();
                    intent.PutExtra("Text", editText.Text);
                    SetResult(Result.Ok, intent);
                    this.Finish();
                }
                else if (type == "Edit")
                {
                    var intent = new Intent();
                    intent.PutExtra("Id", fastReply.Id);
                    intent.PutExtra("Text", editText.Text);
                    // Both times travel as strings from DateTime.ToString(), and the receiver
                    // parses them back with DateTime.Parse. The edit keeps the original creation
                    // time and sets the update time to now.
                    intent.PutExtra("CreateTime", fastReply.CreateTime.ToString());
                    intent.PutExtra("UpdateTime", DateTime.Now.ToString());
                    SetResult(Result.Ok, intent);
                    this.Finish();
                }
            };
        }
    }
}
