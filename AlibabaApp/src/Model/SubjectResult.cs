/*
 * Plain data classes that Newtonsoft.Json fills from a paged JSON response: SubjectResult is the
 * root, holding an array of List entries plus one Pagination block, and each List entry carries
 * its own nested Sender. The fields are public and have no logic, so their values come only from
 * deserialization, and any key absent from the JSON leaves the field at its default (null, 0 or
 * false).
 */
using Newtonsoft.Json;
namespace AlibabaApp.Model
{
    public class Sender
    {
        /// <summary>
        /// Each JsonProperty string must match the incoming key exactly, so the C# field can be
        /// renamed safely but the attribute text cannot.
        /// </summary>
        [JsonProperty("accountId")]
        public int AccountId;

        [JsonProperty("alitalkId")]
        public string AlitalkId;

        [JsonProperty("countryCode")]
        public string CountryCode;

        [JsonProperty("countryName")]
        public string CountryName;

        [JsonProperty("level")]
        public string Level;

        [JsonProperty("name")]
        public string Name;

        [JsonProperty("secAccountId")]
        public string SecAccountId;
        [JsonProperty("avatar")]
        public string Avatar;
    }

    /// <summary>
    /// One entry of SubjectResult.List; the JSON "list" array deserializes into an array of these.
    /// </summary>
    public class List
    {
        /// <summary>
        /// Declared as object, so the field takes whatever JSON value arrives, number or string,
        /// without a fixed conversion; readers must check its runtime type.
        /// </summary>
        [JsonProperty("createTime")]
        public object CreateTime;

        [JsonProperty("feedbackId")]
        public object FeedbackId;

        [JsonProperty("feedbackType")]
        public int FeedbackType;

        [JsonProperty("hasAttachment")]
        public bool HasAttachment;

        [JsonProperty("hasUnread")]
        public bool HasUnread;

        [JsonProperty("id")]
        public object Id;

        [JsonProperty("inquiryCount")]
        public int InquiryCount;

        [JsonProperty("lastestReply")]
        public string LastestReply;

        [JsonProperty("lastestReplyTime")]
        public object LastestReplyTime;

        [JsonProperty("mark")]
        public string Mark;

        [JsonProperty("messageType")]
        public string MessageType;

        [JsonProperty("onePageV3")]
        public bool OnePageV3;

        [JsonProperty("ownerId")]
        public int OwnerId;

        [JsonProperty("ownerName")]
        public string OwnerName;

        [JsonProperty("process")]
        public string Process;

        [JsonProperty("replyStatus")]
        public int ReplyStatus;

        [JsonProperty("requestNo")]
        public string RequestNo;

        [JsonProperty("secFeedbackId")]
        public string SecFeedbackId;

        [JsonProperty("secTradeId")]
        public string SecTradeId;

        /// <summary>
        /// Nested object that deserializes through the Sender class above; it stays null when
        /// "sender" is absent.
        /// </summary>
        [JsonProperty("sender")]
        public Sender Sender;

        [JsonProperty("source")]
        public string Source;

        [JsonProperty("spam")]
        public bool Spam;

        [JsonProperty("subject")]
        public string Subject;

        /// <summary>
        /// Array of untyped elements, so every tag keeps whatever shape the JSON gives it.
        /// </summary>
        [JsonProperty("tags")]
        public object[] Tags;

        [JsonProperty("tradeId")]
        public object TradeId;

        [JsonProperty("unreadCount")]
        public int UnreadCount;
        [JsonProperty("appFrom")]
        public string AppFrom;
    }

    public class Pagination
    {
        [JsonProperty("currentPage")]
        public int CurrentPage;

        [JsonProperty("nextPage")]
        public int NextPage;

        [JsonProperty("pageSize")]
        public int PageSize;

        [JsonProperty("totalCount")]
        public int TotalCount;
    }

    /// <summary>
    /// Top-level type to pass to the deserializer; the other three classes are reached only through
    /// its fields.
    /// </summary>
    public class SubjectResult
    {
        [JsonProperty("list")]
        public List[] List;

        [JsonProperty("pagination")]
        public Pagination Pagination;

        [JsonProperty("showCustomerLevel")]
        public bool ShowCustomerLevel;
    }
}
