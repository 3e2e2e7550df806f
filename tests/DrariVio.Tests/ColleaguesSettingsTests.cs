using System;
using DrariVio.Tests.Support;
using Xunit;
using static DrariVio.Tests.Support.Phone;

namespace DrariVio.Tests
{
    /// <summary>
    /// Colleagues, discovery, sharing, settings and schedule, reached from Home by the app's own
    /// tabs, against the server's seed (doctor 陈明 in 心内科; colleagues 刘洋 and 赵静 there, 吴磊
    /// and 郑洁 in 儿科 with numbers that cannot be dialled; agendas on both sides of today).
    /// </summary>
    public class ColleaguesSettingsTests
    {
        const string ToDepartments = SignIn + "click tabContact\nclick TextView03\n";

        [Fact]
        public void DepartmentDoctorsAreSearchedByNameOrMobileAndOpenTheProfile()
        {
            using var phone = new Phone();
            var o = phone.Run(ToDepartments + "item listview 2\ntype etSearch 赵\ntype etSearch 13800000002\ntype etSearch 王\n" +
                "type etSearch\nitem list 1\nclick rlMobile\n");
            var list = Step(o, "item listview 2");
            Assert.Contains("== DoctorsActivity ==", list);
            Assert.Contains("TextView #tvTitle text=\"心内科\"", list);
            Assert.Contains("ListView #list rows=2", list);
            Assert.Contains("ListView #list rows=1", Step(o, "type etSearch 赵"));
            Assert.Contains("TextView #tvName text=\"赵静\"", Step(o, "type etSearch 赵"));
            Assert.Contains("TextView #tvName text=\"刘洋\"", Step(o, "type etSearch 13800000002"));
            Assert.DoesNotContain("赵静", Step(o, "type etSearch 13800000002"));
            Assert.Contains("TextView #tvTips text=\"没有医生！\"", Step(o, "type etSearch 王"));
            var profile = Step(o, "item list 1");
            Assert.Contains("== DoctorDetailsActivity ==", profile);
            Assert.Contains("TextView #tvName text=\"赵静\"", profile);
            Assert.Contains("TextView #tvMobile text=\"13800000003\"", profile);
            Assert.Contains("TextView #tvPosition text=\"副主任医师\"", profile);
            Assert.Contains("TextView #tvDepartment text=\"心内科\"", profile);
            Assert.Contains("[intent] android.intent.action.DIAL data=tel:13800000003", Step(o, "click rlMobile"));
        }

        [Fact]
        public void ProfileRefusesToDialAnEmptyOrMalformedNumberAndOpensTheColleaguesSiteWithoutSettings()
        {
            using var phone = new Phone();
            var o = phone.Run(ToDepartments + "item listview 0\nitem list 0\nclick rlMobile\nclick llBook\nback\nback\nitem list 1\nclick rlMobile\n");
            Assert.Contains("TextView #tvMobile text=\"010-88881234\"", Step(o, "item list 0"));
            var malformed = Step(o, "click rlMobile");
            Assert.Contains("[toast] 手机号格式不正确，拨打失败！", malformed);
            Assert.DoesNotContain("DIAL", malformed);
            var site = Step(o, "click llBook");
            Assert.Contains("WebView #webView url=\"http://microsite.example/doctor/1005?from=app\"", site);
            Assert.DoesNotContain("#btSetting", site);
            Assert.DoesNotContain("_password", site);
            var empty = From(o, "item list 1");
            Assert.Contains("TextView #tvDepartment text=\"无\"", empty);
            Assert.Contains("[toast] 手机号为空，拨打失败！", empty);
            Assert.DoesNotContain("DIAL", empty);
        }

        [Fact]
        public void OwnMicroSiteShowsSettingsOnItsStartPageAndShares()
        {
            using var phone = new Phone();
            var o = phone.Run(SignIn + "click tabSettings\nclick rlMicro_Site\nclick btSetting\nclick btShare\nclick ivCopyLink\n" +
                "click btShare\nclick ivOpenBrowser\n");
            var site = Step(o, "click rlMicro_Site");
            Assert.Contains("WebView #webView url=\"http://microsite.example/doctor/1001?from=app\"", site);
            Assert.Contains("ImageButton #btSetting", site);
            Assert.Contains("[analytics] event EnterMicroSite", site);
            Assert.Contains("_username='13800000001';_password='123456'", site);
            Assert.Contains("[script] system_set()", Step(o, "click btSetting"));
            Assert.Contains("LinearLayout #parentLayout", Step(o, "click btShare"));
            var copy = Step(o, "click ivCopyLink");
            Assert.Contains("[toast] 链接复制成功！", copy);
            Assert.DoesNotContain("#parentLayout", copy);
            Assert.Contains("[intent] android.intent.action.VIEW data=http://microsite.example/doctor/1001?from=app", Step(o, "click ivOpenBrowser"));
        }

        [Fact]
        public void DiscoveryTabsSwapTheTrendPageNewsAndCourses()
        {
            using var phone = new Phone();
            var o = phone.Run(SignIn + "click tabDiscovery\nclick trendFilterBtn\nclick discoveryNewsTab\nclick discoveryTrendTab\n");
            var trend = Step(o, "click tabDiscovery");
            Assert.Contains("WebView #webView url=\"https://microsite.doctorpages.example/doctor/1001/show?from=app\"", trend);
            Assert.Contains("ImageView #trendFilterBtn", trend);
            Assert.Contains("[script] filter_set()", Step(o, "click trendFilterBtn"));
            var news = Step(o, "click discoveryNewsTab");
            Assert.Contains("FrameLayout #discoveryFragmentContainer", news);
            Assert.DoesNotContain("WebView", news);
            Assert.DoesNotContain("#list", news);
            Assert.Contains("#trendFilterBtn", Step(o, "click discoveryTrendTab"));
        }

        [Fact]
        public void OpenCoursesListTheSyncedVideosAndOpenOneUnderItsShortenedTitle()
        {
            using var phone = new Phone();
            var o = phone.Run(SignIn + "click tabDiscovery\nclick discoveryOpenCourseTab\nwait 1500\nitem list 0\nback\nitem list 1\n");
            var list = Step(o, "wait 1500");
            // 心内科's two, not 内分泌科's; newest first.
            Assert.Contains("ListView #list rows=2", list);
            InOrder(list, "冠心病患者的运动康复与日常管理", "高血压的家庭监测");
            Assert.Contains("TextView #tbxBrief text=\"赵静   心内科\"", list);
            var course = Step(o, "item list 0");
            Assert.Contains("== WebActivity ==", course);
            Assert.Contains("TextView #tvTitle text=\"冠心病患者的运动康复与...\"", course);
            Assert.Contains("WebView #mainWebView url=\"http://clinic.example/videos/2\"", course);
            // The picture a row names comes from the server.
            InOrder(Step(o, "back"), "冠心病患者的运动康复与日常管理", "ImageView #ivImage bitmap=48x32", "高血压的家庭监测");
            Assert.Contains("TextView #tvTitle text=\"高血压的家庭监测\"", Step(o, "item list 1"));
        }

        [Fact]
        public void ShareAppShowsThePosterAndItsSharePopup()
        {
            using var phone = new Phone();
            var o = phone.Run(SignIn + "click tabSettings\nclick rlShare_App\nclick ivFun\nclick ivTimeline\nclick ivFun\nclick ivQQ\nclick ivFun\nclick tvCancel\n");
            var page = Step(o, "click rlShare_App");
            Assert.Contains("TextView #title text=\"分享", page);
            Assert.Contains("WebView #wvContent url=\"http://app.example/doctor/poster.html\"", page);
            Assert.Contains("LinearLayout #layoutAll", Step(o, "click ivFun"));
            Assert.Contains("[toast] 链接复制成功！", Step(o, "click ivTimeline"));
            Assert.Contains("[intent] android.intent.action.VIEW data=http://app.example/doctor/poster.html", Step(o, "click ivQQ"));
            Assert.DoesNotContain("#layoutAll", Step(o, "click tvCancel"));
        }

        [Fact]
        public void SettingsShowTheCardVersionAndHotline_TheReminderSwitchIsKept_ANewerVersionIsMarkedAndOffered()
        {
            using var phone = new Phone();
            phone.Online("{\"VersionCode\":4000001}");
            var o = phone.Run(SignIn + "click tabSettings\nclick rlVersion\nclick rlCustomerCtrl\nclick togClock\nclick rlWechat\nback\nclick rlTags\nback\nclick rlRemind\n");
            var hub = Step(o, "click tabSettings");
            Assert.Contains("TextView #tvName text=\"陈明\"", hub);
            Assert.Contains("TextView #tvPosition text=\"职称：主任医师\"", hub);
            Assert.Contains("TextView #tvDep text=\"科室：心内科\"", hub);
            Assert.Contains("TextView #tvVersions text=\"版本 V4.0.1\"", hub);
            Assert.Contains("ToggleButton #togClock [checked]", hub);
            Assert.DoesNotContain("#tvNewMag", hub);
            Assert.Contains("[toast] 已经是最新版本！", Step(o, "click rlVersion"));
            Assert.Contains("[intent] android.intent.action.DIAL data=tel:4000000000", Step(o, "click rlCustomerCtrl"));
            Assert.Contains("ToggleButton #togClock [unchecked]", Step(o, "click togClock"));
            Assert.Contains("== WechatsActivity ==", Step(o, "click rlWechat"));
            Assert.Contains("== TagsActivity ==", Step(o, "click rlTags"));
            Assert.Contains("== ScheduleActivity ==", Step(o, "click rlRemind"));

            // The next start: the switch stays off, and a newer version is marked and offered by its row.
            phone.Online("{\"VersionCode\":4000002,\"MinUpdateVersionCode\":0}");
            var again = phone.Run("dialog 以后再说\nclick tabSettings\nclick rlVersion\n");
            Assert.Contains("ToggleButton #togClock [unchecked]", Step(again, "click tabSettings"));
            Assert.Contains("ToastTextView #tvNewMag text=\"NEW\"", Step(again, "click tabSettings"));
            var version = Step(again, "click rlVersion");
            Assert.Contains("[dialog] 发现新版本 (version code 4000002)", version);
            Assert.DoesNotContain("已经是最新版本", version);
        }

        [Fact]
        public void NewAvatarIsCroppedUploadedShownAndKeptAfterARestart()
        {
            using var phone = new Phone();
            var photo = phone.Jpeg("photo.jpg", 96, 96, 1);
            var o = phone.Run(SignIn + "click tabSettings\nclick ivAvatar\nclick rlPhoto\npick " + photo + "\npick " + photo + "\n");
            Assert.Contains("CircleImageView #ivAvatar src=@drawable/img_avatar_men", Step(o, "click tabSettings"));
            Assert.Contains("RelativeLayout #rlPhotoGraph", Step(o, "click ivAvatar"));
            Assert.Contains("[intent] android.intent.action.PICK", Step(o, "click rlPhoto"));
            var crop = From(o, "pick " + photo);
            Assert.Contains("[intent] com.android.camera.action.CROP", crop);
            Assert.Contains("aspectX=1 aspectY=1 outputX=480 outputY=480", crop);
            Assert.Contains("[analytics] event UpdateAvatar", crop);
            Assert.Contains("CircleImageView #ivAvatar bitmap=96x96", crop);
            Assert.DoesNotContain("头像更换失败", crop);

            var again = phone.Run("click tabSettings\nwait 1000\n");
            Assert.Contains("CircleImageView #ivAvatar bitmap=96x96", Step(again, "wait 1000"));
        }

        [Fact]
        public void AvatarUploadFailsOfflineWithItsToast()
        {
            using var phone = new Phone();
            var photo = phone.Jpeg("photo.jpg", 96, 96, 1);
            var o = phone.Run(SignIn + "click tabSettings\nclick ivAvatar\nclick rlPhoto\npick " + photo + "\noffline\npick " + photo + "\n");
            var failed = From(o, "offline");
            Assert.Contains("[toast] 头像更换失败，麻烦重试一下！", failed);
            Assert.Contains("CircleImageView #ivAvatar src=@drawable/img_avatar_men", failed);
            Assert.DoesNotContain("UpdateAvatar", failed);
        }

        [Fact]
        public void LogoutAsksFirstThenSignsOutForGood()
        {
            using var phone = new Phone();
            var o = phone.Run(SignIn + "click tabSettings\nclick btnLogout\ndialog 取消\nclick btnLogout\ndialog 确定\n");
            Assert.Contains("[dialog] 通知: 确定要退出吗", Step(o, "click btnLogout"));
            Assert.Contains("Button #btnLogout", Step(o, "dialog 取消"));
            var after = Step(o, "dialog 确定");
            Assert.Contains("== LoginActivity ==", after);
            Assert.Contains("EditText #Password hint=\"密码\"", after);

            var next = phone.Run("screen\n");
            Assert.Contains("== LoginActivity ==", Step(next, "screen"));
            Assert.DoesNotContain("HomeActivity ==", next);
        }

        [Fact]
        public void ScheduleLoopsBetweenComingAndPastAgendasAndSearchesThePast()
        {
            using var phone = new Phone();
            var o = phone.Run(SignIn + "click tabSettings\nclick rlRemind\nclick TextView02\ntype etSearch 心电\ntype etSearch 彩超\nitem viewpager 0\nitem viewpager 3\n");
            var today = DateTime.UtcNow.Date;
            var coming = Step(o, "click rlRemind");
            Assert.Contains("TextView #tvTitle text=\"我的日程\"", coming);
            Assert.Contains("[analytics] event ScheduleNow", coming);
            Assert.Contains("TextView #tvName text=\"" + today.AddDays(2).ToString("yyyy年MM月dd日") + "\"", coming);
            Assert.Matches("text=\"张伟\"\\s+TextView #tvTime text=\"预约时间：上午\"", coming);
            Assert.Matches("text=\"李娜\"\\s+TextView #tvTime text=\"预约时间：下午\"", coming);
            Assert.DoesNotContain(today.AddDays(-3).ToString("yyyy年MM月dd日"), coming);
            var past = Step(o, "click TextView02");
            Assert.Contains("[analytics] event ScheduleHistory", past);
            InOrder(past, today.AddDays(-3).ToString("yyyy年MM月dd日"), today.AddDays(-6).ToString("yyyy年MM月dd日")); // latest first
            Assert.Contains("TextView #tvName text=\"王芳\"", past);
            var found = Step(o, "type etSearch 心电");
            Assert.Contains("ListView #lstview rows=2", found);
            Assert.Contains("TextView #tvName text=\"李娜\"", found);
            Assert.Contains("LinearLayout #emptyListView", Step(o, "type etSearch 彩超"));
            // Page 0 mirrors the past tab, page 3 the coming one: the pager jumps to the real tab.
            Assert.Contains("ViewPager #viewpager page=3/4", Step(o, "item viewpager 0"));
            Assert.Contains("ViewPager #viewpager page=2/4", Step(o, "item viewpager 3", 2));
        }
    }
}
