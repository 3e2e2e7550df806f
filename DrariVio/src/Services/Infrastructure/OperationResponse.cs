using System;
using Newtonsoft.Json.Linq;

namespace DrariVio.Services.Infrastructure
{
    /// <summary>
    /// Outcome of a call, read from the reply text:
    /// {"Result": true|false, "Message": "...", "Data": {...}, "ErrorMessage": {"Code": 3035}}.
    /// Key case is ignored. A null or empty reply (no network, no answer) is a failure. A reply
    /// with a "close" key says the session is no longer valid, as the TCP channel's close frame
    /// does. ErrorMessage is never null: a reply without one gives Code 0.
    /// </summary>
    public class OperationResponse
    {
        public OperationResponse(string json)
            : this(string.IsNullOrEmpty(json) ? null : JObject.Parse(json))
        {
        }

        protected OperationResponse(JObject reply)
        {
            ErrorMessage = new OperationResponseError();
            if (reply == null)
            {
                return;
            }
            Result = (bool?)Field(reply, "Result") ?? false;
            Message = (string)Field(reply, "Message");
            var error = Field(reply, "ErrorMessage") as JObject;
            if (error != null)
            {
                ErrorMessage = error.ToObject<OperationResponseError>();
            }
            IsAuthenticateFailed = reply["close"] != null;
        }

        public bool Result { get; private set; }

        public string Message { get; private set; }

        public OperationResponseError ErrorMessage { get; private set; }

        public bool IsAuthenticateFailed { get; private set; }

        protected static JToken Field(JObject reply, string name)
        {
            var token = reply.GetValue(name, StringComparison.OrdinalIgnoreCase);
            return token == null || token.Type == JTokenType.Null ? null : token;
        }
    }

    /// <summary>
    /// The reply's payload, read from its "Data" key; default(T) when there is none.
    /// </summary>
    public class OperationResponse<T> : OperationResponse
    {
        public OperationResponse(string json)
            : this(string.IsNullOrEmpty(json) ? null : JObject.Parse(json))
        {
        }

        private OperationResponse(JObject reply)
            : base(reply)
        {
            var data = reply == null ? null : Field(reply, "Data");
            if (data != null)
            {
                Data = data.ToObject<T>();
            }
        }

        public T Data { get; private set; }
    }

    /// <summary>
    /// The server's error code for a failed call (3031: mobile already registered, 3035:
    /// tag already exists).
    /// </summary>
    public class OperationResponseError
    {
        public int Code { get; set; }
    }
}
