/*
 * Reads the "bank_info" object into BankInfo, whose three strings hold the bank name, card and
 * account.
 */
using Newtonsoft.Json;

namespace DrariVio.Models
{
    public class UpdateBankResponse
    {
        [JsonProperty(PropertyName = "bank_info")]
        public BankInfo BankInfo { get; set; }
    }
    /// <summary>
    /// BankInfo is only a JSON shape and has no SQLite key.
    /// </summary>
    public class BankInfo { 
		    [JsonProperty(PropertyName = "bank_name")]
        public string BankName{ get; set; }

		    [JsonProperty(PropertyName = "bank_card")]
        public string BankCard{ get; set; }

		    [JsonProperty(PropertyName = "bank_account")]
        public string BankAccount{ get; set; }
    }


}
