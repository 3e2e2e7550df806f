// Stand-in for the Aliyun OSS .NET client (Aliyun.OpenServices.OpenStorageService): a small
// working client. SetBucketAcl and PutObject are HTTP PUTs, path style, to the endpoint
// (http://oss.storage.example, the host the app builds its image URLs with):
//   PUT {endpoint}/{bucket}/?acl        header x-oss-acl
//   PUT {endpoint}/{bucket}/{key}       body = the stream, Content-Type/Content-Length from the metadata
// HttpClient honours the http_proxy variable, so a run routes both to stubs/ClinicServer, which
// keeps the object and serves it at {endpoint}/{key}. Requests go unsigned: the replacement
// server checks no signature.
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using Aliyun.OpenServices.OSS;

namespace Aliyun.OpenServices.OpenStorageService
{
    public enum CannedAccessControlList
    {
        PublicRead
    }

    public class ObjectMetadata
    {
        public long ContentLength { get; set; }
        public string ContentType { get; set; }
    }

    public class OssClient
    {
        const string Endpoint = "http://oss.storage.example";
        static readonly HttpClient http = new HttpClient();

        public OssClient(string accessId, string accessKey)
        {
        }

        public void SetBucketAcl(string bucketName, CannedAccessControlList acl)
        {
            var request = new HttpRequestMessage(HttpMethod.Put, Endpoint + "/" + bucketName + "/?acl");
            request.Headers.Add("x-oss-acl", "public-read"); // PublicRead, the one value
            Send(request);
        }

        public void PutObject(string bucketName, string key, Stream content, ObjectMetadata metadata)
        {
            var request = new HttpRequestMessage(HttpMethod.Put, Endpoint + "/" + bucketName + "/" + key);
            request.Content = new StreamContent(content);
            request.Content.Headers.ContentLength = metadata.ContentLength;
            if (metadata.ContentType != null)
                request.Content.Headers.ContentType = MediaTypeHeaderValue.Parse(metadata.ContentType);
            Send(request);
        }

        static void Send(HttpRequestMessage request)
        {
            // Without a network (the Device's `offline`) the request cannot leave the phone.
            if (!Android.Runtime.DeviceHost.Online)
                throw new HttpRequestException("network is unreachable");
            using (var response = http.Send(request))
            {
                if (!response.IsSuccessStatusCode)
                    throw new OssException((int)response.StatusCode, request.Method + " " + request.RequestUri);
            }
        }
    }
}
