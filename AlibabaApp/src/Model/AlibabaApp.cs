/*
 * Defines a general code/message/data result and the JSON shapes for an account overview.
 * AccountAndAllSum pairs the AllSum totals with an Account page of per-member Datum rows. The
 * JsonProperty attributes bind the camelCase JSON keys to these public fields when Newtonsoft.Json
 * deserializes them.
 */
using Newtonsoft.Json;

namespace AlibabaApp.Model
{
    /// <summary>
    /// 通用操作返回对象
    /// </summary>
    public class AliResult
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public object Data { get; set; }
        /// <summary>
        /// Overwrites all three properties, clearing Data when it is omitted. It returns the same
        /// instance so the call can be returned directly.
        /// </summary>
        public AliResult SetValue(string code, string message, object data = null)
        {
            this.Code = code;
            this.Message = message;
            this.Data = data;
            return this;
        }

    }
    /// <summary>
    /// 概览统计实体
    /// </summary>
    public class AllSum
    {
        [JsonProperty("sumMaLoginDays")]
        public int SumMaLoginDays;
        [JsonProperty("sumProdOnlineCnt")]
        public int SumProdOnlineCnt;
        [JsonProperty("sumProdClickCnt")]
        public int SumProdClickCnt;
        [JsonProperty("sumDmLoginDays")]
        public int SumDmLoginDays;
        [JsonProperty("sumNewProdCnt")]
        public int SumNewProdCnt;
        [JsonProperty("sumProdShowCnt")]
        public int SumProdShowCnt;
        [JsonProperty("sumFbMcCnt")]
        public int SumFbMcCnt;
        [JsonProperty("sumQuoCnt")]
        public int SumQuoCnt;
        /// <summary>
        /// Online hours are kept as text, unlike the integer counts beside them.
        /// </summary>
        [JsonProperty("sumAtmOnlineHours")]
        public string SumAtmOnlineHours;
    }
    /// <summary>
    /// 账户信息实体
    /// </summary>
    public class Datum
    {
        [JsonProperty("prodOnlineCnt")]
        public int ProdOnlineCnt;
        [JsonProperty("prodShowCnt")]
        public int ProdShowCnt;
        [JsonProperty("prodClickCnt")]
        public int ProdClickCnt;
        [JsonProperty("dmLoginDays")]
        public int DmLoginDays;
        [JsonProperty("maLoginDays")]
        public int MaLoginDays;
        [JsonProperty("newProdCnt")]
        public int NewProdCnt;
        [JsonProperty("atmOnlineHours")]
        public string AtmOnlineHours;
        [JsonProperty("memberId")]
        public string MemberId;
        [JsonProperty("quoCnt")]
        public int QuoCnt;
        [JsonProperty("fbMcCnt")]
        public int FbMcCnt;
    }
    /// <summary>
    /// 账户及概览实体
    /// </summary>
    public class Account
    {
        /// <summary>
        /// PageNO and Total describe the paging of the Data rows. Data stays null if the JSON lacks
        /// the "data" key.
        /// </summary>
        [JsonProperty("data")]
        public Datum[] Data;
        [JsonProperty("pageNO")]
        public int PageNO;
        [JsonProperty("total")]
        public int Total;
    }

    public class AccountAndAllSum
    {
        [JsonProperty("allSum")]
        public AllSum AllSum;
        [JsonProperty("account")]
        public Account Account;
    }
}
