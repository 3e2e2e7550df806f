// Stand-in for the Aliyun OSS client's error (namespace Aliyun.OpenServices.OSS, which the app
// imports): what OssClient throws when the storage server answers with an error status.
using System;

namespace Aliyun.OpenServices.OSS
{
    public class OssException : Exception
    {
        public OssException(int statusCode, string request)
            : base("OSS request " + request + " failed with HTTP " + statusCode)
        {
        }
    }
}
