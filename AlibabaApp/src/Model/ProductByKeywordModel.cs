/*
 * Gives Json.NET a typed shape for one JSON search-result document: the root class maps the
 * top-level keys, and each nested class maps one sub-object or one array element, so a single
 * deserialization into the root type fills the whole tree. The classes hold no logic, shared state
 * or call order. Data flows one way, from JSON text into these properties, and callers read from
 * the result. Keys missing from the payload leave .NET defaults. Keys typed as object are not
 * shaped further and keep whatever Json.NET builds for them. Several nested classes repeat the
 * same field set under different names, one per place the key appears.
 */
using Newtonsoft.Json;

namespace AlibabaApp.Model
{
    /// <summary>
    /// Root of the tree. Each property binds by the exact string in its JsonProperty attribute, not
    /// by the C# name. Renaming a property is therefore harmless, but editing an attribute string
    /// makes that property stop binding: it stays null, false or 0 and nothing reports it. The
    /// nested classes are public nested types, so outside code refers to them as
    /// ProductByKeywordModel.NormalList2 and so on.
    /// </summary>
    public class ProductByKeywordModel
    {
        [JsonProperty("baseServer")]
        public string BaseServer { get; set; }

        /// <summary>
        /// Bool properties cannot tell a missing key from an explicit false. Both leave false, so a
        /// payload without isForbiddenSell reads the same as one that sets it to false.
        /// </summary>
        [JsonProperty("isForbiddenSell")]
        public bool IsForbiddenSell { get; set; }

        [JsonProperty("isForbidden")]
        public bool IsForbidden { get; set; }

        [JsonProperty("clearAllHref")]
        public string ClearAllHref { get; set; }

        /// <summary>
        /// A non-nullable int. A missing key leaves 0, but a JSON null in this slot makes Json.NET
        /// throw during deserialization, and the whole document then fails. Switching to int? would
        /// accept null.
        /// </summary>
        [JsonProperty("quotationSupplierNum")]
        public int QuotationSupplierNum { get; set; }

        /// <summary>
        /// Holds a single AllCategory2 object, not an array. If the payload sends an array here,
        /// Json.NET throws instead of binding.
        /// </summary>
        [JsonProperty("allCategory")]
        public AllCategory2 AllCategory { get; set; }

        [JsonProperty("searchbarFixed")]
        public SearchbarFixed2 SearchbarFixed { get; set; }

        /// <summary>
        /// Array properties stay null when the key is absent and become a zero-length array for [].
        /// Callers iterating SwitchChannel or the other arrays must handle both cases.
        /// </summary>
        [JsonProperty("switchChannel")]
        public SwitchChannel2[] SwitchChannel { get; set; }

        /// <summary>
        /// Properties typed object keep raw Json.NET output. A JSON object becomes a JObject, an
        /// array becomes a JArray, a scalar becomes a boxed primitive, and null stays null.
        /// Integers arrive boxed as long, so a value of 12 here must be read as (long)12 or through
        /// Convert; a direct (int) cast throws InvalidCastException. Giving one of these a concrete
        /// class later makes deserialization throw whenever the payload shape does not match.
        /// </summary>
        [JsonProperty("switchChannelBanner")]
        public object SwitchChannelBanner { get; set; }

        [JsonProperty("bottomP4p")]
        public BottomP4p2 BottomP4p { get; set; }

        [JsonProperty("topTa")]
        public TopTa2 TopTa { get; set; }

        [JsonProperty("sideP4p")]
        public SideP4p2 SideP4p { get; set; }

        [JsonProperty("listP4p")]
        public object ListP4p { get; set; }

        [JsonProperty("breadcrumb")]
        public object Breadcrumb { get; set; }

        [JsonProperty("browseCategory")]
        public object BrowseCategory { get; set; }

        /// <summary>
        /// Two-level category tree: each Category2 carries a typed Child array, and each Child's
        /// own children stay an untyped object. Deeper levels are therefore reachable only as
        /// JTokens.
        /// </summary>
        [JsonProperty("category")]
        public Category2[] Category { get; set; }

        [JsonProperty("conditionalSearch")]
        public ConditionalSearch2 ConditionalSearch { get; set; }

        [JsonProperty("crossLink")]
        public object CrossLink { get; set; }

        [JsonProperty("dmtrack")]
        public Dmtrack2 Dmtrack { get; set; }

        /// <summary>
        /// Location2 groups three separate arrays, country, area and province, each with its own
        /// element class, plus a shared clearHref string.
        /// </summary>
        [JsonProperty("location")]
        public Location2 Location { get; set; }

        [JsonProperty("relatedSearchNotice")]
        public object RelatedSearchNotice { get; set; }

        [JsonProperty("minOrder")]
        public MinOrder2 MinOrder { get; set; }

        [JsonProperty("myHistory")]
        public MyHistory2 MyHistory { get; set; }

        /// <summary>
        /// Per-result entries, one NormalList2 per element of the normalList array. Array order is
        /// kept exactly as the JSON gives it; nothing here sorts or filters.
        /// </summary>
        [JsonProperty("normalList")]
        public NormalList2[] NormalList { get; set; }

        [JsonProperty("spellCheckList")]
        public object SpellCheckList { get; set; }

        [JsonProperty("aggregationList")]
        public object AggregationList { get; set; }

        [JsonProperty("aggregationTop")]
        public object AggregationTop { get; set; }

        [JsonProperty("spellCheckShowing")]
        public object SpellCheckShowing { get; set; }

        [JsonProperty("spellCheckMean")]
        public object SpellCheckMean { get; set; }

        [JsonProperty("spellCheckOrigin")]
        public object SpellCheckOrigin { get; set; }

        [JsonProperty("spellCheckTop")]
        public object SpellCheckTop { get; set; }

        [JsonProperty("marchFilter")]
        public object MarchFilter { get; set; }

        [JsonProperty("qrw")]
        public object Qrw { get; set; }

        /// <summary>
        /// Pagination2 carries the counters and the URL pieces as the server sent them. Nothing
        /// here computes page numbers or checks that current lies within total.
        /// </summary>
        [JsonProperty("pagination")]
        public Pagination2 Pagination { get; set; }

        [JsonProperty("postProduct")]
        public PostProduct2 PostProduct { get; set; }

        /// <summary>
        /// Uses ProductAttribute3, the filter-group shape with a Value2 array. Each NormalList2
        /// instead uses ProductAttribute2 under the same productAttribute key. The two share a key
        /// name but are bound to different classes, so they are not interchangeable.
        /// </summary>
        [JsonProperty("productAttribute")]
        public ProductAttribute3[] ProductAttribute { get; set; }

        [JsonProperty("searchRelated")]
        public object SearchRelated { get; set; }

        [JsonProperty("quotationSubscribe")]
        public QuotationSubscribe2 QuotationSubscribe { get; set; }

        [JsonProperty("relatedSearch")]
        public RelatedSearch2 RelatedSearch { get; set; }

        [JsonProperty("relatedSearchBreadcrumb")]
        public RelatedSearchBreadcrumb2 RelatedSearchBreadcrumb { get; set; }

        [JsonProperty("recommendCategoryList")]
        public object RecommendCategoryList { get; set; }

        /// <summary>
        /// Filter groups of the same outer form as ProductAttribute3, but their values use Value5,
        /// whose Id is a string, and the group has no isNew key.
        /// </summary>
        [JsonProperty("supplierAttribute")]
        public SupplierAttribute2[] SupplierAttribute { get; set; }

        /// <summary>
        /// Unlike the attribute groups, supplierType is a single object with one fixed sub-object
        /// per key rather than an array of groups.
        /// </summary>
        [JsonProperty("supplierType")]
        public SupplierType2 SupplierType { get; set; }

        [JsonProperty("tagFilter")]
        public object TagFilter { get; set; }

        [JsonProperty("util")]
        public Util2 Util { get; set; }

        /// <summary>
        /// Element type is ViewA, which, unlike most nested classes here, has no numeric suffix.
        /// The array follows the same null-or-empty rule as the other arrays.
        /// </summary>
        [JsonProperty("viewAs")]
        public ViewA[] ViewAs { get; set; }

        [JsonProperty("zero")]
        public object Zero { get; set; }

        [JsonProperty("recommendBuyer")]
        public object RecommendBuyer { get; set; }

        [JsonProperty("recommendSupplier")]
        public RecommendSupplier2 RecommendSupplier { get; set; }

        /// <summary>
        /// Like the other bools, a missing sendRfq key reads as false.
        /// </summary>
        [JsonProperty("sendRfq")]
        public bool SendRfq { get; set; }

        [JsonProperty("recommendWholesaleProduct")]
        public bool RecommendWholesaleProduct { get; set; }

        [JsonProperty("deleteWord")]
        public object DeleteWord { get; set; }

        [JsonProperty("compareTops")]
        public object CompareTops { get; set; }

        [JsonProperty("theme")]
        public object Theme { get; set; }

        [JsonProperty("inquiryFormView")]
        public object InquiryFormView { get; set; }

        /// <summary>
        /// Href is object, not string, so a string value arrives as a boxed string and a null stays
        /// null. Reading it as text needs a cast or ToString with a null check.
        /// </summary>
        public class AllCategory2
        {
            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("href")]
            public object Href { get; set; }
        }

        /// <summary>
        /// One-key wrapper bound through SearchbarFixed2.Filed. It exists only so the nested filed
        /// object deserializes into a typed field.
        /// </summary>
        public class Filed2
        {
            [JsonProperty("fsb")]
            public string Fsb { get; set; }
        }

        /// <summary>
        /// Search-bar data: the current keyword and related server strings, an untyped bucketTest
        /// and the nested Filed2 object.
        /// </summary>
        public class SearchbarFixed2
        {
            [JsonProperty("currentKeyword")]
            public string CurrentKeyword { get; set; }

            [JsonProperty("aisnServer")]
            public string AisnServer { get; set; }

            [JsonProperty("autoSuggestionCateId")]
            public string AutoSuggestionCateId { get; set; }

            [JsonProperty("bucketTest")]
            public object BucketTest { get; set; }

            [JsonProperty("filed")]
            public Filed2 Filed { get; set; }
        }

        /// <summary>
        /// Follows the name/href/checked pattern that recurs below in Show2, Value3 and Value4.
        /// Checked is a plain bool, so a missing key leaves the entry unchecked.
        /// </summary>
        public class SwitchChannel2
        {
            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        /// <summary>
        /// Field for field the same as SideP4p2: 21 properties with the same keys and types. They
        /// are kept as separate classes, so an instance of one cannot be assigned to a property of
        /// the other, and a change to one does not reach the other.
        /// </summary>
        public class BottomP4p2
        {
            [JsonProperty("server")]
            public string Server { get; set; }

            [JsonProperty("domain")]
            public string Domain { get; set; }

            [JsonProperty("urlPrefix")]
            public string UrlPrefix { get; set; }

            [JsonProperty("keyword")]
            public string Keyword { get; set; }

            [JsonProperty("dcatid")]
            public string Dcatid { get; set; }

            [JsonProperty("pid")]
            public string Pid { get; set; }

            [JsonProperty("mt")]
            public string Mt { get; set; }

            [JsonProperty("ip")]
            public string Ip { get; set; }

            [JsonProperty("country")]
            public string Country { get; set; }

            [JsonProperty("dl")]
            public string Dl { get; set; }

            [JsonProperty("testVersion")]
            public string TestVersion { get; set; }

            [JsonProperty("styleVersion")]
            public string StyleVersion { get; set; }

            [JsonProperty("offertype")]
            public string Offertype { get; set; }

            /// <summary>
            /// The underscore key export_market binds to ExportMarket only through this attribute.
            /// Json.NET does not strip underscores when matching names.
            /// </summary>
            [JsonProperty("export_market")]
            public string ExportMarket { get; set; }

            /// <summary>
            /// PageIndex, Count and Offset are plain ints. They are stored as sent and are not
            /// checked against each other or against the root Pagination values.
            /// </summary>
            [JsonProperty("pageIndex")]
            public int PageIndex { get; set; }

            [JsonProperty("count")]
            public int Count { get; set; }

            [JsonProperty("offset")]
            public int Offset { get; set; }

            [JsonProperty("isShowIntelMatch")]
            public bool IsShowIntelMatch { get; set; }

            [JsonProperty("imgSizeRule")]
            public string ImgSizeRule { get; set; }

            [JsonProperty("qrKeyword")]
            public string QrKeyword { get; set; }

            [JsonProperty("clickServerDomain")]
            public string ClickServerDomain { get; set; }
        }

        public class TopTa2
        {
            [JsonProperty("url")]
            public string Url { get; set; }
        }

        /// <summary>
        /// Twin of BottomP4p2. Edits made to one usually need mirroring in the other if both
        /// payload blocks change together.
        /// </summary>
        public class SideP4p2
        {
            [JsonProperty("server")]
            public string Server { get; set; }

            [JsonProperty("domain")]
            public string Domain { get; set; }

            [JsonProperty("urlPrefix")]
            public string UrlPrefix { get; set; }

            [JsonProperty("keyword")]
            public string Keyword { get; set; }

            [JsonProperty("dcatid")]
            public string Dcatid { get; set; }

            [JsonProperty("pid")]
            public string Pid { get; set; }

            [JsonProperty("mt")]
            public string Mt { get; set; }

            [JsonProperty("ip")]
            public string Ip { get; set; }

            [JsonProperty("country")]
            public string Country { get; set; }

            [JsonProperty("dl")]
            public string Dl { get; set; }

            [JsonProperty("testVersion")]
            public string TestVersion { get; set; }

            [JsonProperty("styleVersion")]
            public string StyleVersion { get; set; }

            [JsonProperty("offertype")]
            public string Offertype { get; set; }

            [JsonProperty("export_market")]
            public string ExportMarket { get; set; }

            [JsonProperty("pageIndex")]
            public int PageIndex { get; set; }

            [JsonProperty("count")]
            public int Count { get; set; }

            [JsonProperty("offset")]
            public int Offset { get; set; }

            [JsonProperty("isShowIntelMatch")]
            public bool IsShowIntelMatch { get; set; }

            [JsonProperty("imgSizeRule")]
            public string ImgSizeRule { get; set; }

            [JsonProperty("qrKeyword")]
            public string QrKeyword { get; set; }

            [JsonProperty("clickServerDomain")]
            public string ClickServerDomain { get; set; }
        }

        /// <summary>
        /// Second level of the category tree. Id and Num are int here, so a non-integer or null
        /// value in a child breaks deserialization. Children is object, so any grandchildren stay
        /// as raw JTokens or null.
        /// </summary>
        public class Child
        {
            [JsonProperty("children")]
            public object Children { get; set; }

            [JsonProperty("isBack")]
            public bool IsBack { get; set; }

            [JsonProperty("noXpjax")]
            public bool NoXpjax { get; set; }

            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        /// <summary>
        /// Same keys as Child, but Id and Num are object. The top level therefore accepts null,
        /// strings or numbers in those slots without failing, while its typed Children array still
        /// goes through Child's stricter int fields.
        /// </summary>
        public class Category2
        {
            [JsonProperty("children")]
            public Child[] Children { get; set; }

            [JsonProperty("isBack")]
            public bool IsBack { get; set; }

            [JsonProperty("noXpjax")]
            public bool NoXpjax { get; set; }

            /// <summary>
            /// As object, a numeric id arrives boxed as long, and a string id arrives as a string.
            /// Callers comparing it with Child.Id, an int, must convert first.
            /// </summary>
            [JsonProperty("id")]
            public object Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public object Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        public class ConditionalSearch2
        {
            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("keyword")]
            public string Keyword { get; set; }
        }

        /// <summary>
        /// Both keys contain underscores and bind to their properties only through these attribute
        /// strings.
        /// </summary>
        public class Dmtrack2
        {
            [JsonProperty("dmtrack_c")]
            public string DmtrackC { get; set; }

            [JsonProperty("dmtrack_pageid")]
            public string DmtrackPageid { get; set; }
        }

        /// <summary>
        /// Location entry with an extra seoHref kept as object. Id is a string here, unlike
        /// Child.Id, while Num stays a non-nullable int.
        /// </summary>
        public class Country2
        {
            [JsonProperty("seoHref")]
            public object SeoHref { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        public class Area2
        {
            /// <summary>
            /// Plain strings, not Country2 objects. Any link to the Location.Country entries has to
            /// be made by the caller.
            /// </summary>
            [JsonProperty("country")]
            public string[] Country { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }


        public class Province2
        {
            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        /// <summary>
        /// The three arrays are independent. Nothing in this class ties a province to an area or an
        /// area to a country beyond the strings in Area2.Country.
        /// </summary>
        public class Location2
        {
            [JsonProperty("clearHref")]
            public string ClearHref { get; set; }

            [JsonProperty("country")]
            public Country2[] Country { get; set; }

            [JsonProperty("area")]
            public Area2[] Area { get; set; }

            [JsonProperty("province")]
            public Province2[] Province { get; set; }
        }

        public class MinOrder2
        {
            /// <summary>
            /// Moqt is untyped, so whatever the payload puts there, whether a number, a string, an
            /// object or null, is kept without conversion.
            /// </summary>
            [JsonProperty("moqt")]
            public object Moqt { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }
        }

        public class MyHistory2
        {
            [JsonProperty("sceneId")]
            public string SceneId { get; set; }
        }

        /// <summary>
        /// Attribute pair attached to a single result. Id and ValueId are object, so numeric ids
        /// come back as boxed long and string ids as strings.
        /// </summary>
        public class ProductAttribute2
        {
            [JsonProperty("id")]
            public object Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("valueId")]
            public object ValueId { get; set; }

            [JsonProperty("value")]
            public string Value { get; set; }
        }

        public class SupplierCountry2
        {
            [JsonProperty("searchOverHref")]
            public string SearchOverHref { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }
        }

        /// <summary>
        /// Both fields are strings here, while Transaction3, under supplierType, has an int Num.
        /// The same key has different types in the two places.
        /// </summary>
        public class Transaction2
        {
            [JsonProperty("num")]
            public string Num { get; set; }

            [JsonProperty("conducted")]
            public string Conducted { get; set; }
        }

        /// <summary>
        /// Record2 types only transaction and responseRate. The other four keys are object and stay
        /// raw.
        /// </summary>
        public class Record2
        {
            [JsonProperty("transaction")]
            public Transaction2 Transaction { get; set; }

            [JsonProperty("responseTime")]
            public object ResponseTime { get; set; }

            [JsonProperty("responseRate")]
            public string ResponseRate { get; set; }

            [JsonProperty("responseRateUrl")]
            public object ResponseRateUrl { get; set; }

            [JsonProperty("inquiry")]
            public object Inquiry { get; set; }

            [JsonProperty("visit")]
            public object Visit { get; set; }
        }

        public class Atm2
        {
            [JsonProperty("status")]
            public string Status { get; set; }

            [JsonProperty("tmlid")]
            public string Tmlid { get; set; }
        }

        /// <summary>
        /// Has no members. Any JSON object under selectionTag binds to an empty instance and its
        /// keys are dropped, since Json.NET by default ignores members it cannot map. Data that
        /// should be read from selectionTag must first get properties here.
        /// </summary>
        public class SelectionTag2
        {
        }

        /// <summary>
        /// One result row, bound from each element of normalList. Ids, prices, units and years are
        /// kept as strings exactly as sent, and many nested parts stay as object. The class itself
        /// does no parsing or validation.
        /// </summary>
        public class NormalList2
        {
            [JsonProperty("productId")]
            public string ProductId { get; set; }

            /// <summary>
            /// The suffix _f is part of the key text and binds to ProductIdF only through this
            /// attribute.
            /// </summary>
            [JsonProperty("productId_f")]
            public string ProductIdF { get; set; }

            [JsonProperty("eurl")]
            public string Eurl { get; set; }

            [JsonProperty("isEdm")]
            public bool IsEdm { get; set; }

            [JsonProperty("isAd")]
            public bool IsAd { get; set; }

            [JsonProperty("isAdP4p")]
            public bool IsAdP4p { get; set; }

            [JsonProperty("isP4p")]
            public bool IsP4p { get; set; }

            [JsonProperty("isBrandAd")]
            public bool IsBrandAd { get; set; }

            [JsonProperty("isInq")]
            public bool IsInq { get; set; }

            [JsonProperty("isComplaint")]
            public bool IsComplaint { get; set; }

            [JsonProperty("isNewADStyle")]
            public bool IsNewADStyle { get; set; }

            [JsonProperty("isMainProduct")]
            public bool IsMainProduct { get; set; }

            [JsonProperty("encryptId")]
            public string EncryptId { get; set; }

            [JsonProperty("productPuretitle")]
            public string ProductPuretitle { get; set; }

            [JsonProperty("productTitle")]
            public string ProductTitle { get; set; }

            [JsonProperty("productHref")]
            public string ProductHref { get; set; }

            [JsonProperty("productImg")]
            public string ProductImg { get; set; }

            [JsonProperty("multiImg")]
            public object MultiImg { get; set; }

            [JsonProperty("videoHref")]
            public object VideoHref { get; set; }

            /// <summary>
            /// Price stays as raw text. Any numeric use needs the caller to parse it, and null or a
            /// missing key leaves null.
            /// </summary>
            [JsonProperty("price")]
            public string Price { get; set; }

            [JsonProperty("unit")]
            public string Unit { get; set; }

            [JsonProperty("minOrder")]
            public string MinOrder { get; set; }

            /// <summary>
            /// Typed with ProductAttribute2, not the root's ProductAttribute3. It is null when the
            /// key is absent.
            /// </summary>
            [JsonProperty("productAttribute")]
            public ProductAttribute2[] ProductAttribute { get; set; }

            [JsonProperty("similarProductThisSupplier")]
            public object SimilarProductThisSupplier { get; set; }

            [JsonProperty("supplierId")]
            public string SupplierId { get; set; }

            [JsonProperty("supplierHref")]
            public string SupplierHref { get; set; }

            [JsonProperty("supplierName")]
            public string SupplierName { get; set; }

            [JsonProperty("supplierYear")]
            public string SupplierYear { get; set; }

            /// <summary>
            /// A single object; SupplierProvince beside it is left untyped.
            /// </summary>
            [JsonProperty("supplierCountry")]
            public SupplierCountry2 SupplierCountry { get; set; }

            [JsonProperty("supplierProvince")]
            public object SupplierProvince { get; set; }

            [JsonProperty("tradeAssurance")]
            public string TradeAssurance { get; set; }

            [JsonProperty("establishedYear")]
            public object EstablishedYear { get; set; }

            [JsonProperty("certfication")]
            public object Certfication { get; set; }

            [JsonProperty("record")]
            public Record2 Record { get; set; }

            [JsonProperty("aggregationTag")]
            public object AggregationTag { get; set; }

            [JsonProperty("tag")]
            public object Tag { get; set; }

            [JsonProperty("seoTag")]
            public object SeoTag { get; set; }

            [JsonProperty("contactSupplier")]
            public string ContactSupplier { get; set; }

            [JsonProperty("atm")]
            public Atm2 Atm { get; set; }

            [JsonProperty("similarProduct")]
            public string SimilarProduct { get; set; }

            [JsonProperty("brandAdPid")]
            public object BrandAdPid { get; set; }

            /// <summary>
            /// Binds to the empty SelectionTag2. When the key is present this property is a
            /// non-null instance that carries none of the object's fields; it is null when absent
            /// or null in the payload.
            /// </summary>
            [JsonProperty("selectionTag")]
            public SelectionTag2 SelectionTag { get; set; }

            [JsonProperty("isMarch")]
            public bool IsMarch { get; set; }

            [JsonProperty("marchTitle")]
            public object MarchTitle { get; set; }

            [JsonProperty("isLyb")]
            public bool IsLyb { get; set; }

            [JsonProperty("lybViewMoreHref")]
            public string LybViewMoreHref { get; set; }

            [JsonProperty("staffRemarkHref")]
            public string StaffRemarkHref { get; set; }

            [JsonProperty("isLybGallery")]
            public bool IsLybGallery { get; set; }

            [JsonProperty("lybHref")]
            public object LybHref { get; set; }

            [JsonProperty("staffRemarkName")]
            public object StaffRemarkName { get; set; }

            [JsonProperty("productTag")]
            public object ProductTag { get; set; }

            [JsonProperty("bizType")]
            public object BizType { get; set; }

            [JsonProperty("oa")]
            public object Oa { get; set; }
        }

        public class Show2
        {
            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        /// <summary>
        /// Total and Current are non-nullable ints, so either arriving as null makes
        /// deserialization throw. The Show array lists Show2 name/href/checked entries.
        /// </summary>
        public class Pagination2
        {
            [JsonProperty("total")]
            public int Total { get; set; }

            [JsonProperty("current")]
            public int Current { get; set; }

            [JsonProperty("urlRule")]
            public string UrlRule { get; set; }

            [JsonProperty("pageEscape")]
            public string PageEscape { get; set; }

            [JsonProperty("show")]
            public Show2[] Show { get; set; }
        }

        public class PostProduct2
        {
            [JsonProperty("href")]
            public string Href { get; set; }
        }

        /// <summary>
        /// Value entry of a ProductAttribute3 group. Id and Num are ints, unlike Value5, whose Id
        /// is a string.
        /// </summary>
        public class Value2
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }
        }

        /// <summary>
        /// Filter group: its type and name strings, an int id, displayNum, an untyped clearHref,
        /// the Value2 entries and an isNew flag.
        /// </summary>
        public class ProductAttribute3
        {
            [JsonProperty("type")]
            public string Type { get; set; }

            [JsonProperty("displayNum")]
            public int DisplayNum { get; set; }

            [JsonProperty("clearHref")]
            public object ClearHref { get; set; }

            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("value")]
            public Value2[] Value { get; set; }

            [JsonProperty("isNew")]
            public bool IsNew { get; set; }
        }

        public class QuotationSubscribe2
        {
            [JsonProperty("quotationHref")]
            public string QuotationHref { get; set; }

            [JsonProperty("subscribeHref")]
            public string SubscribeHref { get; set; }
        }

        /// <summary>
        /// Same four keys and types as Value4. Separate classes keep RelatedSearch2 and
        /// RelatedSearch3 from sharing an element type.
        /// </summary>
        public class Value3
        {
            [JsonProperty("isActivity")]
            public bool IsActivity { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        /// <summary>
        /// DisplayNum and the Value array arrive independently. Nothing here limits the array to
        /// DisplayNum entries, so callers wanting that cap must apply it themselves.
        /// </summary>
        public class RelatedSearch2
        {
            [JsonProperty("displayNum")]
            public int DisplayNum { get; set; }

            [JsonProperty("value")]
            public Value3[] Value { get; set; }
        }

        public class Value4
        {
            [JsonProperty("isActivity")]
            public bool IsActivity { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        public class RelatedSearch3
        {
            [JsonProperty("displayNum")]
            public int DisplayNum { get; set; }

            [JsonProperty("value")]
            public Value4[] Value { get; set; }
        }

        /// <summary>
        /// Wraps one more relatedSearch object, bound to RelatedSearch3, which has the same shape
        /// as the root's RelatedSearch2.
        /// </summary>
        public class RelatedSearchBreadcrumb2
        {
            [JsonProperty("relatedSearch")]
            public RelatedSearch3 RelatedSearch { get; set; }
        }

        /// <summary>
        /// Value entry of a SupplierAttribute2 group. Its Id is a string, so numeric ids given as
        /// JSON numbers are converted to their text form by Json.NET.
        /// </summary>
        public class Value5
        {
            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        /// <summary>
        /// Filter group with string Id. It lacks isNew, which ProductAttribute3 has.
        /// </summary>
        public class SupplierAttribute2
        {
            [JsonProperty("type")]
            public string Type { get; set; }

            [JsonProperty("displayNum")]
            public int DisplayNum { get; set; }

            [JsonProperty("clearHref")]
            public object ClearHref { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("value")]
            public Value5[] Value { get; set; }
        }

        /// <summary>
        /// First of seven classes with identical key/id/name/num/href/checked fields:
        /// AssessedSupplier2, GoldSupplier2, TradeAssurance2, OnsiteChecked2, AvChecked2,
        /// Transaction3 and Atm3. Each binds to one fixed key of SupplierType2. Num is a
        /// non-nullable int in all seven.
        /// </summary>
        public class AssessedSupplier2
        {
            [JsonProperty("key")]
            public string Key { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        public class GoldSupplier2
        {
            [JsonProperty("key")]
            public string Key { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        public class TradeAssurance2
        {
            [JsonProperty("key")]
            public string Key { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        public class OnsiteChecked2
        {
            [JsonProperty("key")]
            public string Key { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        public class AvChecked2
        {
            [JsonProperty("key")]
            public string Key { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        /// <summary>
        /// Shares only its name root with Transaction2. Its fields follow the seven-class pattern,
        /// with an int Num.
        /// </summary>
        public class Transaction3
        {
            [JsonProperty("key")]
            public string Key { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        /// <summary>
        /// Keyed option under supplierType. It differs from Atm2, the per-result object with only
        /// status and tmlid.
        /// </summary>
        public class Atm3
        {
            [JsonProperty("key")]
            public string Key { get; set; }

            [JsonProperty("id")]
            public string Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("num")]
            public int Num { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        /// <summary>
        /// Seven fixed sub-objects, one per key. Any that is absent stays null, so each one needs
        /// its own null check before reading Num or Checked.
        /// </summary>
        public class SupplierType2
        {
            [JsonProperty("assessedSupplier")]
            public AssessedSupplier2 AssessedSupplier { get; set; }

            [JsonProperty("goldSupplier")]
            public GoldSupplier2 GoldSupplier { get; set; }

            [JsonProperty("tradeAssurance")]
            public TradeAssurance2 TradeAssurance { get; set; }

            [JsonProperty("onsiteChecked")]
            public OnsiteChecked2 OnsiteChecked { get; set; }

            [JsonProperty("avChecked")]
            public AvChecked2 AvChecked { get; set; }

            [JsonProperty("transaction")]
            public Transaction3 Transaction { get; set; }

            [JsonProperty("atm")]
            public Atm3 Atm { get; set; }
        }

        /// <summary>
        /// Every field is a string, including Num, so no numeric conversion happens for this block.
        /// </summary>
        public class Util2
        {
            [JsonProperty("currentType")]
            public string CurrentType { get; set; }

            [JsonProperty("keyword")]
            public string Keyword { get; set; }

            [JsonProperty("cateId")]
            public string CateId { get; set; }

            [JsonProperty("cateName")]
            public string CateName { get; set; }

            [JsonProperty("num")]
            public string Num { get; set; }

            [JsonProperty("aggregationName")]
            public string AggregationName { get; set; }
        }

        /// <summary>
        /// Entry of the root viewAs array: a type string, an href and a checked flag.
        /// </summary>
        public class ViewA
        {
            [JsonProperty("type")]
            public string Type { get; set; }

            [JsonProperty("href")]
            public string Href { get; set; }

            [JsonProperty("checked")]
            public bool Checked { get; set; }
        }

        /// <summary>
        /// Keyword is typed while DisCateId stays object, so that id may arrive as a boxed long, a
        /// string or null.
        /// </summary>
        public class RecommendSupplier2
        {
            [JsonProperty("keyword")]
            public string Keyword { get; set; }

            [JsonProperty("disCateId")]
            public object DisCateId { get; set; }
        }
    }
}
