/*
 * Lets the user manage tags shown in a list: the title bar's edit field and right button create a
 * tag, and each row has edit and delete icons. Each create, rename and delete goes through
 * RepositoryService, shows a blocking HUD while it runs and shows a toast on failure. The list
 * itself is reloaded only when the repository raises TagsChanged, which is subscribed in OnCreate
 * and removed in OnDestroy.
 */
using System;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidHUD;
using DrariVio.Common;
using DrariVio.DataSources;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.UserControl;


namespace DrariVio.Activities
{
    [Android.App.ActivityAttribute(Label = "@string/ApplicationName", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, Theme = "@android:style/Theme.Light.NoTitleBar")]
    public class TagsActivity : BaseListActivity
    {
        InternalAdapter Adapter { get; set; }

        protected override void OnCreate(Bundle bundle)
        {
            // The content view is set before base.OnCreate runs.
            SetContentView(Resource.Layout.tags);

            base.OnCreate(bundle);

            RepositoryService.TagsChanged += TagsChanged;

            ToolBar toolbar = FindViewById<ToolBar>(Resource.Id.titlebar);

            // Blank input only shows a toast. Otherwise the HUD covers the call and success clears
            // the field. Error code 3035 shows the fixed already-exists message, and any other
            // failure shows the response message.
            toolbar.RightButton.Click += async delegate
            {
                EditText edName = toolbar.CentreEditText;

                if (!string.IsNullOrEmpty(edName.Text))
                {
                    AndHUD.Shared.Show(this, "正在添加……", -1, MaskType.Black);

                    var rsp = await RepositoryService.CreateTagAsync(edName.Text);
                    if (rsp.Result)
                    {
                        edName.Text = null;
                    }
                    else
                    {
                        if (rsp.ErrorMessage.Code == 3035)
                        {
                            Toast.MakeText(this, "该分组已存在!", ToastLength.Short).Show();
                        }
                        else
                        {
                            Toast.MakeText(this, rsp.Message, ToastLength.Short).Show();
                        }
                    }

                    AndHUD.Shared.Dismiss(this);
                }
                else
                {
                    Toast.MakeText(this, "组名不能为空！", ToastLength.Long).Show();
                }
            };

            // The adapter's row handlers use Activity for prompts, toasts and the HUD.
            Adapter = new InternalAdapter();
            Adapter.Activity = this;
            Adapter.DataSource = new TagsDataSource()
            {
                OnBusy = delegate(bool isBusy)
                {
                    ShowProgressBar(this, isBusy);
                }
            };
            ListAdapter = Adapter;

        }


        protected override void OnDestroy()
        {
            base.OnDestroy();
            RepositoryService.TagsChanged -= TagsChanged;
        }

        /// <summary>
        /// Reloads the whole tag source whenever the repository signals a change.
        /// </summary>
        void TagsChanged(object sender, EventArgs e)
        {
            Adapter.DataSource.Reload();
        }


        private class InternalAdapter : BasicListAdapter<Tag>
        {
            public Android.App.Activity Activity { get; set; }

            protected override int LayoutId
            {
                get { return Resource.Layout.TagItemView; }
            }

            public override void SetView(int position, Tag item, View view)
            {
                view.FindViewById<TextView>(Resource.Id.tvName).Text = item.Text;

                ImageView ivEdit = view.FindViewById<ImageView>(Resource.Id.ivEdit);
                // Each icon's Tag stores the row position so the shared click handlers can find
                // the tag in DataSource.Data. Removing the handler before adding it stops a
                // recycled view from collecting duplicate subscriptions, which would send the
                // request more than once per click.
                ivEdit.Tag = position;
                ivEdit.Click -= ivEdit_Click;
                ivEdit.Click += ivEdit_Click;

                ImageView ivDel = view.FindViewById<ImageView>(Resource.Id.ivDel);
                ivDel.Tag = position;
                ivDel.Click -= ivDel_Click;
                ivDel.Click += ivDel_Click;
            }

            private async void ivEdit_Click(object sender, EventArgs e)
            {
                var item = DataSource.Data[(int)((ImageView)sender).Tag];

                // A null result does nothing and an empty string is rejected with a toast. Any
                // other text is sent as the new name, with the same 3035 handling as creation and
                // no message on success.
                string text = await Activity.ShowPromptAsync("修改组名", item.Text);
                if (text != null)
                {
                    if (text == string.Empty)
                    {
                        Toast.MakeText(Activity, "组名不能为空！", ToastLength.Long).Show();
                    }
                    else
                    {
                        AndHUD.Shared.Show(Activity, "正在更新……", -1, MaskType.Black);

                        var rsp = await RepositoryService.UpdateTagAsync(item.Id, text);
                        if (!rsp.Result)
                        {
                            if (rsp.ErrorMessage.Code == 3035)
                            {
                                Toast.MakeText(Activity, "该分组已存在!", ToastLength.Short).Show();
                            }
                            else
                            {
                                Toast.MakeText(Activity, rsp.Message, ToastLength.Short).Show();
                            }
                        }

                        AndHUD.Shared.Dismiss(Activity);
                    }
                }
            }

            private async void ivDel_Click(object sender, EventArgs e)
            {
                // The user must confirm first, and the tag is looked up from the icon's stored
                // position only after they agree. Any failure shows the response message.
                bool flag = await Activity.ShowConfirmAsync("确定删除吗？", "提示");

                if (flag)
                {
                    var item = DataSource.Data[(int)((ImageView)sender).Tag];

                    AndHUD.Shared.Show(Activity, "正在删除……", -1, MaskType.Black);

                    var rsp = await RepositoryService.DeleteTagAsync(item.Id);
                    if (!rsp.Result)
                        Toast.MakeText(Activity, rsp.Message, ToastLength.Long).Show();

                    AndHUD.Shared.Dismiss(Activity);
                }
            }

        }
    }
}
