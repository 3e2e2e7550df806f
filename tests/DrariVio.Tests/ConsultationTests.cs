using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using DrariVio.Tests.Support;
using Xunit;
using static DrariVio.Tests.Support.Phone;

namespace DrariVio.Tests
{
    /// <summary>
    /// The consultation list, the chat (text, pictures, quick replies, ending and rejoining) and
    /// the image browser, run in the Device against the server.
    /// </summary>
    public class ConsultationTests
    {
        // After the sign-in the list fills from the sync; then 张伟's consultation opens (the second
        // row, after the pinned 客服) and its first-time guide closes.
        const string OpenChat = SignIn + "wait 2500\nitem list 1\nwait 2000\nback\n";

        [Fact]
        public void RecentConsultations_PinFeedbackFirst_FollowTheNetwork_DeleteByLongPress()
        {
            using var phone = new Phone();
            var photo = phone.Jpeg("photo.jpg", 30, 30, 1);
            var o = phone.Run(SignIn + "wait 2500\noffline\nonline\nlongitem list 2\ndialog 删除\nwait 1000\nclick AddNewDoctor\nback\nitem list 0\nwait 800\n" +
                "type contentEditText\nclick ivExpand\nclick rlPhoto\npick " + photo + "\n");
            var list = Step(o, "wait 2500");
            // 客服 (Feedback) is older than both patients' chats but pinned on top; the rest go newest first.
            Assert.Matches("\\[0\\]\\s+RelativeLayout\\s+ImageView #ivAvatar src=@drawable/avatar_feedback_default\\s+TextView #tvName text=\"客服\"", list);
            Assert.Matches("\\[1\\]\\s+RelativeLayout\\s+ImageView #ivAvatar src=@drawable/avatar_patient_default\\s+TextView #tvName text=\"张伟\"\\s+TextView #tvTime text=\"昨天 晚上\"\\s+TextView #tvMessage text=\"好的，这是这三天的记录", list);
            Assert.Matches("\\[2\\][^\\[]+text=\"李娜\"[^\\[]+TextView #tvNew text=\"1\"", list);
            // No unread count from the server hides the badge.
            Assert.DoesNotMatch("\\[0\\][^\\[]+#tvNew", list);
            // Connectivity reaches the App's toast and the records screen's banner.
            Assert.Contains("[toast] 网络连接失败！", Step(o, "offline"));
            Assert.Contains("#Header42", Step(o, "offline"));
            Assert.DoesNotContain("[toast]", Step(o, "online"));
            Assert.DoesNotContain("#Header42", Step(o, "online"));
            Assert.Contains("[menu] 操作 | 删除", Step(o, "longitem list 2"));
            var deleted = Step(o, "wait 1000");
            Assert.Contains("ListView #list rows=2", deleted);
            Assert.DoesNotContain("李娜", deleted);
            Assert.Contains("== WechatsActivity ==", Step(o, "click AddNewDoctor"));
            // A tap opens the chat, titled by its scope.
            Assert.Contains("TextView #tv_topic text=\"与 客服 的对话\"", Step(o, "item list 0"));
            Assert.Contains("ImageView #ivAvatar src=@drawable/default_icon_app", Step(o, "wait 800"));
            // Its extra button goes straight to the picture popup, which coming back from the gallery leaves closed.
            Assert.Contains("-- window --", Step(o, "click ivExpand"));
            Assert.DoesNotContain("-- window --", Step(o, "pick " + photo));
            // Deleted on the server too: the next start syncs without it.
            Assert.DoesNotContain("李娜", Step(phone.Run("wait 1500\n"), "wait 1500"));
        }

        [Fact]
        public void Chat_ShowsStoredAndServerChats_SendsText_ShowsPushedReply_MarksRead()
        {
            using var phone = new Phone();
            // The patient answers once the doctor's message has reached the server.
            var patient = Task.Run(() =>
            {
                for (int i = 0; i < 600 && !phone.Chats(501).Any(c => (string)c["content"] == "请把血压记录拍照发给我"); i++)
                    Thread.Sleep(100);
                phone.Control("say", new { circles_id = 501, text = "好的医生，我晚上拍给您" });
            });
            var o = phone.Run(SignIn + "wait 2500\nitem list 1\nwait 1500\nclick ivExpand\ntype contentEditText 请把血压记录拍照发给我\n" +
                "click send_button\nwait 2000\nlongclick tvText\noffline\nonline\nclick ibtnPatientInfo\nback\nclick ivAvatar\nback\nback\n");
            patient.Wait();
            var chat = Step(o, "wait 1500");
            Assert.Contains("TextView #tv_topic text=\"与 张伟 的对话\"", chat);
            Assert.Contains("-- dialog: Dialog", chat);
            // The page from the server, oldest first.
            Assert.Contains("ListView #list rows=5", chat);
            Assert.Matches("\\[0\\][^\\[]+text=\"陈医生您好，我最近血压偏高", chat);
            Assert.Matches("\\[4\\][^\\[]+#tvDate text=\"昨天 晚上\"[^\\[]+text=\"好的，这是这三天的记录", chat);
            // The guide's expand icon opens the tools panel.
            var tools = Step(o, "click ivExpand");
            foreach (var id in new[] { "rlPicture", "rlTuiYao", "rlClinic", "rlTongShi", "rlFreePhone", "rlJieZhenDan" })
                Assert.Contains("#" + id, tools);
            Assert.Contains("Button #send_button", Step(o, "type contentEditText 请把血压记录拍照发给我"));
            // The bubble shows at once (with its spinner while the post is on its way).
            var sent = Step(o, "click send_button");
            Assert.Matches("\\[5\\][^\\[]+text=\"陈明\"\\s+(ProgressBar #pbSending\\s+)?TextView #tvText text=\"请把血压记录拍照发给我\"", sent);
            Assert.DoesNotContain("#ivSending", sent);
            var replied = Step(o, "wait 2000");
            Assert.DoesNotMatch("\\[5\\][^\\[]+#pbSending", replied);
            Assert.Matches("\\[6\\][^\\[]+default_icon_patient[^\\[]+text=\"好的医生，我晚上拍给您\"", replied);
            Assert.Contains("[toast] 文字复制成功！", Step(o, "longclick tvText"));
            var offline = Step(o, "offline");
            Assert.Contains("#connectionErrorPanel", offline);
            Assert.DoesNotContain("#editorPanel", offline);
            Assert.Contains("#editorPanel", Step(o, "online"));
            Assert.Matches("-- window --\\s+LinearLayout\\s+RelativeLayout #rlBaseInfo[^-]+#rlAttachment[^-]+#rlBodyCondition", Step(o, "click ibtnPatientInfo"));
            Assert.Contains("== PatientDetailsActivity ==", Step(o, "click ivAvatar"));
            // Read on opening: 张伟's badge is gone, 李娜's stays.
            var home = Step(o, "back", 3);
            Assert.DoesNotMatch("\\[1\\][^\\[]+#tvNew", home);
            Assert.Matches("\\[2\\][^\\[]+#tvNew text=\"1\"", home);
        }

        [Fact]
        public void Chat_PullingDownLoadsOlderPagesUntilTheLast()
        {
            using var phone = new Phone();
            for (int i = 1; i <= 20; i++)
                phone.Control("say", new { circles_id = 501, text = "第" + i + "次测量" });
            var o = phone.Run(OpenChat + "pull list\nwait 500\npull list\n");
            var first = Step(o, "back");
            Assert.Contains("ListView #list rows=20", first);
            Assert.DoesNotContain("陈医生您好", first);
            var older = Step(o, "pull list");
            Assert.Contains("ListView #list rows=25", older);
            Assert.Matches("\\[0\\][^\\[]+text=\"陈医生您好，我最近血压偏高", older);
            // A short page was the last: pulling again asks for nothing more.
            Assert.Contains("ListView #list rows=25", Step(o, "pull list", 2));
        }

        [Fact]
        public void Picture_FromTheGallery_IsShownUpright_UploadedAndSentAsTheServersUrl()
        {
            using var phone = new Phone();
            var photo = phone.Jpeg("photo.jpg", 40, 20, 6);
            var o = phone.Run(OpenChat + "click ivExpand\nclick rlPicture\nclick rlPhoto\npick " + photo + "\nclick confirmButton\nwait 3000\n");
            Assert.Matches("-- window --\\s+RelativeLayout\\s+LinearLayout #ll\\s+RelativeLayout #rlPhotoGraph[^-]+#rlPhoto[^-]+#rlCancel", Step(o, "click rlPicture"));
            Assert.Contains("[intent] android.intent.action.PICK", Step(o, "click rlPhoto"));
            // Stored 40x20 with orientation "rotate 90": shown 20x40.
            Assert.Contains("ImageView #imageView bitmap=20x40", Step(o, "pick " + photo));
            var image = phone.Chats(501).Last();
            Assert.Equal("image", (string)image["content_type"]);
            Assert.StartsWith("http://oss.storage.example/", (string)image["content"]);
            // The bubble now loads the uploaded copy (at most 1024 wide, so as it was) from the server's URL.
            Assert.Matches("\\[5\\][^\\[]+text=\"陈明\"\\s+FrameLayout #rlImage\\s+ImageView #imageView bitmap=20x40", Step(o, "wait 3000"));
        }

        [Fact]
        public void Picture_ThatIsNoImage_IsRefused_AndAFailedUploadSaysSo()
        {
            using var phone = new Phone();
            var bad = phone.Data + "-bad.jpg";
            var photo = phone.Jpeg("photo.jpg", 30, 30, 1);
            File.WriteAllText(bad, "not a picture");
            var o = phone.Run(OpenChat + "click ivExpand\nclick rlPicture\nclick rlPhotoGraph\npick " + bad + "\ndialog 确定\n" +
                "click ivExpand\nclick rlPicture\nclick rlPhoto\npick " + photo + "\noffline\nclick confirmButton\nwait 1000\n");
            Assert.Contains("[intent] android.media.action.IMAGE_CAPTURE", Step(o, "click rlPhotoGraph"));
            Assert.Contains("[dialog] 提示: 图片加载失败！", Step(o, "pick " + bad));
            Assert.Contains("== RecordDetailsActivity ==", Step(o, "dialog 确定"));
            Assert.Contains("[toast] 图片发送失败，麻烦重试一下！", Step(o, "click confirmButton"));
            Assert.DoesNotContain(phone.Chats(501), c => (string)c["content_type"] == "image");
        }

        [Fact]
        public void QuickReply_DefaultsOnANewDatabase_ATapSendsIt()
        {
            using var phone = new Phone();
            var o = phone.Run(OpenChat + "click ivExpand\nclick rlTuiYao\nitem list 2\nwait 1000\n");
            var replies = Step(o, "click rlTuiYao");
            Assert.Contains("== FastReplysActivity ==", replies);
            Assert.Contains("ListView #list rows=3", replies);
            Assert.Matches("\\[2\\]\\s+LinearLayout\\s+TextView #txt_reply text=\"您好，请问您哪里不舒服？\"", replies);
            var back = Step(o, "item list 2");
            Assert.Matches("\\[5\\][^\\[]+text=\"陈明\"\\s+(ProgressBar #pbSending\\s+)?TextView #tvText text=\"您好，请问您哪里不舒服？\"", back);
            Assert.Contains("[analytics] event FastReply", back);
            Assert.Equal("您好，请问您哪里不舒服？", (string)phone.Chats(501).Last()["content"]);
        }

        [Fact]
        public void FailedMessage_ShowsItsMark_AndATapSendsItAgain()
        {
            using var phone = new Phone();
            // The network drops while a quick reply is chosen, so its send fails.
            var o = phone.Run(OpenChat + "click ivExpand\nclick rlTuiYao\noffline\nitem list 0\nonline\nclick ivSending 0\nwait 1000\n");
            Assert.Matches("\\[5\\][^\\[]+text=\"陈明\"\\s+ImageView #ivSending\\s+TextView #tvText text=\"您还有其他问题吗？\"", Step(o, "item list 0"));
            Assert.DoesNotContain("#ivSending", Step(o, "wait 1000"));
            // Only the second try reached the server.
            Assert.Single(phone.Chats(501), c => (string)c["content"] == "您还有其他问题吗？");
        }

        [Fact]
        public void QuickReplies_AddEditDelete_KeptAfterReopening()
        {
            using var phone = new Phone();
            var o = phone.Run(OpenChat + "click ivExpand\nclick rlTuiYao\n" +
                "click header_iv_add\ntype edt_reply_input 不保存的\nclick header_rl_back\n" +
                "click header_iv_add\ntype edt_reply_input 明天上午来复诊\nclick btn_save\n" +
                "longitem list 2\ndialog 编辑\ntype edt_reply_input 请继续按时服药\nclick btn_save\n" +
                "longitem list 1\ndialog 删除\n");
            Assert.Contains("TextView #header_tv_title text=\"添加快捷回复\"", Step(o, "click header_iv_add"));
            // Leaving without saving adds nothing.
            Assert.Contains("ListView #list rows=3", Step(o, "click header_rl_back"));
            var added = Step(o, "click btn_save");
            Assert.Contains("ListView #list rows=4", added);
            Assert.Matches("\\[0\\]\\s+LinearLayout\\s+TextView #txt_reply text=\"明天上午来复诊\"", added);
            var edit = Step(o, "dialog 编辑");
            Assert.Contains("TextView #header_tv_title text=\"编辑快捷回复\"", edit);
            Assert.Contains("EditText #edt_reply_input text=\"您好，请问您最近治疗感觉怎么样？\"", edit);
            Assert.Matches("\\[2\\]\\s+LinearLayout\\s+TextView #txt_reply text=\"请继续按时服药\"", Step(o, "click btn_save", 2));
            var deleted = Step(o, "dialog 删除");
            Assert.Contains("ListView #list rows=3", deleted);
            Assert.DoesNotContain("您还有其他问题吗？", deleted);

            var again = Step(phone.Run("item list 1\nwait 1500\nclick ivExpand\nclick rlTuiYao\n"), "click rlTuiYao");
            Assert.Contains("ListView #list rows=3", again);
            Assert.Contains("text=\"明天上午来复诊\"", again);
            Assert.Contains("text=\"请继续按时服药\"", again);
            Assert.DoesNotContain("您还有其他问题吗？", again);
        }

        [Fact]
        public void EndingAConsultation_ShowsRejoin_RejoiningBringsTheEditorBack()
        {
            using var phone = new Phone();
            var o = phone.Run(OpenChat + "click ivExpand\nclick rlJieZhenDan\nclick ivExpand\nclick btnClinic\nwait 1000\n");
            var ended = Step(o, "click rlJieZhenDan");
            Assert.Contains("Button #btnClinic", ended);
            Assert.DoesNotContain("#editorPanel", ended);
            Assert.Contains("[analytics] event CirclesQuit", ended);
            Assert.Matches("\\[5\\][^\\[]+text=\"医生已结束本次咨询\"", ended);
            // Once ended, the tools stay shut.
            var shut = Step(o, "click ivExpand", 2);
            Assert.Contains("[toast] 该问诊已经结束，给患者发消息可以重新开启此问诊", shut);
            Assert.DoesNotContain("#tlExpand", shut);
            var rejoined = Step(o, "wait 1000");
            Assert.Contains("#editorPanel", rejoined);
            Assert.DoesNotContain("#btnClinic", rejoined);
            Assert.Matches("\\[6\\][^\\[]+text=\"陈明医生重新加入会话。\"", rejoined);
            // The server has the doctor back too: the next start shows the editor; and the consultation
            // read before comes without a count, so the list shows it without a badge.
            var restarted = phone.Run("wait 1500\nitem list 1\nwait 1500\nback\n");
            Assert.DoesNotMatch("\\[1\\][^\\[]+#tvNew", Step(restarted, "wait 1500"));
            Assert.Contains("#editorPanel", Step(restarted, "back"));
        }

        [Fact]
        public void ImageBrowser_StartsAtTheTappedImage_SwipesSavesAndGoesBack()
        {
            using var phone = new Phone();
            foreach (var (w, h) in new[] { (30, 30), (40, 20), (20, 20) })
                phone.Control("say", new { circles_id = 501, image = Convert.ToBase64String(File.ReadAllBytes(phone.Jpeg(w + ".jpg", w, h, 1))) });
            var o = phone.Run(OpenChat + "click rlImage 1\nitem vp 2\nclick ibtDownload\nclick rlRoot\n");
            var viewer = Step(o, "click rlImage 1");
            Assert.Contains("== ImageChatsActivity ==", viewer);
            Assert.Contains("ViewPager #vp page=2/3\n      ImageView bitmap=40x20", viewer);
            Assert.Contains("#llDot\n      ImageView (disabled) src=@drawable/point_light\n      ImageView src=@drawable/point_light\n      ImageView (disabled)", viewer);
            var swiped = Step(o, "item vp 2");
            Assert.Contains("ViewPager #vp page=3/3\n      ImageView bitmap=20x20", swiped);
            Assert.Contains("ImageView (disabled) src=@drawable/point_light\n      ImageView src=@drawable/point_light\n    ImageButton", swiped);
            Assert.Matches("\\[toast\\] 图片已保存至\\S+文件夹", Step(o, "click ibtDownload"));
            Assert.Contains("== RecordDetailsActivity ==", Step(o, "click rlRoot"));
        }
    }
}
