using System.Text.RegularExpressions;
using DrariVio.Tests.Support;
using Xunit;

namespace DrariVio.Tests
{
    /// <summary>
    /// Registration (Register1 → Register2 → Register3 → Login) from the login screen, against the
    /// server. The captcha is read from the server between two runs on the same data folder.
    /// </summary>
    public class RegistrationTests
    {
        const string ToRegister1 = "item viewpager 3\nclick imgEnter\nclick RegisterButton\n";

        /// <summary>The code the server "sent" by SMS.</summary>
        static string Captcha(Phone phone, string mobile) => (string)phone.Control("captcha", new { mobile })["captcha"];

        /// <summary>Register3's picks: a hospital from the search, a position, a department.</summary>
        const string PickAll = "click rlHospital\ntype edt_input 协和\nclick iv_search\nitem list 0\n" +
            "click rlPosition\ndialog 主治医师\nclick rlDepartment\ndialog 儿科\n";

        [Fact]
        public void NewDoctorRegistersAndSignsIn()
        {
            using var phone = new Phone();
            var first = phone.Run(ToRegister1 + "type etMobile 123\nclick butGetCaptcha\n" +
                "type etMobile 13900000009\nclick butGetCaptcha\nwait 2500\nclick tvTerms\nback\nclick butTelephone\n");
            Assert.Contains("[toast] 您的手机号格式不正确！", first);
            Assert.Contains("[toast] 验证码已经发送，请注意查看短信！", first);
            Assert.Matches(new Regex("#butGetCaptcha \\(disabled\\) text=\"获取验证码\\s*\\S*（60s）\""), first);
            Assert.Matches(new Regex("#butGetCaptcha \\(disabled\\) text=\"获取验证码\\s*\\S*（5\\ds）\""), first);
            Assert.Matches("TextView #tvTitle text=\"\\S*服务条款\"", first);
            Assert.Contains("WebView #mainWebView url=\"http://clinic.example/#!/agreement/doctor\"", first);
            Assert.Contains("[intent] android.intent.action.DIAL data=tel:4000000000", first);

            var code = Captcha(phone, "13900000009");
            var second = phone.Run("click RegisterButton\ntype etMobile 13900000009\ntype etCaptcha " + code + "\nclick butNext\n" +
                "type etPassword 654321\ntype etAuthCode 654321\nclick btnNext\n" +
                "type tietName 李雷\n" + PickAll + "click btnSubmit\n" +
                "type UserName 13900000009\ntype Password 654321\nclick LoginButton\n");
            Assert.Contains("ListView #list rows=1", second);
            Assert.Contains("TextView #tvHospitalName text=\"北京协和医院\"", second);
            Assert.Contains("[dialog] 选择职称 [items: 主任医师 | 副主任医师 | 主治医师 | 住院医师]", second);
            Assert.Contains("[dialog] 选择科室 [items: 儿科 | 内分泌科 | 心内科]", second);
            Assert.Contains("[toast] 注册成功，请登录。", second);
            Assert.Contains("== HomeActivity ==", Phone.From(second, "click LoginButton"));
        }

        [Fact]
        public void EachStepChecksItsInputAndARegisteredMobileIsRefused()
        {
            using var phone = new Phone();
            phone.Run(ToRegister1 + "type etMobile 13800000001\nclick butGetCaptcha\n");
            var code = Captcha(phone, "13800000001");
            var screen = phone.Run("click RegisterButton\ntype etMobile 13800000001\ntype etCaptcha 000000\nclick butNext\n" +
                "type etCaptcha " + code + "\nclick butNext\n" +
                "type etPassword 12345\ntype etAuthCode 12345\nclick btnNext\n" +
                "type etPassword 654321\ntype etAuthCode 654320\nclick btnNext\n" +
                "type etAuthCode 654321\nclick btnNext\n" +
                "type tietName Li Lei\nclick btnSubmit\ntype tietName 李雷\nclick btnSubmit\n" +
                PickAll + "click btnSubmit\n");
            Assert.Contains("[toast] 短信验证码校验失败！", screen);
            Assert.Contains("[toast] 请输入6到18位的密码！", screen);
            Assert.Contains("[toast] 两次输入的密码不同，请重新输入！", screen);
            Assert.Contains("[toast] 请填写正确的姓名！", screen);
            Assert.Contains("[toast] 请选择您的医院、科室、职称！", screen);
            Assert.Contains("[toast] 此手机号码已经注册！", screen);
            Assert.DoesNotContain("注册成功", screen);
        }
    }
}
