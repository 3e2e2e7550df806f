/*
 * Presents the chat messages of one Record as rows in an Android list, reading each row's data
 * straight from Record.Conversation. GetItemViewType sorts each message into one of six row kinds
 * by sender and content type, and GetView inflates the matching layout only when no recycled view
 * is supplied. Click handlers are attached once per inflated view, and each bind writes the row's
 * current position into view Tags, so a handler finds its message by position rather than by the
 * message it was first created for. Add appends a message and refreshes the list, and the retry
 * handler re-posts a failed message through RepositoryService.
 */
namespace DrariVio.Common
{
    using System;

    using Android.App;
    using Android.Content;
    using Android.Text;
    using Android.Widget;

    using DrariVio.Activities;
    using DrariVio.Models;
    using DrariVio.Services;

    using Android.Views;

    /// <summary>
    /// Every read goes to Record.Conversation directly, so that list must not change without a call
    /// to NotifyDataSetChanged afterwards.
    /// </summary>
    public class ConversationAdapter : BaseAdapter<RecordChat>
    {
        /// <summary>
        /// Used to start activities and show toasts from the row click handlers.
        /// </summary>
        public Activity Activity { get; private set; }

        /// <summary>
        /// Supplies both the message list and the RoleId opened by a patient avatar tap.
        /// </summary>
        public Record Record { get; private set; }

        public override RecordChat this[int position]
        {
            get { return this.Record.Conversation[position]; }
        }

        public override int Count
        {
            get { return this.Record.Conversation.Count; }
        }

        /// <summary>
        /// Must cover the values 0 to 5 returned by GetItemViewType; raising that range without
        /// raising this count breaks view recycling.
        /// </summary>
        public override int ViewTypeCount
        {
            get { return 6; }
        }

        public ConversationAdapter(Activity activity, Record record)
        {
            this.Activity = activity;
            this.Record = record;
        }

        /// <summary>
        /// Builds or recycles the row view for one message, then binds it. Setup that must run only
        /// once per view, such as handler wiring, stays inside the null check; everything after it
        /// runs on every call, because a recycled view may still carry an earlier message's text,
        /// Tag or visibility.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var item = this[position];

            // A non-null convertView comes from the same view type, so it already has the right
            // layout and handlers.
            if (convertView == null)
            {
                switch (item.Type)
                {
                    case RecordChatType.Patient:
                        switch (item.ContentType)
                        {
                            case RecordChatContentType.App:
                                convertView = LayoutInflater.FromContext(Application.Context)
                                    .Inflate(Resource.Layout.conversation_patient_item, null);
                                break;

                            case RecordChatContentType.Text:
                                convertView = LayoutInflater.FromContext(Application.Context)
                                    .Inflate(Resource.Layout.conversation_patient_text_item, null);
                                break;

                            case RecordChatContentType.Image:
                                convertView = LayoutInflater.FromContext(Application.Context)
                                    .Inflate(Resource.Layout.conversation_patient_image_item, null);
                                break;
                        }

                        // The avatar tap opens the record's patient using Record.RoleId, not any
                        // value from the message, so every patient row opens the same details
                        // screen.
                        convertView.FindViewById<ImageView>(Resource.Id.PatientImageView)
                            .Click +=
                            (s, e) =>
                                {
                                    var intent =
                                        new Intent(this.Activity, typeof(PatientDetailsActivity));
                                    intent.PutExtra("PatientId", this.Record.RoleId);
                                    this.Activity.StartActivity(intent);
                                };

                        break;

                    case RecordChatType.Doctor:
                        switch (item.ContentType)
                        {
                            case RecordChatContentType.App:
                                convertView = LayoutInflater.FromContext(Application.Context)
                                    .Inflate(Resource.Layout.conversation_doctor_item, null);
                                break;

                            case RecordChatContentType.Text:
                                convertView = LayoutInflater.FromContext(Application.Context)
                                    .Inflate(Resource.Layout.conversation_doctor_text_item, null);
                                break;

                            case RecordChatContentType.Image:
                                convertView = LayoutInflater.FromContext(Application.Context)
                                    .Inflate(Resource.Layout.conversation_doctor_image_item, null);
                                break;
                        }

                        break;

                    // Assistant rows reuse the doctor layouts. This matches GetItemViewType, which
                    // gives them the same type numbers, so doctor and assistant views can be
                    // recycled into each other.
                    case RecordChatType.Assistant:
                        switch (item.ContentType)
                        {
                            case RecordChatContentType.App:
                                convertView = LayoutInflater.FromContext(Application.Context)
                                    .Inflate(Resource.Layout.conversation_doctor_item, null);
                                break;

                            case RecordChatContentType.Text:
                                convertView = LayoutInflater.FromContext(Application.Context)
                                    .Inflate(Resource.Layout.conversation_doctor_text_item, null);
                                break;

                            case RecordChatContentType.Image:
                                convertView = LayoutInflater.FromContext(Application.Context)
                                    .Inflate(Resource.Layout.conversation_doctor_image_item, null);
                                break;
                        }
                        break;
                }

                // Text and App rows share a text view, so both get the same copy-on-long-press
                // handler.
                switch (item.ContentType)
                {
                    case RecordChatContentType.Text:
                    case RecordChatContentType.App:
                        convertView.FindViewById<TextView>(Resource.Id.ContentTextView).LongClick +=
                            (s, e) =>
                                {
                                    // The sender's Tag holds the position written during the
                                    // latest bind, which keeps the copy correct after the view is
                                    // recycled for another row.
                                    var chat = this[(int)((TextView)s).Tag];
                                    var service =
                                        (Android.Text.ClipboardManager)
                                        Application.Context.GetSystemService(Context.ClipboardService);
                                    service.Text = chat.Content;
                                    Toast.MakeText(this.Activity, "文字复制成功！", ToastLength.Short).Show();
                                };
                        break;

                    case RecordChatContentType.Image:
                        convertView.FindViewById<FrameLayout>(Resource.Id.ImageContainer).Click +=
                            (s, e) =>
                                {
                                    var chat = this[(int)((FrameLayout)s).Tag];
                                    var intent = new Intent(this.Activity, typeof(ImageChatsActivity));
                                    intent.PutExtra("RecordChatId", chat.Id);
                                    this.Activity.StartActivity(intent);
                                };

                        break;
                }

                // Only layouts that contain a retry icon get the handler, so a null result here is
                // an expected case.
                var failedImageView = convertView.FindViewById<ImageView>(Resource.Id.FailedImageView);
                if (failedImageView != null)
                {
                    failedImageView.Click += (s, e) =>
                        {
                            // A null Tag means the row has no retry target. The Assistant branch
                            // below sets this, so a tap on such a row does nothing.
                            var tag = ((ImageView)s).Tag;
                            if (tag == null)
                            {
                                return;
                            }

                            // The message is reset to Unsent with a fresh Guid token before it is
                            // posted again. Because the token is then non-empty, the refresh shows
                            // the doctor row's progress bar again.
                            var chat = this[(int)tag];
                            chat.Status = RecordChatStatus.Unsent;
                            chat.Token = Guid.NewGuid().ToString();
                            RepositoryService.Post(chat);
                            this.NotifyDataSetChanged();
                        };
                }
            }

            // The date header is shown on the first row and wherever the calendar date changes
            // from the previous message. For example, messages at 23:50 and at 00:10 the next day
            // get a header on the second one, while two messages at 09:00 and 18:00 on the same
            // day do not.
            var time = convertView.FindViewById<LinearLayout>(Resource.Id.TimeLayout);
            var timeTextView = convertView.FindViewById<TextView>(Resource.Id.TimeTextView);
            if (position == 0)
            {
                time.Visibility = ViewStates.Visible;
                timeTextView.Text = Utility.ToTimeString(item.CreateTime);
            }
            else
            {
                // Assumes Conversation is in time order; the check only compares against the
                // directly preceding message.
                var prevItem = this[position - 1];

                var prev = prevItem.CreateTime;
                var next = item.CreateTime;

                // Only .Date is compared, so the time of day never triggers a header.
                if (prev.Date != next.Date)
                {
                    time.Visibility = ViewStates.Visible;
                    timeTextView.Text = Utility.ToTimeString(item.CreateTime);
                }
                else
                {
                    time.Visibility = ViewStates.Gone;
                }
            }

            // Storing the position as the Tag here, on every bind, is what the click handlers rely
            // on to find the current message.
            switch (item.ContentType)
            {
                case RecordChatContentType.App:
                case RecordChatContentType.Text:
                    convertView.FindViewById<TextView>(Resource.Id.ContentTextView)
                        .Tag = position;

                    convertView.FindViewById<TextView>(Resource.Id.ContentTextView)
                        .Text = item.Content;
                    break;

                case RecordChatContentType.Image:
                    convertView.FindViewById<FrameLayout>(Resource.Id.ImageContainer)
                        .Tag = position;

                    ImageHelper.SetImageSource(
                        convertView.FindViewById<ImageView>(Resource.Id.ContentImageView),
                        item.Content);
                    break;
            }

            // The progress bar is visible while the message has a Token, and the retry icon only
            // when the status is SendFailed. The retry icon also gets the current position as its
            // Tag for the retry handler.
            if (item.Type == RecordChatType.Doctor)
            {
                convertView.FindViewById<ProgressBar>(Resource.Id.ContentProgressBar).Visibility =
                    string.IsNullOrEmpty(item.Token) ? ViewStates.Gone : ViewStates.Visible;

                convertView.FindViewById<ImageView>(Resource.Id.FailedImageView)
                    .Visibility = (item.Status == RecordChatStatus.SendFailed)
                                      ? ViewStates.Visible
                                      : ViewStates.Gone;
                convertView.FindViewById<ImageView>(Resource.Id.FailedImageView)
                    .Tag = position;
            }

            // Assistant rows share views with doctor rows, so state a doctor bind may have left
            // behind is cleared here. This hides the progress bar and retry icon, and the null Tag
            // switches off retry for the row.
            if (item.Type == RecordChatType.Assistant)
            {
                convertView.FindViewById<ImageView>(Resource.Id.PatientImageView)
                    .SetBackgroundResource(Resource.Drawable.icon_user_s);

                convertView.FindViewById<ProgressBar>(Resource.Id.ContentProgressBar).Visibility =
                    ViewStates.Gone;
                convertView.FindViewById<ImageView>(Resource.Id.FailedImageView).Visibility =
                    ViewStates.Gone;
                convertView.FindViewById<ImageView>(Resource.Id.FailedImageView).Tag = null;
            }

            return convertView;
        }

        /// <summary>
        /// Maps sender and content type to one of six row kinds: Patient uses 0 to 2, and Doctor
        /// and Assistant both use 3 to 5, in the order App, Text, Image.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            var item = this[position];
            switch (item.Type)
            {
                case RecordChatType.Patient:
                    switch (item.ContentType)
                    {
                        case RecordChatContentType.App:
                            return 0;

                        case RecordChatContentType.Text:
                            return 1;

                        case RecordChatContentType.Image:
                            return 2;
                    }

                    break;

                case RecordChatType.Doctor:
                    switch (item.ContentType)
                    {
                        case RecordChatContentType.App:
                            return 3;

                        case RecordChatContentType.Text:
                            return 4;

                        case RecordChatContentType.Image:
                            return 5;
                    }

                    break;

                // Assistant returns the same numbers as Doctor because both inflate the same
                // doctor layouts in GetView.
                case RecordChatType.Assistant:
                    switch (item.ContentType)
                    {
                        case RecordChatContentType.App:
                            return 3;

                        case RecordChatContentType.Text:
                            return 4;

                        case RecordChatContentType.Image:
                            return 5;
                    }
                    break;
            }

            // Any sender or content type without a case, including new enum values, ends here
            // instead of producing an invalid row type.
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// The id is just the position, so it changes for a message whenever items are inserted
        /// before it.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Appends to the shared Conversation list and refreshes the list at once, so the adapter's
        /// Count and the list stay in step.
        /// </summary>
        public void Add(RecordChat chat)
        {
            this.Record.Conversation.Add(chat);
            this.NotifyDataSetChanged();
        }
    }
}
