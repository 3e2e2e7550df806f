/*
 * Sends bank name, card and account strings to /doctor/update_bank_info. All three are free text,
 * and no format is checked here.
 */
using DrariVio.Services.Infrastructure;
using Newtonsoft.Json;

namespace DrariVio.Models.Request
{
    public class UpdateBankRequest : BaseRequest
    {
        [JsonProperty(PropertyName = "bank_name")]
        public string BankName { get; set; }

        [JsonProperty(PropertyName = "bank_card")]
        public string BankCard { get; set; }

        [JsonProperty(PropertyName = "bank_account")]
        public string BankAccount { get; set; }

        public override string ApiUrl
        {
            get { return "/doctor/update_bank_info"; }
        }
    }
}
