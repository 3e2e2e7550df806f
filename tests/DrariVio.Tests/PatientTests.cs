using DrariVio.Tests.Support;
using Xunit;
using static DrariVio.Tests.Support.Phone;

namespace DrariVio.Tests
{
    /// <summary>
    /// Patients, groups and the QR page, reached from Home's contacts tab, against the server's
    /// seed (doctor 陈明: patients 张伟 in 高血压 and 复诊 with a consultation, 王芳 in 高血压,
    /// 李娜 ungrouped; candidate 13900000011; 张伟's attachments: two in catalog 1, one in 2; two
    /// WeChat accounts).
    /// </summary>
    public class PatientTests
    {
        // Rows of the patients tab: 0 高血压, 1 张伟, 2 王芳, 3 未分类, 4 13900000011, 5 李娜.
        const string ToPatients = SignIn + "click tabContact\n";

        [Fact]
        public void PatientListIsGroupedSearchedAndCandidatesDeleted()
        {
            using var phone = new Phone();
            var o = phone.Run(ToPatients + "type etSearch 女\ntype etSearch 64\ntype etSearch 复诊\ntype etSearch 0011\n" +
                "type etSearch\nlongitem listview 4\ndialog 删除\nitem listview 1\nback\nitem listview 4\n");
            // Sections by first group, names sorted within, the ungrouped last.
            InOrder(Step(o, "click tabContact"), "text=\"高血压\"", "text=\"张伟\"", "text=\"王芳\"", "text=\"未分类\"", "text=\"13900000011\"", "text=\"李娜\"");
            var female = Step(o, "type etSearch 女");
            Assert.Contains("ListView #listview rows=4", female);
            Assert.DoesNotContain("张伟", female);
            Assert.Contains("text=\"张伟\"", Step(o, "type etSearch 64"));
            Assert.Contains("ListView #listview rows=2", Step(o, "type etSearch 64"));
            // 张伟 is in 复诊 too, but sits under his first group.
            InOrder(Step(o, "type etSearch 复诊"), "rows=2", "text=\"高血压\"", "text=\"张伟\"");
            InOrder(Step(o, "type etSearch 0011"), "rows=2", "text=\"未分类\"", "text=\"13900000011\"");
            Assert.Contains("[menu] 操作 | 删除", Step(o, "longitem listview 4"));
            var deleted = Step(o, "dialog 删除");
            Assert.Contains("ListView #listview rows=5", deleted);
            Assert.DoesNotContain("13900000011", deleted);
            Assert.Contains("== PatientDetailsActivity ==", Step(o, "item listview 1"));
            Assert.Contains("text=\"李娜\"", Step(o, "item listview 4"));
            Assert.Contains("ToastTextView #TvGender text=\"女\"", Step(o, "item listview 4"));
        }

        [Fact]
        public void ContactTabsLoopAndOpenColleaguesAndDepartments()
        {
            using var phone = new Phone();
            var o = phone.Run(ToPatients + "click TextView02\nitem viewpager 4\nitem viewpager 0\nitem listview 1\n");
            var doctors = Step(o, "click TextView02");
            Assert.Contains("ViewPager #viewpager page=3/5", doctors);
            InOrder(doctors, "rows=2", "text=\"刘洋\"", "text=\"赵静\"");
            // Past the last tab comes the first, before the first the last.
            Assert.Contains("page=2/5", Step(o, "item viewpager 4"));
            Assert.Contains("text=\"张伟\"", Step(o, "item viewpager 4"));
            var departments = Step(o, "item viewpager 0");
            Assert.Contains("page=4/5", departments);
            InOrder(departments, "rows=3", "text=\"儿科\"", "text=\"内分泌科\"", "text=\"心内科\"");
            var colleagues = Step(o, "item listview 1");
            Assert.Contains("== DoctorsActivity ==", colleagues);
            Assert.Contains("text=\"内分泌科\"", colleagues);
        }

        [Fact]
        public void PatientDetailsOpenTheConsultationOrSayThereIsNone()
        {
            using var phone = new Phone();
            var o = phone.Run(ToPatients + "item listview 2\nclick btnViewDialog\nback\nitem listview 1\nclick btnViewDialog\n");
            var card = Step(o, "item listview 2");
            Assert.Contains("TextView #TvName text=\"王芳\"", card);
            Assert.Contains("TextView #TvTel text=\"电话：13900000003\"", card);
            Assert.Contains("[toast] 您和该患者没有进行过问诊", Step(o, "click btnViewDialog"));
            var chat = From(o, "click btnViewDialog", 2);
            Assert.Contains("== RecordDetailsActivity ==", chat);
            Assert.Contains("与 张伟 的对话", chat);
        }

        [Fact]
        public void ReportsAreTitledPerKindAndAFailureGoesBack()
        {
            using var phone = new Phone();
            var o = phone.Run(ToPatients + "item listview 2\nclick RlPatientExtensionMC\nback\nclick RlPatientExtensionHx\nback\n" +
                "click RlPatientExtensionCf\nback\noffline\nclick RlPatientExtensionMC\n");
            var report = Step(o, "click RlPatientExtensionMC");
            Assert.Contains("TextView #tvTitle text=\"王芳的院内数据\"", report);
            Assert.Contains("WebView #mainWebView url=\"http://127.0.0.1:", report);
            Assert.Contains("/extension/2003/report\"", report);
            Assert.Contains("text=\"王芳的体检报告\"", Step(o, "click RlPatientExtensionHx"));
            Assert.Contains("/extension/2003/checkup\"", Step(o, "click RlPatientExtensionHx"));
            Assert.Contains("text=\"王芳的血糖监测\"", Step(o, "click RlPatientExtensionCf"));
            Assert.Contains("/extension/2003/glu\"", Step(o, "click RlPatientExtensionCf"));
            // Offline no reply comes, and the toast shows its empty message.
            var failed = From(o, "click RlPatientExtensionMC", 2);
            Assert.Contains("== PatientDetailsActivity ==", failed);
            Assert.Matches("(?m)^\\[toast\\] $", failed);
        }

        [Fact]
        public void CandidateIsRenamedLocallyInvitedAgainAndCalled()
        {
            using var phone = new Phone();
            var o = phone.Run(ToPatients + "item listview 4\nclick llSMS\nclick llPhone\nback\nclick ivPModifyPName\ntype dialog\ndialog 确定\n" +
                "click ivPModifyPName\ntype dialog 赵六\ndialog 确定\nback\nitem listview 4\nclick butTag\nitem list 1\nclick butTag\nitem list 0\n");
            Assert.Contains("TextView #tvPContact text=\"13900000011\"", Step(o, "item listview 4"));
            Assert.Contains("[dialog] 修改患者名称", Step(o, "click ivPModifyPName"));
            Assert.Contains("[toast] 患者名称不能为空！", Step(o, "dialog 确定"));
            Assert.Contains("TextView #tvPName text=\"赵六\"", Step(o, "dialog 确定", 2));
            Assert.Contains("[toast] 发送短信成功！", Step(o, "click llSMS"));
            Assert.Contains("== FreePhoneActivity ==", Step(o, "click llPhone"));
            var reopened = From(o, "item listview 4", 2);
            Assert.Contains("TextView #tvPName2 text=\"赵六\"", reopened);
            Assert.Contains("TextView #tvTitle text=\"赵六 的分组设置\"", Step(o, "click butTag"));
            // Grouped on the server as a joined patient is: moved from 复诊 to 高血压, and the next
            // start's sync (which names a candidate by its number again) keeps it there.
            Assert.Contains("[toast] 分组成功！", Step(o, "item list 1"));
            Assert.Contains("[toast] 分组成功！", Step(o, "item list 0"));
            InOrder(Step(phone.Run("click tabContact\n"), "click tabContact"), "text=\"高血压\"", "text=\"13900000011\"", "text=\"张伟\"", "text=\"未分类\"", "text=\"李娜\"");
        }

        [Fact]
        public void AttachmentsListByCatalogAndPageFullScreen()
        {
            using var phone = new Phone();
            var o = phone.Run(ToPatients + "item listview 1\nclick RlPatientExtensionZL\nwait 300\nitem list 1\nitem viewpager 0\n" +
                "click ibtDownload\nclick layTitle\nclick textstyle2\n");
            InOrder(Step(o, "wait 300"), "ListView #list rows=2", "text=\"动态血压报告\"", "TextView #tvDate text=\"", "text=\"心电图\"");
            var image = Step(o, "item list 1");
            Assert.Contains("== AttachmentImageActivity ==", image);
            Assert.Contains("TextView #txtAttachmentDescription text=\"心电图\"", image);
            Assert.Contains("ImageView bitmap=48x32", image);
            InOrder(image, "LinearLayout #layDot", "ImageView (disabled) src=@drawable/dot", "ImageView src=@drawable/dot");
            var first = Step(o, "item viewpager 0");
            Assert.Contains("text=\"动态血压报告\"", first);
            InOrder(first, "LinearLayout #layDot", "ImageView src=@drawable/dot", "ImageView (disabled) src=@drawable/dot");
            Assert.Matches("\\[toast\\] 图片已保存至\\S+文件夹", Step(o, "click ibtDownload"));
            Assert.Contains("== PatientAttachmentsActivity ==", Step(o, "click layTitle"));
            var lipid = Step(o, "click textstyle2");
            Assert.Contains("ListView #list rows=1", lipid);
            Assert.Contains("text=\"血脂化验单\"", lipid);
        }

        [Fact]
        public void PatientIsMovedToAnotherGroup()
        {
            using var phone = new Phone();
            var o = phone.Run(ToPatients + "item listview 1\nclick RlPatientExtensionBQ\noffline\nitem list 1\nonline\nwait 300\nitem list 1\nback\n");
            var tags = Step(o, "click RlPatientExtensionBQ");
            Assert.Contains("TextView #tvTitle text=\"张伟 的分组设置\"", tags);
            InOrder(tags, "text=\"高血压\"", "ImageView #ivSelected", "text=\"复诊\"");
            Assert.Contains("[toast] 选择分组失败，请重试！", Step(o, "item list 1"));
            var moved = From(o, "item list 1", 2);
            Assert.Contains("[toast] 分组成功！", moved);
            Assert.Contains("== PatientDetailsActivity ==", moved);
            InOrder(Step(moved, "back"), "text=\"复诊\"", "text=\"张伟\"", "text=\"高血压\"", "text=\"王芳\"");
        }

        [Fact]
        public void GroupsAreAddedRenamedAndDeleted()
        {
            using var phone = new Phone();
            var o = phone.Run(ToPatients + "item listview 1\nclick RlPatientExtensionBQ\nclick btTagsManagement\nclick btnToolDone\n" +
                "type etSearch 糖尿病\nclick btnToolDone\ntype etSearch 高血压\nclick btnToolDone\n" +
                "click ivEdit\ntype dialog 糖尿病二型\ndialog 确定\nclick ivDel\ndialog 确定\n");
            Assert.Contains("[toast] 组名不能为空！", Step(o, "click btnToolDone"));
            InOrder(Step(o, "click btnToolDone", 2), "EditText #etSearch hint=", "text=\"糖尿病\"", "text=\"高血压\"", "text=\"复诊\"");
            Assert.Contains("[toast] 该分组已存在!", Step(o, "click btnToolDone", 3));
            Assert.Contains("TextView #tvName text=\"糖尿病二型\"", Step(o, "dialog 确定"));
            Assert.Contains("[dialog] 提示: 确定删除吗？", Step(o, "click ivDel"));
            var deleted = From(o, "dialog 确定", 2);
            Assert.DoesNotContain("糖尿病", deleted);
            Assert.Contains("text=\"高血压\"", deleted);
        }

        [Fact]
        public void PatientIsAddedByPhone()
        {
            using var phone = new Phone();
            var o = phone.Run(ToPatients + "click llt_contact_add_bg\nclick add_patient\nclick butAdd\ntype tbxPhone 12345\n" +
                "click butAdd\ntype tbxPhone 13800138000\nclick butAdd\ntype tbxPhone 13900000002\nclick butAdd\n");
            var steps = o.Split("\n> click butAdd\n");
            Assert.Equal(5, steps.Length);
            Assert.Contains("[toast] 请填写患者手机号！", steps[1]);
            Assert.Contains("[toast] 患者手机号格式不正确！", steps[2]);
            Assert.Contains("EditText #tbxPhone text=\"12345\"", steps[2]);
            Assert.Contains("[toast] 添加成功！", steps[3]);
            Assert.Contains("EditText #tbxPhone hint=", steps[3]);
            Assert.Contains("[toast] 该患者已经添加了!", steps[4]);
        }

        [Fact]
        public void QrPageShowsEachAccountAndShares()
        {
            using var phone = new Phone();
            var o = phone.Run(ToPatients + "click llt_contact_add_bg\nwait 300\nclick share\nclick ivCopyLink\nclick share\nclick ivWecat\n" +
                "click share\nclick ivFriendsCircle\nclick share\nclick iv_sms\nclick share\nclick ivLook\nclick share\nclick tvCancel\n");
            var page = Step(o, "click llt_contact_add_bg") + Step(o, "wait 300");
            InOrder(page, "ListView #list rows=2", "TextView #name text=\"陈医生\"", "ImageView #qrcode bitmap=400x400",
                "TextView #name text=\"陈明门诊\"", "ImageView #qrcode bitmap=400x400");
            Assert.Contains("[analytics] event EnterQRCode", page);
            Assert.Contains("LinearLayout #ll_popup", Step(o, "click share"));
            var copied = Step(o, "click ivCopyLink");
            Assert.Contains("[toast] 链接复制成功！", copied);
            Assert.DoesNotContain("-- window --", copied);
            Assert.Contains("[intent] WeChat share to a chat: 欢迎关注我的微信 | 你好，我是陈明医生", Step(o, "click ivWecat"));
            Assert.Contains("http://clinic.example/doctor/1001/qr", Step(o, "click ivWecat"));
            Assert.Contains("[intent] WeChat share to Moments:", Step(o, "click ivFriendsCircle"));
            Assert.Contains("sms_body=你好，我是陈明医生", Step(o, "click iv_sms"));
            Assert.Contains("[intent] android.intent.action.VIEW data=http://clinic.example/doctor/1001/qr", Step(o, "click ivLook"));
            Assert.DoesNotContain("-- window --", Step(o, "click tvCancel"));
        }
    }
}
