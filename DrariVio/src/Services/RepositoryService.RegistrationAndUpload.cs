/*
 * Registers users, searches hospitals by name and uploads images to Aliyun OSS for the static
 * repository. Registration and search each fill a request object and pass it to ApiService. The
 * upload runs the blocking storage client on a pool thread and returns a URL built from a freshly
 * generated key.
 */
using System;
using System.Collections.Generic;
using DrariVio.Models;
using System.Threading.Tasks;
using DrariVio.Models.Request;
using System.IO;
using Aliyun.OpenServices.OpenStorageService;
using DrariVio.Models.Response;
using DrariVio.Services.Infrastructure;

namespace DrariVio.Services
{
    public static partial class RepositoryService
    {
        //注册
        public static async Task<OperationResponse<RegisterResponse>> RegisterAsync(string mobile, string name, string password, int positionId, int hospitalId, int departmentId)
        {
            var request = new RegisterRequest();
            request.Mobile = mobile;
            request.Name = name;
            request.Password = password;
            request.Position = positionId;
            request.Hospital = hospitalId;
            request.Department = departmentId;
            // The response is returned unchanged, so callers must check its Result themselves.
            var result = await ApiService.RegisterAsync(request);
            return result;
        }
        public static async Task<IList<Hospital>> SearchHospitalByNameAsync(string name)
        {
            var request = new SearchHospitalByNameRequest();
            request.Name = name;
            var result = await ApiService.SearchHospitalByNameAsync(request);
            // A failed call or a missing payload yields null rather than an empty list, so callers
            // must check for null.
            if (result.Result && result.Data != null && result.Data.Hospitals != null)
            {
                return result.Data.Hospitals;
            }
            return null;
        }

        public static async Task<string> AliyunOSS_UploadImage(Stream imageStream)
        {
            // Task.Run keeps the blocking client calls off the caller's thread, and any exception
            // they throw surfaces at the await.
            return await Task.Run(() =>
            {
                //创建OssClient对象
                var client = new OssClient("YOUR_OSS_ACCESS_KEY_ID", "YOUR_OSS_ACCESS_KEY_SECRET");
                //设置Bucket的权限
                client.SetBucketAcl("example-bucket", CannedAccessControlList.PublicRead);
                //创建PutObject请求
                var metaData = new ObjectMetadata();
                // Reading Length needs a stream that supports it, such as a MemoryStream, and that
                // value is sent as the object's size.
                metaData.ContentLength = imageStream.Length;
                metaData.ContentType = "image/jpeg";
                // Each call generates a new GUID, so separate uploads get separate keys and later
                // uploads do not replace earlier ones.
                var key = Guid.NewGuid().ToString() + ".jpg";
                //上传文件
                client.PutObject("example-bucket", key, imageStream, metaData);
                var url = string.Format("http://oss.storage.example/{0}", key);
                return url;
            });
        }
    }
}
