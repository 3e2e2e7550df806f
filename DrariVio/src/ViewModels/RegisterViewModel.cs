/*
 * Checks each registration step: requesting an SMS captcha, verifying it, comparing a password
 * pair and submitting the account. Each method returns null on success and a user-facing message
 * otherwise, so callers test for null and show the string. Requests go through RepositoryService.
 */
using System;
using GalaSoft.MvvmLight;
using DrariVio.Models;
using System.Threading.Tasks;
using DrariVio.Services;
using DrariVio.Services.Infrastructure;
using DrariVio.Models.Response;

namespace DrariVio.ViewModels
{
    public class RegisterViewModel : ViewModelBase
    {
        public async Task<string> Captcha(string mobile)
        {
            if (string.IsNullOrEmpty(mobile))
                return "请填写您的手机号！";
            if (!Common.Utility.IsTelephone(mobile))
                return "您的手机号格式不正确！";
            // Any exception from the request, not only a network failure, yields the same
            // connectivity message.
            try
            {
                bool result = await RepositoryService.CaptchaAsync(mobile);
                if (!result)
                    return "发送验证码失败！";
            }
            catch
            {
                return "网络连接有问题，请检查您的网络设置。";
            }

            return null;
        }

        public async Task<string> VerifyCaptcha(string mobile, string captcha)
        {
            if (string.IsNullOrEmpty(mobile))
                return "请填写您的手机号！";
            if (!Common.Utility.IsTelephone(mobile))
                return "您的手机号格式不正确！";
            bool result = await RepositoryService.VerifyCaptchaAsync(mobile, captcha);
            if (!result)
                return "短信验证码校验失败！";
            return null;
        }

        public string VerifyPassword(string password, string password1)
        {
            // Equality is checked before emptiness, so two empty inputs reach the empty-password
            // message; lengths 6 to 18 inclusive pass, while 5 or 19 characters fail.
            if (!password.Equals(password1))
            {
                return "两次输入的密码不同，请重新输入！";
            }

            if (string.IsNullOrEmpty(password))
            {
                return "密码不能为空，请重新输入！";
            }

            if (password.Length < 6 || password.Length > 18)
            {
                return "请输入6到18位的密码！";
            }

            return null;
        }

        public async Task<string> Register(string mobile, string name, string password, int positionId, int hospitalId, int departmentId)
        {
            if (string.IsNullOrEmpty(name))
                return "请填写您的姓名！";
            if (!Common.Utility.IsChinese(name))
                return "请填写正确的姓名！";
            // A zero id in any of the three is treated as not selected.
            if (hospitalId == 0 || positionId == 0 || departmentId == 0)
                return "请选择您的医院、科室、职称！";

            var result = await RepositoryService.RegisterAsync(mobile, name, password, positionId, hospitalId, departmentId);

            // Either a false transport-level Result or a false Data.Result counts as failure;
            // error code 3031 gets a distinct already-registered message, every other failure a
            // generic one.
            if (!result.Result || !result.Data.Result)
            {
                if (result.ErrorMessage.Code == 3031)
                {
                    return "此手机号码已经注册！";
                }
                return "注册失败！";
            }

            return null;
        }
    }
}
