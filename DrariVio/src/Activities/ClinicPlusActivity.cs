/*
 * Lets the user pick a day and a morning or afternoon slot and submit it through
 * RepositoryService.CreateAgendaAsync. OnCreate inflates 50 week pages, starting with the current
 * week, into viewlist. It fills each page's seven day cells with a day number and a formatted date
 * Tag, and wires clicks that move a badge highlight and rewrite the tvDay and tvWeekDay header.
 * The ViewPager shows those pages through the nested adapter, and OnPageSelected recolours cells
 * as pages change. tvFinish_Click reads the chosen date back by parsing the tvDay header text, so
 * that text is what connects the selection to the submission.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using Android.Graphics;

using DrariVio.Common;
using DrariVio.Models;
using DrariVio.Services;
using DrariVio.Services.Infrastructure;

using Java.Lang;

using AndroidHUD;

namespace DrariVio.Activities
{
    /// <summary>
    /// The activity listens for page changes itself, so OnPageSelected runs on swipes, and it also
    /// handles touches for the scroll view.
    /// </summary>
    [Activity(Label = "@string/ApplicationName", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize, Theme = "@android:style/Theme.Light.NoTitleBar")]
    public class ClinicPlusActivity : BaseActivity, ViewPager.IOnPageChangeListener, View.IOnTouchListener
    {
        /// <summary>
        /// Pager that shows one inflated week view per page.
        /// </summary>
        ViewPager viewpager;
        /// <summary>
        /// Holds the 50 week views built in OnCreate. Index i covers days i*7 to i*7+6 after
        /// firstDay, and the adapter reads this same list.
        /// </summary>
        List<View> viewlist;
        /// <summary>
        /// Sunday of the current week, keeping the current time of day because it is derived from
        /// DateTime.Now. Every cell's date is an offset from it.
        /// </summary>
        DateTime firstDay;
        /// <summary>
        /// Today's DayOfWeek as a number, with 0 for Sunday through 6 for Saturday. It picks
        /// today's cell on page 0 and how many earlier cells are disabled.
        /// </summary>
        int weeknow;
        /// <summary>
        /// Today's cell on the first page. The today button jumps back to this cell.
        /// </summary>
        TextView tvToday;
        /// <summary>
        /// The single cell that currently shows the badge. Each click handler removes the badge
        /// from this cell before badging the new one, so only one cell is highlighted at a time.
        /// </summary>
        TextView tvCurrentSelect;
        /// <summary>
        /// Builds the whole calendar at start-up. The order matters: weeknow and firstDay must be
        /// set before the cells are filled, and the adapter and the first OnPageSelected call need
        /// the finished viewlist.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ClinicPlus);

            this.FindViewById<TextView>(Resource.Id.btnBack).Click += delegate
            {
                OnBackPressed();
            };

            this.FindViewById<TextView>(Resource.Id.tvFinish).Click += new EventHandler(tvFinish_Click);

            var butMorning = this.FindViewById<Button>(Resource.Id.butMorning);
            var butAfternoon = this.FindViewById<Button>(Resource.Id.butAfternoon);
            // The two buttons are kept mutually exclusive through their Selected flags.
            // tvFinish_Click reads these flags to choose the time window, so the flags matter more
            // than the text colours.
            butMorning.Click += delegate
            {
                butMorning.SetTextColor(Color.White);
                butMorning.Selected = true;
                butAfternoon.SetTextColor(Color.Black);
                butAfternoon.Selected = false;
                // Sets the time-part label next to the date header to the chosen half of the day.
                this.FindViewById<TextView>(Resource.Id.tvTimePart).Text = "上午";
            };

            butAfternoon.Click += delegate
            {
                butAfternoon.SetTextColor(Color.White);
                butAfternoon.Selected = true;
                butMorning.SetTextColor(Color.Black);
                butMorning.Selected = false;
                this.FindViewById<TextView>(Resource.Id.tvTimePart).Text = "下午";
            };

            // The today button clears the current badge, returns to page 0, reapplies page 0's
            // colouring, badges tvToday again and resets the header to the current date.
            this.FindViewById<TextView>(Resource.Id.tvSelToday).Click += delegate
            {
                if (tvCurrentSelect != null)
                {
                    SetNotBadge(tvCurrentSelect);
                }
                viewpager.CurrentItem = 0;
                OnPageSelected(0);
                SetBadge(tvToday);
                tvCurrentSelect = tvToday;
                this.FindViewById<TextView>(Resource.Id.tvDay).Text = DateTime.Now.ToString("yyyy年MM月dd日");
                this.FindViewById<TextView>(Resource.Id.tvWeekDay).Text = Utility.ToWeekDayString1(DateTime.Now.DayOfWeek);

            };

            // The initial header shows today. tvFinish_Click parses this text, so every place that
            // writes tvDay uses the same date pattern.
            this.FindViewById<TextView>(Resource.Id.tvDay).Text = DateTime.Now.ToString("yyyy年MM月dd日");
            this.FindViewById<TextView>(Resource.Id.tvWeekDay).Text = Utility.ToWeekDayString1(DateTime.Now.DayOfWeek);

            viewpager = this.FindViewById<ViewPager>(Resource.Id.viewpager);

            // For example, a Wednesday gives 3.
            weeknow = Convert.ToInt32(DateTime.Now.DayOfWeek);
            // Counting back weeknow days lands on Sunday. On a Wednesday d is -3, so firstDay is
            // three days earlier, still in the same week.
            var d = (-1) * weeknow;
            firstDay = DateTime.Now.AddDays(d);

            viewlist = new List<View>();
            LayoutInflater inflater = LayoutInflater.From(this);
            // 50 pages of 7 days cover 350 consecutive days starting at firstDay.
            for (int i = 0; i < 50; i++)
            {
                // Inflated with no parent. The adapter attaches each view to the pager only when
                // its page is instantiated.
                var v = inflater.Inflate(Resource.Layout.ListWeekView, null);
                TextView tvSun = v.FindViewById<TextView>(Resource.Id.tvSun);
                TextView tvMon = v.FindViewById<TextView>(Resource.Id.tvMon);
                TextView tvTus = v.FindViewById<TextView>(Resource.Id.tvTus);
                TextView tvWed = v.FindViewById<TextView>(Resource.Id.tvWed);
                TextView tvThu = v.FindViewById<TextView>(Resource.Id.tvThu);
                TextView tvFri = v.FindViewById<TextView>(Resource.Id.tvFri);
                TextView tvSat = v.FindViewById<TextView>(Resource.Id.tvSat);

                // Cell k on page i shows firstDay plus i*7+k days. For example, the Monday cell on
                // page 2 is firstDay plus 15 days. The Text is only the day of the month.
                tvSun.Text = this.firstDay.AddDays(i * 7).Day.ToString();
                // The Tag stores the full formatted date. The click handler copies it to the
                // header and parses it for the weekday, so the Tag, not the Text, decides which
                // date gets submitted.
                tvSun.Tag = this.firstDay.AddDays(i * 7).ToString("yyyy年MM月dd日");
                // Each handler captures this iteration's own tvSun local, so it refers to its own
                // page's cell. The six handlers below follow the same steps with their own cells.
                tvSun.Click += delegate
                {
                    if (tvCurrentSelect != null)
                    {
                        SetNotBadge(tvCurrentSelect);
                    }
                    tvCurrentSelect = tvSun;
                    SetBadge(tvSun);
                    this.FindViewById<TextView>(Resource.Id.tvDay).Text = (string)tvSun.Tag;
                    this.FindViewById<TextView>(Resource.Id.tvWeekDay).Text = Utility.ToWeekDayString1(DateTime.Parse((string)tvSun.Tag).DayOfWeek);
                };

                tvMon.Text = this.firstDay.AddDays(i * 7 + 1).Day.ToString();
                tvMon.Tag = this.firstDay.AddDays(i * 7 + 1).ToString("yyyy年MM月dd日");
                tvMon.Click += delegate
                {
                    if (tvCurrentSelect != null)
                    {
                        SetNotBadge(tvCurrentSelect);
                    }
                    tvCurrentSelect = tvMon;
                    SetBadge(tvMon);
                    this.FindViewById<TextView>(Resource.Id.tvDay).Text = (string)tvMon.Tag;
                    this.FindViewById<TextView>(Resource.Id.tvWeekDay).Text = Utility.ToWeekDayString1(DateTime.Parse((string)tvMon.Tag).DayOfWeek);
                };

                tvTus.Text = this.firstDay.AddDays(i * 7 + 2).Day.ToString();
                tvTus.Tag = this.firstDay.AddDays(i * 7 + 2).ToString("yyyy年MM月dd日");
                tvTus.Click += delegate
                {
                    if (tvCurrentSelect != null)
                    {
                        SetNotBadge(tvCurrentSelect);
                    }
                    tvCurrentSelect = tvTus;
                    SetBadge(tvTus);
                    this.FindViewById<TextView>(Resource.Id.tvDay).Text = (string)tvTus.Tag;
                    this.FindViewById<TextView>(Resource.Id.tvWeekDay).Text = Utility.ToWeekDayString1(DateTime.Parse((string)tvTus.Tag).DayOfWeek);
                };

                tvWed.Text = this.firstDay.AddDays(i * 7 + 3).Day.ToString();
                tvWed.Tag = this.firstDay.AddDays(i * 7 + 3).ToString("yyyy年MM月dd日");
                tvWed.Click += delegate
                {
                    if (tvCurrentSelect != null)
                    {
                        SetNotBadge(tvCurrentSelect);
                    }
                    tvCurrentSelect = tvWed;
                    SetBadge(tvWed);
                    this.FindViewById<TextView>(Resource.Id.tvDay).Text = (string)tvWed.Tag;
                    this.FindViewById<TextView>(Resource.Id.tvWeekDay).Text = Utility.ToWeekDayString1(DateTime.Parse((string)tvWed.Tag).DayOfWeek);
                };

                tvThu.Text = this.firstDay.AddDays(i * 7 + 4).Day.ToString();
                tvThu.Tag = this.firstDay.AddDays(i * 7 + 4).ToString("yyyy年MM月dd日");
                tvThu.Click += delegate
                {
                    if (tvCurrentSelect != null)
                    {
                        SetNotBadge(tvCurrentSelect);
                    }
                    tvCurrentSelect = tvThu;
                    SetBadge(tvThu);
                    this.FindViewById<TextView>(Resource.Id.tvDay).Text = (string)tvThu.Tag;
                    this.FindViewById<TextView>(Resource.Id.tvWeekDay).Text = Utility.ToWeekDayString1(DateTime.Parse((string)tvThu.Tag).DayOfWeek);
                };

                tvFri.Text = this.firstDay.AddDays(i * 7 + 5).Day.ToString();
                tvFri.Tag = this.firstDay.AddDays(i * 7 + 5).ToString("yyyy年MM月dd日");
                tvFri.Click += delegate
                {
                    if (tvCurrentSelect != null)
                    {
                        SetNotBadge(tvCurrentSelect);
                    }
                    tvCurrentSelect = tvFri;
                    SetBadge(tvFri);
                    this.FindViewById<TextView>(Resource.Id.tvDay).Text = (string)tvFri.Tag;
                    this.FindViewById<TextView>(Resource.Id.tvWeekDay).Text = Utility.ToWeekDayString1(DateTime.Parse((string)tvFri.Tag).DayOfWeek);
                };

                // Saturday is offset 6, the last cell of the page. The next page's Sunday
                // continues at offset 7.
                tvSat.Text = this.firstDay.AddDays(i * 7 + 6).Day.ToString();
                tvSat.Tag = this.firstDay.AddDays(i * 7 + 6).ToString("yyyy年MM月dd日");
                tvSat.Click += delegate
                {
                    if (tvCurrentSelect != null)
                    {
                        SetNotBadge(tvCurrentSelect);
                    }
                    tvCurrentSelect = tvSat;
                    SetBadge(tvSat);
                    this.FindViewById<TextView>(Resource.Id.tvDay).Text = (string)tvSat.Tag;
                    this.FindViewById<TextView>(Resource.Id.tvWeekDay).Text = Utility.ToWeekDayString1(DateTime.Parse((string)tvSat.Tag).DayOfWeek);
                };

                // Only on the first page: badge today's cell, record it as both today and the
                // current selection, and disable the earlier days of this week. For example, when
                // weeknow is 3, Sunday, Monday and Tuesday are disabled and Wednesday is badged.
                if (i == 0)
                {
                    switch (weeknow)
                    {
                        // Sunday is the first cell, so there is nothing earlier to disable.
                        case 0:
                            {
                                var now = v.FindViewById<TextView>(Resource.Id.tvSun);
                                SetBadge(now);
                                tvToday = now;
                                tvCurrentSelect = now;
                            }
                            break;
                        case 1:
                            {
                                var now = v.FindViewById<TextView>(Resource.Id.tvMon);
                                SetBadge(now);
                                tvToday = now;
                                tvCurrentSelect = now;
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvSun));
                            }
                            break;
                        case 2:
                            {
                                var now = v.FindViewById<TextView>(Resource.Id.tvTus);
                                SetBadge(now);
                                tvToday = now;
                                tvCurrentSelect = now;
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvSun));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvMon));
                            }
                            break;
                        case 3:
                            {
                                var now = v.FindViewById<TextView>(Resource.Id.tvWed);
                                SetBadge(now);
                                tvToday = now;
                                tvCurrentSelect = now;
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvSun));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvMon));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvTus));
                            }
                            break;
                        case 4:
                            {
                                var now = v.FindViewById<TextView>(Resource.Id.tvThu);
                                SetBadge(now);
                                tvToday = now;
                                tvCurrentSelect = now;
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvSun));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvMon));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvTus));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvWed));
                            }
                            break;
                        case 5:
                            {
                                var now = v.FindViewById<TextView>(Resource.Id.tvFri);
                                SetBadge(now);
                                tvToday = now;
                                tvCurrentSelect = now;
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvSun));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvMon));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvTus));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvWed));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvThu));
                            }
                            break;
                        case 6:
                            {
                                var now = v.FindViewById<TextView>(Resource.Id.tvSat);
                                SetBadge(now);
                                tvToday = now;
                                tvCurrentSelect = now;
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvSun));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvMon));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvTus));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvWed));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvThu));
                                SetDisabled(v.FindViewById<TextView>(Resource.Id.tvFri));
                            }
                            break;
                    }
                }

                viewlist.Add(v);
            }

            // The pager receives the same list instance that OnCreate filled, so the pages keep
            // the badges and disabled states set above.
            viewpager.Adapter = new mViewAdapter(viewlist, this.firstDay);
            viewpager.CurrentItem = 0;
            // Called directly because the page-change listener is only registered on the next
            // line, so page 0's colouring would otherwise not be applied at start.
            this.OnPageSelected(0);
            viewpager.SetOnPageChangeListener(this);

            var scrollView = this.FindViewById<ScrollView>(Resource.Id.scrollView);
            // Touches on the scroll view are routed through OnTouch below.
            scrollView.SetOnTouchListener(this);
        }

        /// <summary>
        /// Returns the activity's own touch handling result. Returning true would mark the event as
        /// consumed by this listener.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            return base.OnTouchEvent(e);
        }

        /// <summary>
        /// Builds a time window from the header date and the selected half of the day, rejects a
        /// start time in the past, then sends the request and reports the outcome.
        /// </summary>
        async void tvFinish_Click(object sender, EventArgs e)
        {
            // Parses the header text written by OnCreate, the today button or a cell click. Its
            // format has to stay something DateTime.Parse accepts.
            var SelectDate = DateTime.Parse(this.FindViewById<TextView>(Resource.Id.tvDay).Text);

            var starttime = DateTime.MinValue;
            var overtime = DateTime.MinValue;
            var butMorning = this.FindViewById<Button>(Resource.Id.butMorning);
            var butAfternoon = this.FindViewById<Button>(Resource.Id.butAfternoon);
            // Morning covers 08:00 to 12:00 and afternoon covers 12:00 to 18:00 on the chosen
            // date. If neither button is selected, the method stops with a prompt before any
            // request is made.
            if (butMorning.Selected)
            {
                starttime = SelectDate.Date.AddHours(8);
                overtime = SelectDate.Date.AddHours(12);
            }
            else if (butAfternoon.Selected)
            {
                starttime = SelectDate.Date.AddHours(12);
                overtime = SelectDate.Date.AddHours(18);
            }
            else
            {
                Toast.MakeText(this, "请选择该挂号的时间段（上午 或 下午）", ToastLength.Short).Show();
                return;
            }

            // Only the start time is compared. For example, choosing today's morning at 09:30 is
            // rejected because 08:00 has passed, but today's afternoon is still accepted until
            // 12:00.
            if (starttime < DateTime.Now)
            {
                Toast.MakeText(this, "不能选择已经过去的时间，请重新选择", ToastLength.Short).Show();
                return;
            }

            // An empty remark is sent as a fixed placeholder text in the call below, never as an
            // empty string.
            var Remark = this.FindViewById<EditText>(Resource.Id.etRemark).Text;


            // Both ids come from the launching intent. They default to -1 when absent and are
            // passed on unchanged.
            var recordId = Intent.GetIntExtra("RecordId", -1);
            var PatientId = Intent.GetIntExtra("PatientId", -1);

            // The blocking HUD stays up during the await and is dismissed after either outcome.
            AndHUD.Shared.Show(this, "正在加号……", -1, MaskType.Black);

            var result = await RepositoryService.CreateAgendaAsync(recordId, PatientId, starttime, overtime, string.IsNullOrEmpty(Remark) ? "无" : Remark);
            // On success the activity closes. On failure the service's message is shown for longer
            // and the user can change the choice and retry.
            if (result.Result)
            {
                Toast.MakeText(this, "加号成功了！", ToastLength.Short).Show();
                this.Finish();
            }
            else
            {
                Toast.MakeText(this, result.Message, ToastLength.Long).Show();
            }

            AndHUD.Shared.Dismiss(this);
        }

        /// <summary>
        /// Disabled cells stop receiving clicks, so past days cannot become the selection. They are
        /// also greyed out.
        /// </summary>
        private void SetDisabled(TextView tv)
        {
            tv.Enabled = false;

            tv.SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
        }

        /// <summary>
        /// Marks a cell as selected with a drawable background, a 4-pixel padding and white text.
        /// SetNotBadge reverses each of these.
        /// </summary>
        private void SetBadge(TextView tv)
        {
            tv.SetBackgroundResource(Resource.Drawable.picture_chouxiangqiu);
            
            tv.SetPadding(4, 4, 4, 4);

            tv.SetTextColor(Color.White);
            
        }

        /// <summary>
        /// Restores the plain look: a transparent background, no padding and the normal dark text
        /// colour.
        /// </summary>
        private void SetNotBadge(TextView tv)
        {
            tv.SetBackgroundColor(Color.Transparent);

            tv.SetPadding(0, 0, 0, 0);

            tv.SetTextColor(Android.Graphics.Color.ParseColor("#333333"));

        }

        /// <summary>
        /// Required by the page-change interface. Nothing is needed here.
        /// </summary>
        public void OnPageScrollStateChanged(int state)
        {
            
        }

        /// <summary>
        /// Also required by the interface and left empty.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            
        }

        /// <summary>
        /// On the first page the cells are looked up in that page's own view. Otherwise
        /// FindViewById searches the activity's view tree, so it finds the first matching cell
        /// among the pages that are attached right now, not necessarily the cell on the page at
        /// this position.
        /// </summary>
        public void OnPageSelected(int position)
        {
            // Reapplies the grey text to the days of the current week that are already past. Those
            // cells were disabled in OnCreate, so this only changes their colour, and the switch
            // follows the same weeknow mapping.
            if (position == 0)
            {
                var page = viewlist[0];
                switch (weeknow)
                {
                    case 0:
                        break;
                    case 1:
                        page.FindViewById<TextView>(Resource.Id.tvSun).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        break;
                    case 2:
                        page.FindViewById<TextView>(Resource.Id.tvSun).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvMon).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        break;
                    case 3:
                        page.FindViewById<TextView>(Resource.Id.tvSun).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvMon).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvTus).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        break;
                    case 4:
                        page.FindViewById<TextView>(Resource.Id.tvSun).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvMon).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvTus).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvWed).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        break;
                    case 5:
                        page.FindViewById<TextView>(Resource.Id.tvSun).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvMon).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvTus).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvWed).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvThu).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        break;
                    case 6:
                        page.FindViewById<TextView>(Resource.Id.tvSun).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvMon).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvTus).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvWed).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvThu).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        page.FindViewById<TextView>(Resource.Id.tvFri).SetTextColor(Android.Graphics.Color.ParseColor("#d4d4d4"));
                        break;
                }
            }
            else
            {
                // Sets all seven cell colours back to the normal dark text.
                FindViewById<TextView>(Resource.Id.tvSun).SetTextColor(Android.Graphics.Color.ParseColor("#333333"));
                FindViewById<TextView>(Resource.Id.tvMon).SetTextColor(Android.Graphics.Color.ParseColor("#333333"));
                FindViewById<TextView>(Resource.Id.tvTus).SetTextColor(Android.Graphics.Color.ParseColor("#333333"));
                FindViewById<TextView>(Resource.Id.tvWed).SetTextColor(Android.Graphics.Color.ParseColor("#333333"));
                FindViewById<TextView>(Resource.Id.tvThu).SetTextColor(Android.Graphics.Color.ParseColor("#333333"));
                FindViewById<TextView>(Resource.Id.tvFri).SetTextColor(Android.Graphics.Color.ParseColor("#333333"));
                FindViewById<TextView>(Resource.Id.tvSat).SetTextColor(Android.Graphics.Color.ParseColor("#333333"));
            }
        }

        /// <summary>
        /// Serves the pre-built week views. Each page's object is the view itself, which is why
        /// IsViewFromObject compares them by reference.
        /// </summary>
        private class mViewAdapter : PagerAdapter
        {
            private List<View> mlistView;
            public mViewAdapter(List<View> mlistviews, DateTime _firstDay)
            {
                mlistView = mlistviews;
            }

            public override int Count
            {
                get
                {
                    // A null list counts as zero pages.
                    if (mlistView != null)
                        return mlistView.Count;
                    return 0;
                }
            }

            public override bool IsViewFromObject(View view, Java.Lang.Object @object)
            {
                return view == @object;
            }

            /// <summary>
            /// Only detaches the view from the pager. It stays in mlistView, so scrolling back
            /// re-adds the same view with its badge and disabled state intact.
            /// </summary>
            public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
            {
                container.RemoveView(mlistView[position]);
            }

            public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
            {
                // Attaches the stored view for this position and returns it as the page's key
                // object.
                container.AddView(mlistView[position], 0);
                return mlistView[position];
            }
        }
    }
}
