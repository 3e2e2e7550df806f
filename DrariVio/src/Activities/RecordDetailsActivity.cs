/*
 * Shows one record's conversation as a chat list and lets the doctor send text and images into it.
 * Init loads the record from the local database using the intent's "RecordId", builds an
 * InternalAdapter over a RecordsDetailsDataSource, and calls StatusChanged to choose between the
 * editor panel and the rejoin button. Outgoing chats are added to the adapter first and then
 * handed to RepositoryService.Post. The service's ChatPost, ConversationChanged, RecordChanged and
 * NetworkConnectionChanged events write results back into the same Record and adapter lists;
 * OnCreate subscribes to them and OnDestroy removes them. Pull-to-refresh prepends older chats in
 * pages of 20, while the expand panel, picture popup and patient-info popup share the
 * ivExpand/tlExpand toggling that hideSoftInputAndExpand resets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using DrariVio.Common;
using DrariVio.DataSources;
using DrariVio.Models;
using DrariVio.Services;
using PullToRefresharp.Android.Views;
using DrariVio.UserControl;
using SQLite;
using Android.Provider;
using Android.Net;
using Android.Runtime;
using Java.IO;
using Uri = Android.Net.Uri;
using File = Java.IO.File;
using AndroidHUD;
using System.Threading.Tasks;
using Android.Text;

namespace DrariVio.Activities
{
    /// <summary>
    /// SingleTask means opening another record while this activity exists arrives through
    /// OnNewIntent, which re-runs Init. AdjustResize lets ResizeLayout report the keyboard
    /// shrinking the window.
    /// </summary>
    [Activity(Label = "@string/ApplicationName",
              Theme = "@android:style/Theme.Light.NoTitleBar",
              LaunchMode = Android.Content.PM.LaunchMode.SingleTask,
              WindowSoftInputMode = SoftInput.AdjustResize,
              ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class RecordDetailsActivity : BaseListActivity, View.IOnTouchListener
    {
        /// <summary>
        /// Replaced by Init and by ConversationChanged with null args, and changed in place by
        /// RecordChanged and ChatPost. Most handlers read it without a null check, so Init must
        /// have run before they fire.
        /// </summary>
        public Record Record { get; private set; }
        /// <summary>
        /// Same object as ListAdapter; DataSource.Data is the list the rows are drawn from, and
        /// DataSource.Source is kept alongside it by the event handlers.
        /// </summary>
        private InternalAdapter Adapter { get; set; }
        /// <summary>
        /// Used for both gallery pick and camera capture; OnActivityResult tells them apart by
        /// whether the result carries a data Uri.
        /// </summary>
        private const int PICTURE = 0;
        private const int FAST_REPLY_RC = 1;//快捷回复
        private const int PICTURE_CONFIRM = 2;//图片确认界面
        /// <summary>
        /// Kept current by ListView_Scroll; when true, newly added chats scroll the list to its
        /// end, otherwise the user's position is left alone.
        /// </summary>
        private bool isAtTheBottom = true;
        /// <summary>
        /// Set only while OnResume clears the editor's focus, so the FocusChange handler doesn't
        /// open the expand panel at that moment.
        /// </summary>
        private bool isResuming = false;

        /// <summary>
        /// Patient-info popup, created on first use and reused afterwards; its size is computed
        /// only once, at creation.
        /// </summary>
        private PopupWindow mpopupWindow;
        /// <summary>
        /// Picture-source popup, created on first use; each show swaps in a freshly inflated
        /// content view.
        /// </summary>
        private PopupWindow picturePopupWindow;
        /// <summary>
        /// Set only when the list view implements the pull-to-refresh interface; cleared in
        /// OnDestroy after unhooking.
        /// </summary>
        private IPullToRefresharpView ptr_view;
        /// <summary>
        /// Loaded once in OnCreate; supplies the avatar and name placed on every outgoing text and
        /// image chat.
        /// </summary>
        private Doctor meDoctor;
        protected override void OnCreate(Bundle bundle)
        {
            SetContentView(Resource.Layout.RecordDetailsLayout);

            base.OnCreate(bundle);

            // These four subscriptions are paired with the four removals in OnDestroy; adding a
            // handler here needs a matching removal there.
            RepositoryService.NetworkConnectionChanged += this.NetworkConnectionChanged;
            RepositoryService.ConversationChanged += this.ConversationChanged;
            RepositoryService.ChatPost += this.ChatPost;
            RepositoryService.RecordChanged += this.RecordChanged;

            var rlBack = FindViewById<RelativeLayout>(Resource.Id.rlBack);
            rlBack.Click += (s, e) => this.OnBackPressed();

            // Called directly so the connection panel and editor state are set before any event
            // arrives. Record is still null here, so StatusChanged takes its else branch and hides
            // both the editor and the rejoin button until Init runs.
            NetworkConnectionChanged(null, EventArgs.Empty);

            var sendButton = FindViewById<Button>(Resource.Id.send_button);
            var editorPanel = FindViewById<LinearLayout>(Resource.Id.editorPanel);
            var ivExpand = FindViewById<ImageView>(Resource.Id.ivExpand);
            var contentEditText = FindViewById<EditText>(Resource.Id.contentEditText);
            var tlExpand = FindViewById<LinearLayout>(Resource.Id.tlExpand);

            var rlresize = FindViewById<ResizeLayout>(Resource.Id.rlResize);
            var btnClinic = FindViewById<Button>(Resource.Id.btnClinic);

            // A smaller new height means the keyboard opened, for example h 900 against oldh 1600.
            // AlwaysScroll then keeps the latest messages visible above it.
            rlresize.ResizeChange += (s, e) =>
            {
                if (e.h < e.oldh)
                    ListView.TranscriptMode = TranscriptMode.AlwaysScroll;
            };

            // OnTouch hides the keyboard and collapses the expand panel on each touch-down in the
            // list.
            ListView.SetOnTouchListener(this);

            meDoctor = RepositoryService.GetDoctor();
            // Builds a text chat with a fresh int id and token, shows it at once, then posts it.
            // The posted copy returns through ChatPost and replaces this one by Id.
            sendButton.Click += delegate
            {
                string content = contentEditText.Text;
                // Round-tripping through UTF-8 turns any invalid UTF-16, such as a lone surrogate,
                // into the replacement character before the text is stored and posted.
                content = Encoding.UTF8.GetString(Encoding.UTF8.GetBytes(content));
                var chat = new RecordChat
                {
                    Id = Utility.GetIntGuid(),
                    RecordId = Record.Id,
                    Record = Record,
                    Type = RecordChatType.Doctor,
                    RoleId = Convert.ToInt32(RepositoryService.RoleId),
                    RoleAvatarUrl = meDoctor.Avatar,
                    PatientName = meDoctor.Name,
                    ContentType = RecordChatContentType.Text,
                    Content = content,
                    Token = Guid.NewGuid().ToString(),
                    CreateTime = DateTime.Now,
                };
                // Added before posting so the message appears immediately; Adapter.Add writes only
                // to DataSource.Data, not Source.
                Adapter.Add(chat);
                RepositoryService.Post(chat);
                if (isAtTheBottom)
                {
                    // Selecting position Count moves the list to its end, so the new message is
                    // shown only when the user was already at the bottom.
                    SetSelection(Adapter.DataSource.Data.Count);
                }
                //清空文字输入框
                contentEditText.Text = string.Empty;
            };
            ListView.Scroll += ListView_Scroll;

            ListView.ScrollStateChanged += (s, e) =>
            {
                // Both a fling and a finger scroll close the keyboard and the expand panel, so the
                // list gets the full height while reading.
                if (e.ScrollState == Android.Widget.ScrollState.Fling || e.ScrollState == Android.Widget.ScrollState.TouchScroll)
                {
                    this.hideSoftInputAndExpand();
                }
            };

            // Pull-to-refresh is wired only when the list view supports it; otherwise older pages
            // are never requested.
            if (ptr_view == null)
            {
                if (ListView is IPullToRefresharpView)
                {
                    ptr_view = (IPullToRefresharpView)ListView;
                    ptr_view.RefreshActivated += ptr_view_RefreshActivated;
                }
            }
            // Loads Record; every branch below reads Record.Scope, so this call must come before
            // them.
            this.Init(Intent);


            //专向档案
            if (Record.Scope == Scope.Patient)
            {
                // The patient-info button and the expand-panel actions exist only for
                // patient-scope records. Each action closes the panel and restores the ic_more
                // icon after launching.
                var ibtnPatientInfo = FindViewById<ImageButton>(Resource.Id.ibtnPatientInfo);
                ibtnPatientInfo.Click += ibtnPatientInfo_Click;
                var rlClinic = FindViewById<RelativeLayout>(Resource.Id.rlClinic);
                rlClinic.Click += (s, e) =>
                {
                    // ClinicPlusActivity, DepartmentsActivity and FreePhoneActivity each receive
                    // the record id and Record.RoleId, which is passed under the name "PatientId".
                    var intent = new Intent(this, typeof(ClinicPlusActivity));
                    intent.PutExtra("RecordId", Record.Id);
                    intent.PutExtra("PatientId", Record.RoleId);
                    StartActivity(intent);
                    tlExpand.Visibility = ViewStates.Gone;
                    ivExpand.SetImageResource(Resource.Drawable.ic_more);
                };
                var rlTongShi = FindViewById<RelativeLayout>(Resource.Id.rlTongShi);
                rlTongShi.Click += (s, e) =>
                {
                    var intent = new Intent(this, typeof(DepartmentsActivity));
                    intent.PutExtra("RecordId", Record.Id);
                    intent.PutExtra("PatientId", Record.RoleId);
                    StartActivity(intent);
                    tlExpand.Visibility = ViewStates.Gone;
                    ivExpand.SetImageResource(Resource.Drawable.ic_more);
                };
                var rlJieZhenDan = FindViewById<RelativeLayout>(Resource.Id.rlJieZhenDan);
                // Shows a blocking HUD (progress -1) until CirclesQuitAsync returns; on failure
                // the server's message is toasted. The HUD is dismissed and the panel closed in
                // both cases.
                rlJieZhenDan.Click += async (s, e) =>
                {
                    AndHUD.Shared.Show(this, "正在结束问诊……", -1, MaskType.Black);
                    var response = await RepositoryService.CirclesQuitAsync(Record);
                    if (!response.Result)
                    {
                        Toast.MakeText(this, response.Message, ToastLength.Short).Show();
                    }
                    AndHUD.Shared.Dismiss(this);
                    tlExpand.Visibility = ViewStates.Gone;
                    ivExpand.SetImageResource(Resource.Drawable.ic_more);
                };

                var rlTuiYao = FindViewById<RelativeLayout>(Resource.Id.rlTuiYao);
                rlTuiYao.Click += (s, e) =>
                {
                    // The chosen quick reply comes back through OnActivityResult as FAST_REPLY_RC
                    // and is sent like typed text.
                    Intent intent = new Intent(this, typeof(FastReplysActivity));
                    StartActivityForResult(intent, FAST_REPLY_RC);
                    tlExpand.Visibility = ViewStates.Gone;
                    ivExpand.SetImageResource(Resource.Drawable.ic_more);
                };
                var rlFreePhone = FindViewById<RelativeLayout>(Resource.Id.rlFreePhone);
                rlFreePhone.Click += (s, e) =>
                {
                    var intent = new Intent(this, typeof(FreePhoneActivity));
                    intent.PutExtra("RecordId", Record.Id);
                    intent.PutExtra("PatientId", Record.RoleId);
                    StartActivity(intent);
                    tlExpand.Visibility = ViewStates.Gone;
                    ivExpand.SetImageResource(Resource.Drawable.ic_more);
                };
                var rlPicture = FindViewById<RelativeLayout>(Resource.Id.rlPicture);
                rlPicture.Click += rlPicture_Click;

                //显示指导层
                if (Record != null)
                {
                    // The guide dialog is shown unless the record is Quit and the stored flag is
                    // false. A missing setting defaults to "true", so first-time users see it.
                    if (Record.StatusTemp != RecordStatusTemp.Quit)
                    {
                        var isShowGuideRecordDetails = Convert.ToBoolean(Utility.GetSetting("IsShowGuideRecordDetails") ?? "true");
                        if (isShowGuideRecordDetails)
                        {
                            var dialog = new Dialog(this, Resource.Style.ListenToSpeakDialog);
                            dialog.SetContentView(Resource.Layout.GuideRecordDetailsLayout);
                            // The guide's own expand button dismisses the dialog, clicks the real
                            // ivExpand to open the panel, and stores "false". Closing the dialog
                            // any other way doesn't store the flag, so the guide appears again
                            // next time.
                            dialog.FindViewById<ImageView>(Resource.Id.ivExpand).Click += (s, e) =>
                            {
                                dialog.Dismiss();
                                ivExpand.PerformClick();
                                Utility.SetSetting("IsShowGuideRecordDetails", "false");
                            };
                            dialog.Show();
                        }
                    }
                }
            }
            else
            {
                // Department and feedback conversations have no patient to show details for.
                FindViewById<ImageButton>(Resource.Id.ibtnPatientInfo).Visibility = ViewStates.Gone;
            }

            // btnClinic is visible only when the record is Quit (see StatusChanged). It sends a
            // rejoin message through the normal send path, and ChatPost then sets the status back
            // to Normal.
            btnClinic.Click += delegate
            {
                contentEditText.Text = string.Format("{0}医生重新加入会话。", RepositoryService.GetDoctor().Name);
                sendButton.PerformClick();
            };



            // Send and expand share a spot: empty text shows ivExpand, and any text shows the send
            // button instead.
            contentEditText.TextChanged += delegate
            {
                sendButton.Visibility = contentEditText.Text.Length == 0 ? ViewStates.Gone : ViewStates.Visible;
                ivExpand.Visibility = contentEditText.Text.Length == 0 ? ViewStates.Visible : ViewStates.Gone;
            };
            ivExpand.Click += (s, e) =>
            {
                // A quit conversation can't open the panel; the toast tells the doctor that
                // messaging the patient reopens it.
                if (Record.StatusTemp == RecordStatusTemp.Quit)
                {
                    Toast.MakeText(this, "该问诊已经结束，给患者发消息可以重新开启此问诊", ToastLength.Short).Show();
                    return;
                }
                // Opening: focus moves to the panel so the keyboard can be hidden. Patient scope
                // shows the action grid, while other scopes have only the picture action and open
                // its popup directly.
                if (tlExpand.Visibility == ViewStates.Gone)
                {
                    editorPanel.RequestFocus();
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    imm.HideSoftInputFromWindow(contentEditText.WindowToken, 0);
                    if (Record.Scope == Scope.Patient)
                    {
                        tlExpand.Visibility = ViewStates.Visible;
                        ivExpand.SetImageResource(Resource.Drawable.ic_more_hover);
                    }
                    else
                        this.rlPicture_Click(this.FindViewById<RelativeLayout>(Resource.Id.rlPicture), EventArgs.Empty);
                    ListView.TranscriptMode = TranscriptMode.AlwaysScroll;
                }
                else
                {
                    // Closing: focus goes back to the text box and the keyboard is forced open in
                    // place of the panel.
                    contentEditText.RequestFocus();
                    InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    imm.ShowSoftInput(contentEditText, ShowFlags.Forced);
                    tlExpand.Visibility = ViewStates.Gone;
                    ivExpand.SetImageResource(Resource.Drawable.ic_more);
                }
            };
            // Mirrors the ivExpand toggle: gaining focus closes the panel, and losing it opens the
            // panel (or the picture popup for non-patient scopes). It is skipped when the editor
            // is hidden or while OnResume clears focus.
            contentEditText.FocusChange += (sender, e) =>
            {
                if (editorPanel.Visibility == ViewStates.Gone || isResuming)
                    return;
                if (e.HasFocus)
                {
                    tlExpand.Visibility = ViewStates.Gone;
                    ivExpand.SetImageResource(Resource.Drawable.ic_more);
                }
                else
                {
                    if (Record.Scope == Scope.Patient)
                    {
                        tlExpand.Visibility = ViewStates.Visible;
                        ivExpand.SetImageResource(Resource.Drawable.ic_more_hover);
                    }
                    else
                        this.rlPicture_Click(this.FindViewById<RelativeLayout>(Resource.Id.rlPicture), EventArgs.Empty);
                    ListView.TranscriptMode = TranscriptMode.AlwaysScroll;
                }
            };
        }

        /// <summary>
        /// Inflates a new picture-source sheet each time and installs it in the single reused
        /// popup. Tapping the sheet background or Cancel dismisses it, and the camera and gallery
        /// rows also dismiss it after launching.
        /// </summary>
        private void rlPicture_Click(object sender, EventArgs e)
        {
            View v = View.Inflate(this, Resource.Layout.AddPictureLayout, null);

            RelativeLayout rlPhotoGraph = v.FindViewById<RelativeLayout>(Resource.Id.rlPhotoGraph);
            RelativeLayout rlPhoto = v.FindViewById<RelativeLayout>(Resource.Id.rlPhoto);
            RelativeLayout rlCancel = v.FindViewById<RelativeLayout>(Resource.Id.rlCancel);

            rlPhotoGraph.Click += rlPhotoGraph_Click;
            rlPhoto.Click += rlPhoto_Click;
            rlCancel.Click += (s, e2) =>
            {
                picturePopupWindow.Dismiss();
            };

            v.Click += (s, e2) =>
            {
                picturePopupWindow.Dismiss();
            };

            // The whole view fades in while the inner sheet slides up from the bottom.
            var animation = AnimationUtils.LoadAnimation(this, Resource.Animation.fade_in);
            v.StartAnimation(animation);

            LinearLayout layout = v.FindViewById<LinearLayout>(Resource.Id.ll);

            layout.StartAnimation(AnimationUtils.LoadAnimation(this, Resource.Animation.push_bottom_in));

            if (picturePopupWindow == null)
            {
                picturePopupWindow = new PopupWindow(this);
                picturePopupWindow.Width = ViewGroup.LayoutParams.MatchParent;
                picturePopupWindow.Height = ViewGroup.LayoutParams.MatchParent;

                // On Android, a non-null background together with Focusable and OutsideTouchable
                // lets outside touches and the back key dismiss the popup.
                picturePopupWindow.SetBackgroundDrawable(new Android.Graphics.Drawables.BitmapDrawable());

                picturePopupWindow.Focusable = true;

                picturePopupWindow.OutsideTouchable = true;

            }
            picturePopupWindow.ContentView = v;

            // The sender is the rlPicture layout, used only to find the window to attach to;
            // Bottom gravity with zero offsets pins the sheet to the bottom of the screen.
            picturePopupWindow.ShowAtLocation(sender as View, GravityFlags.Bottom, 0, 0);

            picturePopupWindow.Update();

            // The picture popup replaces the expand panel, so the panel is collapsed and its icon
            // reset.
            this.FindViewById<LinearLayout>(Resource.Id.tlExpand).Visibility = ViewStates.Gone;
            this.FindViewById<ImageView>(Resource.Id.ivExpand).SetImageResource(Resource.Drawable.ic_more);
        }

        /// <summary>
        /// 选择照片
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rlPhoto_Click(object sender, EventArgs e)
        {
            try
            {
                // The gallery returns the chosen image as data.Data, which OnActivityResult
                // forwards to the confirm screen.
                Intent i = new Intent(Intent.ActionPick, MediaStore.Images.Media.ExternalContentUri);
                this.StartActivityForResult(i, PICTURE);
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show(); ;
            }
            // Runs whether or not starting the picker threw, so the sheet never stays open.
            picturePopupWindow.Dismiss();
        }

        /// <summary>
        /// 照相
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rlPhotoGraph_Click(object sender, EventArgs e)
        {
            try
            {
                Intent i = new Intent(MediaStore.ActionImageCapture);
                // Deletes the previous capture file named by the "TempAvatar" setting (default
                // "tempAvatar.jpg"), then picks a new GUID file name. The name is saved because
                // OnActivityResult rebuilds the path from the setting when the camera returns no
                // data Uri.
                File file = new File(Utility.GetPath(Utility.GetSetting("TempAvatar") ?? "tempAvatar.jpg"));
                file.Delete();
                var tempAvatar = Guid.NewGuid().ToString() + ".jpg";
                Utility.SetSetting("TempAvatar", tempAvatar);
                var uri = Uri.FromFile(new File(Utility.GetPath(tempAvatar)));
                i.PutExtra(MediaStore.ExtraOutput, uri);
                this.StartActivityForResult(i, PICTURE);
            }
            catch (Exception ex)
            {
                Toast.MakeText(this, ex.Message, ToastLength.Short).Show(); ;
            }
            picturePopupWindow.Dismiss();
        }

        #region IOnTouchListener 成员

        /// <summary>
        /// Collapses keyboard and panel on touch-down, then returns the activity's own OnTouchEvent
        /// result as this listener's consumed flag.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
            {
                hideSoftInputAndExpand();
            }
            return base.OnTouchEvent(e);
        }

        #endregion

        /// <summary>
        /// 点击了患者详细信息按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ibtnPatientInfo_Click(object sender, EventArgs e)
        {
            // Three rows open patient screens for Record.RoleId: PatientExtensionActivity with
            // Type 0 from the base-info row and Type 2 from the body-condition row, and
            // PatientAttachmentsActivity for attachments.
            View v = View.Inflate(this.ApplicationContext, Resource.Layout.PatientInfoLayout, null);

            RelativeLayout rlBaseInfo = v.FindViewById<RelativeLayout>(Resource.Id.rlBaseInfo);
            RelativeLayout rlAttachment = v.FindViewById<RelativeLayout>(Resource.Id.rlAttachment);
            RelativeLayout rlBodyCondition = v.FindViewById<RelativeLayout>(Resource.Id.rlBodyCondition);

            rlBaseInfo.Click += (s, e2) =>
            {
                Intent intent = new Intent(this, typeof(PatientExtensionActivity));
                intent.PutExtra("PatientId", Record.RoleId);
                intent.PutExtra("Type", 0);
                this.StartActivity(intent);
                mpopupWindow.Dismiss();
            };
            rlAttachment.Click += (s, e2) =>
            {
                Intent intent = new Intent(this, typeof(PatientAttachmentsActivity));
                intent.PutExtra("PatientId", Record.RoleId);
                this.StartActivity(intent);
                mpopupWindow.Dismiss();
            };
            rlBodyCondition.Click += (s, e2) =>
            {
                Intent intent = new Intent(this, typeof(PatientExtensionActivity));
                intent.PutExtra("PatientId", Record.RoleId);
                intent.PutExtra("Type", 2);
                this.StartActivity(intent);
                mpopupWindow.Dismiss();
            };

            v.Click += (s, e2) =>
            {
                mpopupWindow.Dismiss();
            };

            // Sized once, on first creation: screen width by decor height minus status bar minus
            // the title bar rlbar. For example, 1920 − 75 − 150 = 1695 px fills the area under the
            // bar.
            if (mpopupWindow == null)
            {
                mpopupWindow = new PopupWindow(this);
                mpopupWindow.Width = Android.App.Application.Context.Resources.DisplayMetrics.WidthPixels;
                var rlbar = FindViewById<RelativeLayout>(Resource.Id.rlbar);

                int height1 = rlbar.Height;
                mpopupWindow.Height = (this.Window.DecorView.Height - Utility.GetStatusBarHeight(this.Window)) - height1;

                mpopupWindow.SetBackgroundDrawable(new Android.Graphics.Drawables.BitmapDrawable());

                mpopupWindow.Focusable = true;

                mpopupWindow.OutsideTouchable = true;
            }
            mpopupWindow.ContentView = v;

            mpopupWindow.ShowAtLocation(sender as View, GravityFlags.Bottom, 0, 0);

            mpopupWindow.Update();
        }

        /// <summary>
        /// Hides the keyboard only when some view has focus and a window token, then collapses the
        /// expand panel if it is open. List scrolls, list touches and OnResume all use it.
        /// </summary>
        void hideSoftInputAndExpand()
        {
            if (this.CurrentFocus != null && this.CurrentFocus.WindowToken != null)
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                imm.HideSoftInputFromWindow(this.CurrentFocus.WindowToken, HideSoftInputFlags.None);
            }

            LinearLayout tlExpand = this.FindViewById<LinearLayout>(Resource.Id.tlExpand);
            if (tlExpand.Visibility == ViewStates.Visible)
            {
                ImageView ivExpand = this.FindViewById<ImageView>(Resource.Id.ivExpand);
                tlExpand.Visibility = ViewStates.Gone;
                ivExpand.SetImageResource(Resource.Drawable.ic_more);
            }
        }

        /// <summary>
        /// At the bottom when the last visible row is the last item. For example, first 10 +
        /// visible 8 == total 18; an empty list (0 + 0 == 0) also counts as at the bottom.
        /// </summary>
        void ListView_Scroll(object sender, AbsListView.ScrollEventArgs e)
        {
            if (e.VisibleItemCount + e.FirstVisibleItem == e.TotalItemCount)
                this.isAtTheBottom = true;
            else
                this.isAtTheBottom = false;
        }

        /// <summary>
        /// With SingleTask, a second launch for another record lands here; Init rebuilds Record,
        /// the title and the adapter for the new intent.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            this.Init(intent);
        }

        private void Init(Intent intent)
        {
            // A missing "RecordId" extra yields -1, which is passed to GetRecord and to the
            // notification cancel as is.
            var recordId = intent.GetIntExtra("RecordId", -1);
            using (var conn = DbService.GetConnection())
            {
                Record = DbService.GetRecord(conn, recordId);
            }

            // Published so the repository side knows which record is open; OnBackPressed sets it
            // back to null.
            RepositoryService.CurrentRecordID = recordId;

            // Titles are set only for these three scopes; any other scope keeps the title already
            // shown.
            switch (Record.Scope)
            {
                case Scope.Patient:

                    FindViewById<TextView>(Resource.Id.tv_topic).Text = string.Format("与 {0} 的对话", Record.Topic);
                    break;
                case Scope.Department:
                    FindViewById<TextView>(Resource.Id.tv_topic).Text = string.Format("{0}", RepositoryService.GetDoctor().Department);
                    break;
                case Scope.Feedback:
                    FindViewById<TextView>(Resource.Id.tv_topic).Text = string.Format("与 {0} 的对话", "客服");
                    break;
            }
            //进入档案后取消通知栏上的通知
            NotificationManager notifyMgr = (NotificationManager)Application.Context.GetSystemService(Android.Content.Context.NotificationService);
            // Notifications are cancelled by the record id, so this clears the one posted under
            // this record's id.
            notifyMgr.Cancel(recordId);

            // A new adapter and data source are built on every Init, so the previous record's list
            // is dropped on OnNewIntent. OnBusy drives the base activity's progress bar while the
            // source loads.
            var adapter = new InternalAdapter(this, Record)
            {
                DataSource = new RecordsDetailsDataSource(Record)
                {
                    OnBusy = (isBusy) => ShowProgressBar(this, isBusy)
                }
            };

            ListAdapter = Adapter = adapter;
            StatusChanged();
            AnalyticsService.OnEvent("EnterCircleDetail");

        }

        /// <summary>
        /// The editor is visible only when online with a Normal or Clean record. Quit shows the
        /// rejoin button instead, and other statuses leave both views as they were. Offline or with
        /// no record, both are hidden.
        /// </summary>
        private void StatusChanged()
        {
            var editor = FindViewById<LinearLayout>(Resource.Id.editorPanel);
            var displayflag = FindViewById<Button>(Resource.Id.btnClinic);

            if (Record != null && RepositoryService.IsNetworkConnected)
            {
                if (Record.StatusTemp == RecordStatusTemp.Normal || Record.StatusTemp == RecordStatusTemp.Clean)
                {
                    editor.Visibility = ViewStates.Visible;
                    displayflag.Visibility = ViewStates.Gone;
                }
                else if (Record.StatusTemp == RecordStatusTemp.Quit)
                {
                    editor.Visibility = ViewStates.Gone;
                    displayflag.Visibility = ViewStates.Visible;
                }
            }
            else
            {
                editor.Visibility = ViewStates.Gone;
                displayflag.Visibility = ViewStates.Gone;
            }

        }

        #region 事件处理

        private void NetworkConnectionChanged(object sender, EventArgs e)
        {
            // The error banner tracks connectivity, and StatusChanged hides the editor while
            // offline.
            this.FindViewById<LinearLayout>(Resource.Id.connectionErrorPanel).Visibility = !RepositoryService.IsNetworkConnected ? ViewStates.Visible : ViewStates.Gone;
            this.StatusChanged();
        }
        /// <summary>
        /// Null args mean "reload everything": Record is re-read from the database and the data
        /// source reloads. Otherwise the args carry chats: non-new ones clear the cached
        /// conversation and force a reload, and new ones are appended in place.
        /// </summary>
        private void ConversationChanged(object sender, ConversationChangedEventArgs e)
        {
            if (e == null)
            {
                using (var conn = DbService.GetConnection())
                {
                    Record = DbService.GetRecord(conn, Record.Id);
                }
                this.StatusChanged();
                if (Adapter != null)
                {
                    ((RecordsDetailsDataSource)Adapter.DataSource).CurrentRecord = Record;
                    Adapter.DataSource.Reload();
                }
            }
            else
            {
                // Only the first chat's RecordId is compared, so a batch is taken or ignored as a
                // whole.
                if (e.RecordChats.Any() && e.RecordChats.First().RecordId == Record.Id)
                {
                    if (Adapter == null)
                        return;
                    if (e.IsNewRecordChat == false)
                    {
                        ((RecordsDetailsDataSource)Adapter.DataSource).CurrentRecord.Conversation = null;
                        Adapter.DataSource.Reload();
                    }
                    else
                    {
                        foreach (var item in e.RecordChats)
                        {
                            // Chats already in Data by Id are skipped, such as one this screen
                            // added when sending. New ones go into Record.Conversation, Source and
                            // Data together.
                            if (!Adapter.DataSource.Data.Any(s => s.Id == item.Id))
                            {
                                item.Record = Record;
                                if (Record.Conversation == null)
                                    this.Record.Conversation = new List<RecordChat>();
                                this.Record.Conversation.Add(item);
                                Adapter.DataSource.Source.Add(item);
                                Adapter.DataSource.Data.Add(item);
                            }
                        }
                        // Disabling transcript mode stops the list from jumping on the data
                        // change; it then scrolls to the end only if the user was already at the
                        // bottom.
                        ListView.TranscriptMode = TranscriptMode.Disabled;
                        ((InternalAdapter)ListAdapter).NotifyDataSetChanged();
                        if (isAtTheBottom)
                            this.SetSelection(Adapter.DataSource.Data.Count);
                    }
                }
            }
        }

        /// <summary>
        /// Swaps the local copy of a posted chat for the returned one, matched by Id. The returned
        /// one is appended at the end, so it moves to the bottom. SingleOrDefault throws if two
        /// rows share the Id and yields null if none does.
        /// </summary>
        private void ChatPost(object sender, ChatPostEventArgs e)
        {
            var exist = Adapter.DataSource.Data.SingleOrDefault(rc => rc.Id == e.Chat.Id);
            Adapter.DataSource.Source.Remove(exist);
            Adapter.DataSource.Data.Remove(exist);
            Adapter.DataSource.Source.Add(e.Chat);
            Adapter.DataSource.Data.Add(e.Chat);
            if (Record.Conversation == null)
                this.Record.Conversation = new List<RecordChat>();
            this.Record.Conversation.Add(e.Chat);
            ((InternalAdapter)ListAdapter).NotifyDataSetChanged();

            // Sending into a quit conversation reopens it: the status becomes Normal, is saved to
            // the database, and StatusChanged brings the editor back.
            if (Record.StatusTemp == RecordStatusTemp.Quit)
            {
                Record.StatusTemp = RecordStatusTemp.Normal;
                using (var conn = DbService.GetConnection())
                {
                    DbService.ReplaceRecord(conn, Record);
                }
                ((RecordsDetailsDataSource)Adapter.DataSource).CurrentRecord = Record;
                this.StatusChanged();
            }
        }

        /// <summary>
        /// isResuming is set around ClearFocus so the FocusChange handler ignores the focus loss;
        /// finally resets it even if clearing throws. The panel and keyboard are then collapsed.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            isResuming = true;
            try
            {
                this.FindViewById<EditText>(Resource.Id.contentEditText).ClearFocus();
            }
            finally
            {
                isResuming = false;
            }
            this.hideSoftInputAndExpand();
        }

        /// <summary>
        /// Loads the next older page. For example, with 45 chats loaded, page = 45/20 + 1 = 3. It
        /// is skipped when the record is marked as on its last page or fewer than 20 chats are
        /// loaded.
        /// </summary>
        private async void ptr_view_RefreshActivated(object sender, EventArgs args)
        {
            if (Record.IsChatsLastPage || (Adapter.DataSource.Data.Count < 20))
            {
                //没有更多会话了，不需要刷新
            }
            else
            {
                var currentCount = Adapter.DataSource.Data.Count;
                int page = Adapter.DataSource.Data.Count / 20 + 1;
                List<RecordChat> items = await RepositoryService.SyncRecordChatsAsync(this.Record.Id, 20, page);
                // A null or short page (not exactly 20 items) marks the record as fully loaded,
                // and that is saved so later refreshes skip the request.
                if (items == null || items.Count != 20)
                {
                    this.Record.IsChatsLastPage = true;
                    using (var conn = DbService.GetConnection())
                    {
                        DbService.ReplaceRecord(conn, this.Record);
                    }
                }
                if (items != null && items.Count != 0)
                {
                    if (items.Any())
                    {
                        foreach (var item in items)
                        {
                            if (!Adapter.DataSource.Data.Any(s => s.Id == item.Id))
                            {
                                item.Record = Record;
                                if (Record.Conversation == null)
                                    this.Record.Conversation = new List<RecordChat>();
                                this.Record.Conversation.Add(item);
                                // Each item is inserted at index 0, so the batch ends up in the
                                // list in reverse of the order returned; items whose Id is already
                                // present are skipped.
                                Adapter.DataSource.Source.Insert(0, item);
                                Adapter.DataSource.Data.Insert(0, item);
                            }
                        }
                        ListView.TranscriptMode = TranscriptMode.Disabled;
                        ((InternalAdapter)ListAdapter).NotifyDataSetChanged();
                        // Keeps the previously first chat in view. For example, with 40 chats
                        // before and 60 after, position 20 is the old first row.
                        this.SetSelection(Adapter.DataSource.Data.Count - currentCount);
                    }
                }
            }
            // Signalled on every path, including the skipped one, so the refresh indicator always
            // stops.
            if (this.ptr_view != null)
                this.ptr_view.OnRefreshCompleted();
        }

        /// <summary>
        /// Unhooks the refresh handler and the four repository events added in OnCreate.
        /// </summary>
        protected override void OnDestroy()
        {
            if (ptr_view != null)
            {
                ptr_view.RefreshActivated -= ptr_view_RefreshActivated;
                ptr_view = null;
            }
            base.OnDestroy();
            RepositoryService.NetworkConnectionChanged -= this.NetworkConnectionChanged;
            RepositoryService.ConversationChanged -= this.ConversationChanged;
            RepositoryService.ChatPost -= this.ChatPost;
            RepositoryService.RecordChanged -= this.RecordChanged;
        }

        /// <summary>
        /// Parse copies the new values into the existing Record object instead of replacing it, so
        /// chats whose Record points at it see the update. The data source is pointed at it again
        /// and the editor state refreshed.
        /// </summary>
        private void RecordChanged(object sender, RecordChangedEventArgs e)
        {
            if (Record.Id == e.Record.Id)
            {
                this.Record.Parse(e.Record);
                ((RecordsDetailsDataSource)Adapter.DataSource).CurrentRecord = Record;
                this.StatusChanged();
            }
        }
        #endregion

        /// <summary>
        /// Cancelled results are ignored. Quick replies go through the send button. A picked or
        /// captured image first goes to ImageConfirmActivity, and only the confirmed Uri becomes a
        /// chat.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data)
        {
            if (resultCode != Result.Ok)
                return;
            switch (requestCode)
            {
                case FAST_REPLY_RC:
                    var text = data.GetStringExtra("Text");
                    this.FindViewById<EditText>(Resource.Id.contentEditText).Text = text;
                    this.FindViewById<Button>(Resource.Id.send_button).PerformClick();
                    AnalyticsService.OnEvent("FastReply");
                    break;
                case PICTURE:
                    Uri uri = null;
                    // The gallery supplies data.Data. A camera capture written to ExtraOutput may
                    // return no data, so the path is rebuilt from the saved "TempAvatar" file
                    // name.
                    if (data != null && data.Data != null)
                    {
                        uri = data.Data;
                    }
                    else
                    {
                        uri = Uri.FromFile(new File(Utility.GetPath(Utility.GetSetting("TempAvatar"))));
                    }

                    Intent intent = new Intent(this, typeof(ImageConfirmActivity));
                    intent.PutExtra("Uri", uri.ToString());
                    StartActivityForResult(intent, PICTURE_CONFIRM);
                    break;
                case PICTURE_CONFIRM:
                    string url = data.GetStringExtra("Uri");

                    // Content starts as the local confirmed Uri, so the row can show the picture
                    // (GetView decodes it while the chat is Unsent or SendFailed) before the
                    // upload finishes.
                    var chat = new RecordChat
                    {
                        Id = Utility.GetIntGuid(),
                        RecordId = Record.Id,
                        Record = Record,
                        Type = RecordChatType.Doctor,
                        RoleId = Convert.ToInt32(RepositoryService.RoleId),
                        RoleAvatarUrl = meDoctor.Avatar,
                        PatientName = meDoctor.Name,
                        ContentType = RecordChatContentType.Image,
                        Content = url,
                        Token = Guid.NewGuid().ToString(),
                        CreateTime = DateTime.Now
                    };
                    Adapter.Add(chat);
                    // Decoding, compressing and uploading run off the UI thread. On any exception
                    // only a toast is shown, through RunOnUiThread, and the chat stays in the list
                    // without being posted.
                    Task.Run(async () =>
                    {
                        try
                        {
                            var bitmap = Android.Provider.MediaStore.Images.Media.GetBitmap(this.ContentResolver, Android.Net.Uri.Parse(data.GetStringExtra("Uri")));
                            // Math.Min leaves images narrower than
                            // CommonConfig.Compress_SendImage_W at their own width and caps wider
                            // ones at that limit.
                            Stream stream = bitmap.ToStream(width: Math.Min(bitmap.Width, CommonConfig.Compress_SendImage_W), height: 0);

                            //阿里云oss上传
                            string result = await RepositoryService.AliyunOSS_UploadImage(stream);
                            stream.Close();
                            // Content is replaced by the upload result before posting, so the
                            // posted chat carries that result instead of the local Uri.
                            chat.Content = result;
                            RepositoryService.Post(chat);
                        }
                        catch
                        {
                            this.RunOnUiThread(() =>
                            {
                                Toast.MakeText(this, "图片发送失败，麻烦重试一下！", ToastLength.Short).Show();
                            });
                        }
                    });
                    break;
            }
        }

        /// <summary>
        /// Clears the open-record marker. When launched with "BackHome" set, it starts HomeActivity
        /// before the default back handling finishes this screen.
        /// </summary>
        public override void OnBackPressed()
        {
            RepositoryService.CurrentRecordID = null;

            bool BackHome = this.Intent.GetBooleanExtra("BackHome", false);

            if (BackHome)
            {
                StartActivity(typeof(HomeActivity));
            }

            base.OnBackPressed();
        }

        /// <summary>
        /// Rows are split by whether the chat's RoleId matches the signed-in RoleId (own messages)
        /// or not, and by App, Text or Image content, giving six layouts. Click handlers are
        /// attached only when a view is first inflated; each finds its item through a Tag set to
        /// the position on every bind, so recycled views act on the current row.
        /// </summary>
        class InternalAdapter : BasicListAdapter<RecordChat>
        {
            public Activity Activity { get; private set; }

            public int RoleId { get; private set; }

            public Record Record { get; private set; }

            private string _iconUrl;

            public override RecordChat this[int position]
            {
                get { return DataSource.Data[position]; }
            }

            public override int ViewTypeCount
            {
                get
                {
                    // Must match the 0–5 range returned by GetItemViewType so the list only
                    // recycles views inflated from the same layout.
                    return 6;
                }
            }

            protected override int LayoutId
            {
                get
                {
                    // GetView below inflates and binds every row itself and reads neither LayoutId
                    // nor SetView.
                    return -1;
                }
            }
            public override void SetView(int position, RecordChat item, View view)
            {

            }
            public InternalAdapter(Activity activity, Record record)
            {
                this.Activity = activity;
                this.Record = record;
                // RoleId is the record's, not a chat author's; tapping a patient avatar opens
                // details for this record's patient.
                this.RoleId = record.RoleId;
                this._iconUrl = record.Icon;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var item = this[position];
                if (convertView == null)
                {
                    // Own messages use right-side layouts. Their retry icon resets the chat to
                    // Unsent with a new Token and posts it again.
                    if (item.RoleId == Convert.ToInt32(RepositoryService.RoleId))
                    {
                        switch (item.ContentType)
                        {
                            case RecordChatContentType.App:
                                convertView = LayoutInflater.FromContext(Android.App.Application.Context).Inflate(Resource.Layout.RecordDetailsRightApp, null);
                                break;
                            case RecordChatContentType.Text:
                                convertView = LayoutInflater.FromContext(Android.App.Application.Context).Inflate(Resource.Layout.RecordDetailsRightText, null);
                                break;
                            case RecordChatContentType.Image:
                                convertView = LayoutInflater.FromContext(Android.App.Application.Context).Inflate(Resource.Layout.RecordDetailsRightImage, null);
                                break;
                        }
                        var ivSending = convertView.FindViewById<ImageView>(Resource.Id.ivSending);
                        ivSending.Click += (s, e) =>
                            {
                                var itm = this[(int)((ImageView)s).Tag];
                                itm.Status = RecordChatStatus.Unsent;
                                itm.Token = Guid.NewGuid().ToString();
                                RepositoryService.Post(itm);
                                this.NotifyDataSetChanged();
                            };
                    }
                    else
                    {
                        switch (item.ContentType)
                        {
                            case RecordChatContentType.App:
                                convertView = LayoutInflater.FromContext(Android.App.Application.Context).Inflate(Resource.Layout.RecordDetailsLeftApp, null);
                                break;
                            case RecordChatContentType.Text:
                                convertView = LayoutInflater.FromContext(Android.App.Application.Context).Inflate(Resource.Layout.RecordDetailsLeftText, null);
                                break;
                            case RecordChatContentType.Image:
                                convertView = LayoutInflater.FromContext(Android.App.Application.Context).Inflate(Resource.Layout.RecordDetailsLeftImage, null);
                                break;
                        }
                        // Other people's avatars open patient details only when the tapped chat is
                        // a Patient chat.
                        var ivAvatar = convertView.FindViewById<ImageView>(Resource.Id.ivAvatar);
                        ivAvatar.Click += (s, e) =>
                        {
                            var itm = this[(int)((ImageView)s).Tag];
                            if (itm.Type == RecordChatType.Patient)
                            {
                                Intent intent = new Intent(this.Activity, typeof(PatientDetailsActivity));
                                intent.PutExtra("PatientId", this.RoleId);
                                this.Activity.StartActivity(intent);
                            }
                        };
                    }
                    switch (item.ContentType)
                    {
                        case RecordChatContentType.App:
                        case RecordChatContentType.Text:
                            var rlText = convertView.FindViewById<TextView>(Resource.Id.tvText);
                            // Tapping message text hides the keyboard; a long press copies that
                            // row's Content to the clipboard.
                            rlText.Click += (s, e) => ((InputMethodManager)Activity.GetSystemService(Context.InputMethodService)).HideSoftInputFromWindow(((View)s).WindowToken, HideSoftInputFlags.None);
                            var tvText = convertView.FindViewById<TextView>(Resource.Id.tvText);
                            tvText.LongClick += (s, e) =>
                                {
                                    var itrm = this[(int)((TextView)s).Tag];
                                    Android.Text.ClipboardManager cmb = (Android.Text.ClipboardManager)Application.Context.GetSystemService(Android.Content.Context.ClipboardService);
                                    cmb.Text = itrm.Content;
                                    Toast.MakeText(this.Activity, "文字复制成功！", ToastLength.Short).Show();
                                };
                            break;
                        case RecordChatContentType.Image:
                            var rlImage = convertView.FindViewById<FrameLayout>(Resource.Id.rlImage);
                            rlImage.Click += (s, e) =>
                            {
                                var itrm = this[(int)((FrameLayout)s).Tag];
                                // The signed-in user's own unsent or failed images still hold a
                                // local Uri, so they don't open the image viewer.
                                if (itrm.RoleId == Convert.ToInt32(RepositoryService.RoleId))
                                {
                                    if (itrm.Status == RecordChatStatus.Unsent || itrm.Status == RecordChatStatus.SendFailed)
                                        return;
                                }
                                Intent intent = new Intent(this.Activity, typeof(ImageChatsActivity));
                                intent.PutExtra("RecordChatId", itrm.Id);
                                this.Activity.StartActivity(intent);
                            };
                            break;
                    }
                }

                //设置头像
                if (item.RoleId == Convert.ToInt32(RepositoryService.RoleId))
                {
                    // The signed-in user's rows fall back to the doctor icon. The spinner shows
                    // while Unsent and the retry icon while SendFailed; the retry icon's Tag ties
                    // it to this row.
                    var ivAvatar = convertView.FindViewById<ImageView>(Resource.Id.ivAvatar);
                    if (String.IsNullOrEmpty(item.RoleAvatarUrl))
                        ivAvatar.SetImageResource(Resource.Drawable.default_icon_doctor);
                    else
                        ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, item.RoleAvatarUrl));
                    var pbSending = convertView.FindViewById<ProgressBar>(Resource.Id.pbSending);
                    pbSending.Visibility = (item.Status == RecordChatStatus.Unsent) ? ViewStates.Visible : ViewStates.Gone;
                    var ivSending = convertView.FindViewById<ImageView>(Resource.Id.ivSending);
                    ivSending.Visibility = (item.Status == RecordChatStatus.SendFailed) ? ViewStates.Visible : ViewStates.Gone;
                    ivSending.Tag = position;
                }
                else
                {
                    var ivAvatar = convertView.FindViewById<ImageView>(Resource.Id.ivAvatar);
                    if (String.IsNullOrEmpty(item.RoleAvatarUrl))
                    {
                        // Without an avatar URL, the default icon follows the chat type; other
                        // types leave whatever image the recycled view had.
                        switch (item.Type)
                        {
                            case RecordChatType.Patient:
                                ivAvatar.SetImageResource(Resource.Drawable.default_icon_patient);
                                break;
                            case RecordChatType.Doctor:
                                ivAvatar.SetImageResource(Resource.Drawable.default_icon_doctor);
                                break;
                            case RecordChatType.Assistant:
                                ivAvatar.SetImageResource(Resource.Drawable.default_icon_app);
                                break;
                        }
                    }
                    else
                        ivAvatar.Post(() => ImageHelper.SetImageSource(ivAvatar, item.RoleAvatarUrl));
                }

                //日期界面
                var rlDate = convertView.FindViewById<LinearLayout>(Resource.Id.rlDate);
                // A date header shows on the first row and on any row whose calendar day differs
                // from the row above. For example, 23:59 followed by 00:01 the next day shows a
                // header on the second row.
                var tvDate = convertView.FindViewById<TextView>(Resource.Id.tvDate);
                if (position == 0)
                {
                    rlDate.Visibility = ViewStates.Visible;
                    tvDate.Text = item.CreateTime.ToTimeString();
                }
                else
                {
                    var lastItem = this[position - 1];
                    if (lastItem.CreateTime.Date != item.CreateTime.Date)
                    {
                        rlDate.Visibility = ViewStates.Visible;
                        tvDate.Text = item.CreateTime.ToTimeString();
                    }
                    else
                    {
                        rlDate.Visibility = ViewStates.Gone;
                    }
                }

                switch (item.ContentType)
                {
                    case RecordChatContentType.App:
                    case RecordChatContentType.Text:
                        convertView.FindViewById<TextView>(Resource.Id.tvText).Tag = position;
                        convertView.FindViewById<TextView>(Resource.Id.tvText).Text = item.Content;
                        break;
                    case RecordChatContentType.Image:
                        convertView.FindViewById<FrameLayout>(Resource.Id.rlImage).Tag = position;
                        // The signed-in user's pending images are decoded from the local Uri and
                        // scaled to 120 dp width; the inner break skips the remote load. If
                        // decoding fails, it is only logged.
                        if (item.RoleId == Convert.ToInt32(RepositoryService.RoleId))
                        {
                            if (item.Status == RecordChatStatus.Unsent || item.Status == RecordChatStatus.SendFailed)
                            {
                                try
                                {
                                    var bitmap = Android.Provider.MediaStore.Images.Media.GetBitmap(this.Activity.ContentResolver, Android.Net.Uri.Parse(item.Content));
                                    convertView.FindViewById<ImageView>(Resource.Id.imageView).SetImageBitmap(ImageHelper.ZoomBitmap(bitmap, Utility.DpToPx(120), 0));
                                }
                                catch
                                {
                                    LogService.Write("RecordDetailsActivity", "ImageCatch");
                                }
                                break;
                            }
                        }
                        // Other images load from Content with an "@<pixels>w" suffix; for example,
                        // if DpToPx(120) returns 360, the source becomes Content + "@360w".
                        ImageHelper.SetImageSource(convertView.FindViewById<ImageView>(Resource.Id.imageView), item.Content + "@" + Utility.DpToPx(120) + "w");
                        break;
                }


                //头像的点击事件
                convertView.FindViewById<ImageView>(Resource.Id.ivAvatar).Tag = position;
                convertView.FindViewById<TextView>(Resource.Id.tvRealName).Text = item.PatientName;
                return convertView;
            }

            /// <summary>
            /// Own rows map to 0–2 and others to 3–5 in App, Text, Image order. A content type
            /// outside these three throws instead of choosing a layout.
            /// </summary>
            public override int GetItemViewType(int position)
            {
                var recordChatItem = this[position];
                if (recordChatItem.RoleId == Convert.ToInt32(RepositoryService.RoleId))
                {
                    switch (recordChatItem.ContentType)
                    {
                        case RecordChatContentType.App:
                            return 0;
                        case RecordChatContentType.Text:
                            return 1;
                        case RecordChatContentType.Image:
                            return 2;
                    }
                }
                else
                {
                    switch (recordChatItem.ContentType)
                    {
                        case RecordChatContentType.App:
                            return 3;
                        case RecordChatContentType.Text:
                            return 4;
                        case RecordChatContentType.Image:
                            return 5;
                    }
                }
                throw new ArgumentOutOfRangeException();
            }

            public override long GetItemId(int position)
            {
                // The id is the row position, not the chat's Id, so it changes when older chats
                // are prepended.
                return position;
            }

            /// <summary>
            /// Appends only to DataSource.Data; ChatPost later removes this entry and adds the
            /// posted chat to both Data and Source.
            /// </summary>
            public void Add(RecordChat chat)
            {
                this.DataSource.Data.Add(chat);
                this.NotifyDataSetChanged();
            }
        }
    }
}
