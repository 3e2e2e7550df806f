using System;
using System.Linq;
using DrariVio.Tests.Support;
using Xunit;
using static DrariVio.Tests.Support.Phone;

namespace DrariVio.Tests
{
    /// <summary>
    /// The consultation's tools panel (jobs 13–15): an outpatient slot, a referral to a colleague
    /// and the free call-back, reached from the records list and the chat of 张伟 (circle 501),
    /// against the server's seed (陈明 in 心内科 with 刘洋 and 赵静; 孙伟 in 内分泌科).
    /// </summary>
    public class ConsultationActionTests
    {
        // Row 0 is the pinned feedback record, row 1 张伟's consultation.
        const string ToTools = SignIn + "wait 400\nitem list 1\nclick ivExpand\n";

        [Fact]
        public void OutpatientSlotForAPickedDayIsBookedAndShowsInTheChatAndSchedule()
        {
            using var phone = new Phone();
            var o = phone.Run(ToTools + "click rlClinic\nitem viewpager 1\nclick tvWed\nclick butMorning\n" +
                "type etRemark 复诊带血压记录\nclick tvFinish\nwait 500\nback\nclick tabSettings\nclick rlRemind\n");
            var wednesday = DateTime.Today.AddDays(-(int)DateTime.Today.DayOfWeek + 10);
            var picked = Step(o, "click tvWed");
            Assert.Contains("TextView #tvDay text=\"" + wednesday.ToString("yyyy年MM月dd日") + "\"", picked);
            Assert.Contains("TextView #tvWeekDay text=\"周三\"", picked);
            Assert.Contains("TextView #tvTimePart text=\"上午\"", Step(o, "click butMorning"));
            var done = Step(o, "click tvFinish");
            Assert.Contains("[toast] 加号成功了！", done);
            Assert.Contains("== RecordDetailsActivity ==", done);
            Assert.Contains("已为您预约门诊：" + wednesday.ToString("yyyy-MM-dd") + " 08:00，备注：复诊带血压记录", Step(o, "wait 500"));
            var schedule = Step(o, "click rlRemind");
            Assert.Contains("== ScheduleActivity ==", schedule);
            Assert.Contains(wednesday.ToString("yyyy年MM月dd日"), schedule);
        }

        [Fact]
        public void OutpatientSlotNeedsAHalfDayAndATimeNotYetPast()
        {
            // The device's clock: a time zone that makes it 14:xx now, so this morning is past.
            using var phone = new Phone();
            var offset = OffsetWhereItIs(14, 0);
            phone.TimeZone(offset);
            var o = phone.Run(ToTools + "click rlClinic\nclick tvFinish\nclick tvSelToday\nclick butAfternoon\nclick butMorning\nclick tvFinish\n");
            // The days of this week before today are greyed and take no click.
            var page = Step(o, "click rlClinic");
            Assert.DoesNotContain("[crash]", page);
            Assert.Equal((int)(DateTime.UtcNow + offset).DayOfWeek, page.Split('\n').Count(l => l.Contains("(disabled) text=")));
            var noHalfDay = Step(o, "click tvFinish");
            Assert.Contains("[toast] 请选择该挂号的时间段（上午 或 下午）", noHalfDay);
            Assert.Contains("== ClinicPlusActivity ==", noHalfDay);
            // Morning and afternoon are a toggle: the last one picked counts.
            Assert.Contains("TextView #tvTimePart text=\"上午\"", Step(o, "click butMorning"));
            var past = Step(o, "click tvFinish", 2);
            Assert.Contains("[toast] 不能选择已经过去的时间，请重新选择", past);
            Assert.Contains("== ClinicPlusActivity ==", past);
            Assert.DoesNotContain(phone.Chats(501), c => ((string)c["content"]).StartsWith("已为您预约"));
        }

        [Fact]
        public void ConsultationIsReferredToADepartmentColleagueAndEndsForThisDoctor()
        {
            using var phone = new Phone();
            var o = phone.Run(ToTools + "click rlTongShi\nitem list 2\nitem list 1\ntype etMessage 请赵医生接诊\nclick btConfirm\nwait 500\n" +
                "click btnClinic\nclick ivExpand\nclick rlTongShi\nitem list 2\n");
            var departments = Step(o, "click rlTongShi");
            Assert.Contains("== DepartmentsActivity ==", departments);
            Assert.Contains("TextView #txt_name text=\"心内科\"", departments);
            Assert.Contains("TextView #txt_name text=\"内分泌科\"", departments);
            var doctors = Step(o, "item list 2");
            Assert.Contains("TextView #tvName text=\"刘洋\"", doctors);
            Assert.Contains("TextView #tvName text=\"赵静\"", doctors);
            Assert.DoesNotContain("陈明", doctors);
            var confirm = Step(o, "item list 1", 2);
            Assert.Contains("== MigrateConfirmActivity ==", confirm);
            Assert.Contains("TextView #tvName text=\"张伟\"", confirm);
            Assert.Contains("ToastTextView #ivGender text=\"男\"", confirm);
            Assert.Contains("TextView #tvTags text=\"高血压, 复诊\"", confirm);
            var ended = Step(o, "wait 500");
            Assert.Contains("== RecordDetailsActivity ==", ended);
            Assert.Contains("已将您的咨询转给赵静医生：请赵医生接诊", ended);
            Assert.Contains("Button #btnClinic", ended);
            Assert.DoesNotContain("#editorPanel", ended);
            // Back in the consultation, 赵静 is now one of its doctors and is no longer offered.
            var second = Step(o, "item list 2", 2);
            Assert.Contains("TextView #tvName text=\"刘洋\"", second);
            Assert.DoesNotContain("赵静", second);
        }

        [Fact]
        public void ReferralSearchFindsDoctorsByNameOnlyForAKeywordAndSendsAPlaceholderMessage()
        {
            using var phone = new Phone();
            var o = phone.Run(ToTools + "click rlTongShi\nclick department_edt_search\nclick iv_search\ntype etSearch 孙\nclick iv_search\n" +
                "item list 0\nclick btConfirm\nwait 500\n");
            Assert.Contains("ListView #list rows=0", Step(o, "click iv_search"));
            var found = Step(o, "click iv_search", 2);
            Assert.Contains("ListView #list rows=1", found);
            Assert.Contains("TextView #name text=\"孙伟\"", found);
            Assert.Contains("TextView #position text=\"主任医师\"", found);
            Assert.Contains("== MigrateConfirmActivity ==", Step(o, "item list 0"));
            Assert.Contains("已将您的咨询转给孙伟医生：无", Step(o, "wait 500"));
        }

        [Fact]
        public void FreeCallBackIsAskedFromTheChatAndFromACandidate()
        {
            using var phone = new Phone();
            var o = phone.Run(ToTools + "click rlFreePhone\nclick freePhoneConfirmBtn\nclick freePhoneCancelBtn\n" +
                "back\nclick tabContact\nitem listview 4\nclick llPhone\nclick freePhoneConfirmBtn\n");
            var called = Step(o, "click freePhoneConfirmBtn");
            Assert.Contains("TextView #freePhoneTipTV", called);
            Assert.DoesNotContain("#freePhoneConfirmBtn", called);
            Assert.Contains("[analytics] event FreePhone", called);
            Assert.Contains("我正在给您拨打电话，请准备接听。", Step(o, "click freePhoneCancelBtn"));
            var fromCandidate = Step(o, "click freePhoneConfirmBtn", 2);
            Assert.Contains("TextView #freePhoneTipTV", fromCandidate);
            var calls = phone.Control("callbacks")["callbacks"];
            Assert.Equal(new[] { "13900000001", "13900000011" }, calls.Select(c => (string)c["callee"]));
            Assert.All(calls, c => Assert.Equal("13800000001", (string)c["caller"]));
            Assert.Single(phone.Chats(501), c => ((string)c["content"]).StartsWith("我正在给您拨打电话"));
        }

        [Fact]
        public void FreeCallBackReportsAMissingNumberAndAFailedRequest()
        {
            // 张伟 without a mobile number.
            using var phone = new Phone(seed => seed["patients"].First(p => (int)p["id"] == 2001)["mobile"] = "");
            var o = phone.Run(ToTools + "click rlFreePhone\nclick freePhoneConfirmBtn\nback\nback\n" +
                "click tabContact\nitem listview 4\nclick llPhone\noffline\nclick freePhoneConfirmBtn\n");
            var missing = Step(o, "click freePhoneConfirmBtn");
            Assert.Contains("[toast] 患者手机号码有误，请重试！", missing);
            Assert.DoesNotContain("-- overlay:", missing);
            Assert.Contains("Button #freePhoneConfirmBtn", missing);
            var failed = Step(o, "click freePhoneConfirmBtn", 2);
            Assert.Contains("[toast] 拨打失败，请重试！", failed);
            Assert.Contains("Button #freePhoneConfirmBtn", failed);
            Assert.DoesNotContain("#freePhoneTipTV", failed);
            Assert.Empty(phone.Control("callbacks")["callbacks"]);
        }
    }
}
