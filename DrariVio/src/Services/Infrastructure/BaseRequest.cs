/*
 * Abstract base for request models. Each subclass supplies its endpoint path through ApiUrl, which
 * has the JSON name "url". Subclasses also inherit CanCanel, which starts true and is left out of
 * JSON.
 */
using Newtonsoft.Json;

namespace DrariVio.Services.Infrastructure
{
    public abstract class BaseRequest
    {
        private bool _canCanel = true;

        [JsonProperty(PropertyName = "url")]
        public abstract string ApiUrl { get; }

        [JsonIgnore]
        public bool CanCanel
        {
            get { return _canCanel; }
            set { _canCanel = value; }
        }
    }
}
