/*
 * Maps one JSON document onto a tree of plain objects through Newtonsoft.Json. Each public field
 * carries a JsonProperty attribute that binds it to one key, and each nested class mirrors one
 * nested JSON object or one element of a JSON array. The types have no methods or shared state, so
 * the serializer fills them and callers read them. Any reference-typed field can be null after
 * deserialization. Value-typed fields fall back to 0 or false when their key is absent. Fields
 * typed object keep whatever token arrives without checking its shape.
 */
using Newtonsoft.Json;
using System;

namespace AlibabaApp.Model
{
    /// <summary>
    /// Json.NET populates public fields as it does properties, so nothing here validates or
    /// normalizes input. Under default settings, JSON keys with no matching member are skipped
    /// silently. A nested type and a member of the same class cannot share a name in C#, which is
    /// why the nested types carry a numeric suffix (AllCategory2 beside AllCategory). The suffixes
    /// count types, not versions.
    /// </summary>
    public class AlibabaRankModel
    {
        [JsonProperty("baseServer")]
        public string BaseServer;

        /// <summary>
        /// Non-nullable bool: when the key is missing the field stays false, so an absent key and
        /// an explicit false look the same. A JSON null here makes Json.NET throw a serialization
        /// error instead of defaulting.
        /// </summary>
        [JsonProperty("isForbiddenSell")]
        public bool IsForbiddenSell;

        [JsonProperty("isForbidden")]
        public bool IsForbidden;

        [JsonProperty("clearAllHref")]
        public string ClearAllHref;

        /// <summary>
        /// A plain int, so a number outside the Int32 range fails deserialization. A missing key
        /// leaves 0, which cannot be told apart from a real zero.
        /// </summary>
        [JsonProperty("quotationSupplierNum")]
        public int QuotationSupplierNum;

        /// <summary>
        /// Nested shape for the allCategory object. If the key is absent or null, the AllCategory
        /// field below is null, so check it before reading Name.
        /// </summary>
        public class AllCategory2
        {
            [JsonProperty("name")]
            public string Name;

            [JsonProperty("href")]
            public object Href;
        }

        [JsonProperty("allCategory")]
        public AllCategory2 AllCategory;

        public class Filed2
        {
            [JsonProperty("fsb")]
            public string Fsb;
        }

        public class SearchbarFixed2
        {
            [JsonProperty("currentKeyword")]
            public string CurrentKeyword;

            [JsonProperty("aisnServer")]
            public string AisnServer;

            [JsonProperty("autoSuggestionCateId")]
            public string AutoSuggestionCateId;

            /// <summary>
            /// Untyped member. Its content is handed through as a JToken or primitive, and nothing
            /// here constrains its structure.
            /// </summary>
            [JsonProperty("bucketTest")]
            public object BucketTest;

            /// <summary>
            /// Holds the nested filed object. It is null when the key is missing.
            /// </summary>
            [JsonProperty("filed")]
            public Filed2 Filed;
        }

        [JsonProperty("searchbarFixed")]
        public SearchbarFixed2 SearchbarFixed;

        /// <summary>
        /// One element of the switchChannel array. Several entries can have Checked true, or none
        /// can, because nothing here enforces a single selection. Code that wants the checked entry
        /// has to scan the array.
        /// </summary>
        public class SwitchChannel2
        {
            [JsonProperty("name")]
            public string Name;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        /// <summary>
        /// Null when the key is absent and an empty array when the JSON has [], so callers should
        /// handle both before iterating.
        /// </summary>
        [JsonProperty("switchChannel")]
        public SwitchChannel2[] SwitchChannel;

        [JsonProperty("switchChannelBanner")]
        public object SwitchChannelBanner;

        /// <summary>
        /// Has exactly the same members as SideP4p2 but is a separate type. A value of one cannot
        /// be assigned to the other, and a change to one JSON shape has to be made in each class it
        /// affects.
        /// </summary>
        public class BottomP4p2
        {
            [JsonProperty("server")]
            public string Server;

            [JsonProperty("domain")]
            public string Domain;

            [JsonProperty("urlPrefix")]
            public string UrlPrefix;

            [JsonProperty("keyword")]
            public string Keyword;

            [JsonProperty("dcatid")]
            public string Dcatid;

            [JsonProperty("pid")]
            public string Pid;

            [JsonProperty("mt")]
            public string Mt;

            [JsonProperty("ip")]
            public string Ip;

            [JsonProperty("country")]
            public string Country;

            [JsonProperty("dl")]
            public string Dl;

            /// <summary>
            /// TestVersion and StyleVersion are untyped, so numbers arrive as long or double and
            /// strings as string. Their type can differ from one response to the next.
            /// </summary>
            [JsonProperty("testVersion")]
            public object TestVersion;

            [JsonProperty("styleVersion")]
            public object StyleVersion;

            [JsonProperty("offertype")]
            public string Offertype;

            /// <summary>
            /// The JSON key uses an underscore. Json.NET's fallback name match ignores case but not
            /// underscores, so without this attribute ExportMarket would never bind.
            /// </summary>
            [JsonProperty("export_market")]
            public string ExportMarket;

            /// <summary>
            /// PageIndex, Count and Offset are ints. A missing key leaves 0, and a JSON null throws
            /// during deserialization.
            /// </summary>
            [JsonProperty("pageIndex")]
            public int PageIndex;

            [JsonProperty("count")]
            public int Count;

            [JsonProperty("offset")]
            public int Offset;

            [JsonProperty("isShowIntelMatch")]
            public bool IsShowIntelMatch;

            [JsonProperty("imgSizeRule")]
            public string ImgSizeRule;

            [JsonProperty("qrKeyword")]
            public string QrKeyword;

            [JsonProperty("clickServerDomain")]
            public string ClickServerDomain;
        }

        [JsonProperty("bottomP4p")]
        public BottomP4p2 BottomP4p;

        public class TopTa2
        {
            [JsonProperty("url")]
            public string Url;
        }

        [JsonProperty("topTa")]
        public TopTa2 TopTa;

        /// <summary>
        /// Same member list as BottomP4p2 and bound to the sideP4p key. It is kept as its own type,
        /// so the two can be changed independently.
        /// </summary>
        public class SideP4p2
        {
            [JsonProperty("server")]
            public string Server;

            [JsonProperty("domain")]
            public string Domain;

            [JsonProperty("urlPrefix")]
            public string UrlPrefix;

            [JsonProperty("keyword")]
            public string Keyword;

            [JsonProperty("dcatid")]
            public string Dcatid;

            [JsonProperty("pid")]
            public string Pid;

            [JsonProperty("mt")]
            public string Mt;

            [JsonProperty("ip")]
            public string Ip;

            [JsonProperty("country")]
            public string Country;

            [JsonProperty("dl")]
            public string Dl;

            [JsonProperty("testVersion")]
            public object TestVersion;

            [JsonProperty("styleVersion")]
            public object StyleVersion;

            [JsonProperty("offertype")]
            public string Offertype;

            [JsonProperty("export_market")]
            public string ExportMarket;

            [JsonProperty("pageIndex")]
            public int PageIndex;

            [JsonProperty("count")]
            public int Count;

            [JsonProperty("offset")]
            public int Offset;

            [JsonProperty("isShowIntelMatch")]
            public bool IsShowIntelMatch;

            [JsonProperty("imgSizeRule")]
            public string ImgSizeRule;

            [JsonProperty("qrKeyword")]
            public string QrKeyword;

            [JsonProperty("clickServerDomain")]
            public string ClickServerDomain;
        }

        [JsonProperty("sideP4p")]
        public SideP4p2 SideP4p;

        /// <summary>
        /// The following untyped members (ListP4p, Breadcrumb, BrowseCategory) keep their raw
        /// tokens. Reading them means casting to JToken types or checking for null.
        /// </summary>
        [JsonProperty("listP4p")]
        public object ListP4p;

        [JsonProperty("breadcrumb")]
        public object Breadcrumb;

        [JsonProperty("browseCategory")]
        public object BrowseCategory;

        /// <summary>
        /// Element type of Category2.Children. Id and Num are int here, so a null or non-numeric
        /// value in these keys fails deserialization. Children is untyped object, so any deeper
        /// level stays as a raw JToken and is not bound to Child again.
        /// </summary>
        public class Child
        {
            [JsonProperty("children")]
            public object Children;

            [JsonProperty("isBack")]
            public bool IsBack;

            [JsonProperty("id")]
            public int Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        /// <summary>
        /// Top level of the category tree, with the same keys as Child. Id and Num are object here,
        /// so null or text is accepted where Child would throw. Children is typed, which gives
        /// exactly two bound levels: Category2, then Child.
        /// </summary>
        public class Category2
        {
            [JsonProperty("children")]
            public Child[] Children;

            [JsonProperty("isBack")]
            public bool IsBack;

            /// <summary>
            /// Untyped, so a numeric id arrives as long, not int. Comparing it with Child.Id needs
            /// a conversion.
            /// </summary>
            [JsonProperty("id")]
            public object Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public object Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        [JsonProperty("category")]
        public Category2[] Category;

        public class ConditionalSearch2
        {
            [JsonProperty("href")]
            public string Href;

            [JsonProperty("keyword")]
            public string Keyword;
        }

        [JsonProperty("conditionalSearch")]
        public ConditionalSearch2 ConditionalSearch;

        [JsonProperty("crossLink")]
        public object CrossLink;

        /// <summary>
        /// Both keys contain underscores and depend on their JsonProperty names to bind, as
        /// ExportMarket does.
        /// </summary>
        public class Dmtrack2
        {
            [JsonProperty("dmtrack_c")]
            public string DmtrackC;

            [JsonProperty("dmtrack_pageid")]
            public string DmtrackPageid;
        }

        [JsonProperty("dmtrack")]
        public Dmtrack2 Dmtrack;

        /// <summary>
        /// Id is a string while Num is an int. Unlike Child.Id, a textual id binds here, but a null
        /// or text Num throws.
        /// </summary>
        public class Country2
        {
            [JsonProperty("seoHref")]
            public object SeoHref;

            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        public class Area2
        {
            /// <summary>
            /// An array of strings rather than objects. An absent key leaves null and [] leaves an
            /// empty array.
            /// </summary>
            [JsonProperty("country")]
            public string[] Country;

            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        public class Province2
        {
            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        /// <summary>
        /// Groups three independent arrays. Any of them can be null on its own, so check each one
        /// separately.
        /// </summary>
        public class Location2
        {
            [JsonProperty("clearHref")]
            public string ClearHref;

            [JsonProperty("country")]
            public Country2[] Country;

            [JsonProperty("area")]
            public Area2[] Area;

            [JsonProperty("province")]
            public Province2[] Province;
        }

        [JsonProperty("location")]
        public Location2 Location;

        [JsonProperty("relatedSearchNotice")]
        public object RelatedSearchNotice;

        public class MinOrder2
        {
            /// <summary>
            /// Untyped, so its value keeps whatever JSON type the input uses. Only Href is bound as
            /// a string.
            /// </summary>
            [JsonProperty("moqt")]
            public object Moqt;

            [JsonProperty("href")]
            public string Href;
        }

        [JsonProperty("minOrder")]
        public MinOrder2 MinOrder;

        public class MyHistory2
        {
            [JsonProperty("sceneId")]
            public string SceneId;
        }

        [JsonProperty("myHistory")]
        public MyHistory2 MyHistory;

        /// <summary>
        /// Per-row attribute inside NormalList2, different from the list-level ProductAttribute3.
        /// Id and ValueId are untyped, and Value is a single string here, not an array.
        /// </summary>
        public class ProductAttribute2
        {
            [JsonProperty("id")]
            public object Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("valueId")]
            public object ValueId;

            [JsonProperty("value")]
            public string Value;
        }

        public class SupplierCountry2
        {
            [JsonProperty("searchOverHref")]
            public string SearchOverHref;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("id")]
            public string Id;
        }

        /// <summary>
        /// Num is a string here but an int in Transaction3, so the two cannot be compared or summed
        /// without parsing.
        /// </summary>
        public class Transaction2
        {
            [JsonProperty("num")]
            public string Num;

            [JsonProperty("conducted")]
            public string Conducted;
        }

        public class Record2
        {
            [JsonProperty("transaction")]
            public Transaction2 Transaction;

            /// <summary>
            /// ResponseTime, ResponseRateUrl, Inquiry and Visit are untyped, while ResponseRate is
            /// bound as a string. Only the string is safe to use directly.
            /// </summary>
            [JsonProperty("responseTime")]
            public object ResponseTime;

            [JsonProperty("responseRate")]
            public string ResponseRate;

            [JsonProperty("responseRateUrl")]
            public object ResponseRateUrl;

            [JsonProperty("inquiry")]
            public object Inquiry;

            [JsonProperty("visit")]
            public object Visit;
        }

        public class Tag2
        {
            [JsonProperty("name")]
            public string Name;

            [JsonProperty("href")]
            public string Href;
        }

        public class Atm2
        {
            [JsonProperty("status")]
            public string Status;

            [JsonProperty("tmlid")]
            public string Tmlid;
        }

        /// <summary>
        /// The only nullable bool in the model. A missing key or a JSON null gives null, which
        /// stays distinct from false, unlike every plain bool field here.
        /// </summary>
        public class SelectionTag2
        {
            [JsonProperty("superior")]
            public bool? Superior;
        }

        /// <summary>
        /// One element of the normalList array, the largest record in the model. Most link, image
        /// and flag fields bind to fixed types, but many secondary keys are untyped object and need
        /// a type check before use.
        /// </summary>
        public class NormalList2
        {
            [JsonProperty("productId")]
            public string ProductId;

            /// <summary>
            /// Underscore key, so the explicit name is required to bind it.
            /// </summary>
            [JsonProperty("productId_f")]
            public string ProductIdF;

            [JsonProperty("eurl")]
            public string Eurl;

            /// <summary>
            /// Each of these plain bools reads false when its key is missing, so an absent flag
            /// cannot be told apart from an explicit false.
            /// </summary>
            [JsonProperty("isEdm")]
            public bool IsEdm;

            [JsonProperty("isAd")]
            public bool IsAd;

            [JsonProperty("isAdP4p")]
            public bool IsAdP4p;

            [JsonProperty("isP4p")]
            public bool IsP4p;

            [JsonProperty("isBrandAd")]
            public bool IsBrandAd;

            [JsonProperty("isInq")]
            public bool IsInq;

            [JsonProperty("isComplaint")]
            public bool IsComplaint;

            [JsonProperty("isNewADStyle")]
            public bool IsNewADStyle;

            [JsonProperty("isMainProduct")]
            public bool IsMainProduct;

            [JsonProperty("encryptId")]
            public string EncryptId;

            [JsonProperty("productPuretitle")]
            public string ProductPuretitle;

            [JsonProperty("productTitle")]
            public string ProductTitle;

            [JsonProperty("productHref")]
            public string ProductHref;

            [JsonProperty("productImg")]
            public string ProductImg;

            [JsonProperty("multiImg")]
            public object MultiImg;

            [JsonProperty("videoHref")]
            public object VideoHref;

            /// <summary>
            /// Price, Unit and MinOrder are strings. Any numeric parsing, range handling or unit
            /// conversion is left to the caller.
            /// </summary>
            [JsonProperty("price")]
            public string Price;

            [JsonProperty("unit")]
            public string Unit;

            [JsonProperty("minOrder")]
            public string MinOrder;

            /// <summary>
            /// Array of per-row ProductAttribute2 entries. It is null if the key is absent.
            /// </summary>
            [JsonProperty("productAttribute")]
            public ProductAttribute2[] ProductAttribute;

            [JsonProperty("similarProductThisSupplier")]
            public object SimilarProductThisSupplier;

            [JsonProperty("supplierId")]
            public string SupplierId;

            [JsonProperty("supplierHref")]
            public string SupplierHref;

            [JsonProperty("supplierName")]
            public string SupplierName;

            /// <summary>
            /// SupplierYear binds as a string while EstablishedYear stays untyped, so the two
            /// year-like values need different handling.
            /// </summary>
            [JsonProperty("supplierYear")]
            public string SupplierYear;

            [JsonProperty("supplierCountry")]
            public SupplierCountry2 SupplierCountry;

            [JsonProperty("supplierProvince")]
            public object SupplierProvince;

            [JsonProperty("tradeAssurance")]
            public string TradeAssurance;

            [JsonProperty("establishedYear")]
            public object EstablishedYear;

            /// <summary>
            /// The key is matched by its exact spelling (case aside). Changing the string would
            /// stop this field from binding.
            /// </summary>
            [JsonProperty("certfication")]
            public object Certfication;

            [JsonProperty("record")]
            public Record2 Record;

            [JsonProperty("tag")]
            public Tag2[] Tag;

            [JsonProperty("seoTag")]
            public object SeoTag;

            [JsonProperty("contactSupplier")]
            public string ContactSupplier;

            [JsonProperty("atm")]
            public Atm2 Atm;

            [JsonProperty("similarProduct")]
            public string SimilarProduct;

            [JsonProperty("brandAdPid")]
            public object BrandAdPid;

            /// <summary>
            /// Null when the key is absent. Check it before reading Superior, which can itself be
            /// null.
            /// </summary>
            [JsonProperty("selectionTag")]
            public SelectionTag2 SelectionTag;

            /// <summary>
            /// IsMarch is a typed bool while MarchTag and MarchTitle are untyped. The flag can be
            /// read directly, but the related values need a type check.
            /// </summary>
            [JsonProperty("isMarch")]
            public bool IsMarch;

            [JsonProperty("marchTag")]
            public object MarchTag;

            [JsonProperty("marchTitle")]
            public object MarchTitle;

            [JsonProperty("isLyb")]
            public bool IsLyb;

            [JsonProperty("lybViewMoreHref")]
            public object LybViewMoreHref;

            [JsonProperty("staffRemarkHref")]
            public object StaffRemarkHref;

            [JsonProperty("isLybGallery")]
            public bool IsLybGallery;

            [JsonProperty("lybHref")]
            public object LybHref;

            [JsonProperty("staffRemarkName")]
            public object StaffRemarkName;
        }

        /// <summary>
        /// Null when the key is missing, empty when the JSON array is empty. Iterate only after
        /// checking.
        /// </summary>
        [JsonProperty("normalList")]
        public NormalList2[] NormalList;

        /// <summary>
        /// The spell-check members are all untyped. Their raw tokens pass through unchanged.
        /// </summary>
        [JsonProperty("spellCheckList")]
        public object SpellCheckList;

        [JsonProperty("spellCheckShowing")]
        public object SpellCheckShowing;

        [JsonProperty("spellCheckMean")]
        public object SpellCheckMean;

        [JsonProperty("spellCheckOrigin")]
        public object SpellCheckOrigin;

        [JsonProperty("spellCheckTop")]
        public object SpellCheckTop;

        [JsonProperty("marchFilter")]
        public object MarchFilter;

        [JsonProperty("qrw")]
        public object Qrw;

        public class Show2
        {
            [JsonProperty("name")]
            public string Name;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        /// <summary>
        /// Total and Current are ints and default to 0 when absent. A null in either throws.
        /// UrlRule and PageEscape stay as unparsed strings.
        /// </summary>
        public class Pagination2
        {
            [JsonProperty("total")]
            public int Total;

            [JsonProperty("current")]
            public int Current;

            [JsonProperty("urlRule")]
            public string UrlRule;

            [JsonProperty("pageEscape")]
            public string PageEscape;

            /// <summary>
            /// Array of entries each marked by Checked. Nothing enforces which or how many are
            /// checked.
            /// </summary>
            [JsonProperty("show")]
            public Show2[] Show;
        }

        [JsonProperty("pagination")]
        public Pagination2 Pagination;

        public class PostProduct2
        {
            [JsonProperty("href")]
            public string Href;
        }

        [JsonProperty("postProduct")]
        public PostProduct2 PostProduct;

        /// <summary>
        /// Element of ProductAttribute3.Value. Id is an int here, while the similar Value5 uses a
        /// string id, so ids from the two cannot be compared directly.
        /// </summary>
        public class Value2
        {
            [JsonProperty("id")]
            public int Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;

            [JsonProperty("num")]
            public int Num;
        }

        /// <summary>
        /// List-level attribute group, different from the per-row ProductAttribute2. Value is an
        /// array of Value2 rather than one string, and ClearHref is untyped.
        /// </summary>
        public class ProductAttribute3
        {
            [JsonProperty("type")]
            public string Type;

            [JsonProperty("displayNum")]
            public int DisplayNum;

            [JsonProperty("clearHref")]
            public object ClearHref;

            [JsonProperty("id")]
            public int Id;

            [JsonProperty("name")]
            public string Name;

            /// <summary>
            /// Null when absent. Each element binds Id and Num as int, so non-numeric values there
            /// fail the whole deserialization.
            /// </summary>
            [JsonProperty("value")]
            public Value2[] Value;

            [JsonProperty("isNew")]
            public bool IsNew;
        }

        [JsonProperty("productAttribute")]
        public ProductAttribute3[] ProductAttribute;

        [JsonProperty("searchRelated")]
        public object SearchRelated;

        public class QuotationSubscribe2
        {
            [JsonProperty("quotationHref")]
            public string QuotationHref;

            [JsonProperty("subscribeHref")]
            public string SubscribeHref;
        }

        [JsonProperty("quotationSubscribe")]
        public QuotationSubscribe2 QuotationSubscribe;

        /// <summary>
        /// Value3 and Value4 have identical members, as do RelatedSearch2 and RelatedSearch3. The
        /// top-level relatedSearch and the one nested under relatedSearchBreadcrumb are bound
        /// through separate types.
        /// </summary>
        public class Value3
        {
            [JsonProperty("isActivity")]
            public bool IsActivity;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        public class RelatedSearch2
        {
            [JsonProperty("displayNum")]
            public int DisplayNum;

            [JsonProperty("value")]
            public Value3[] Value;
        }

        [JsonProperty("relatedSearch")]
        public RelatedSearch2 RelatedSearch;

        public class Value4
        {
            [JsonProperty("isActivity")]
            public bool IsActivity;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        public class RelatedSearch3
        {
            [JsonProperty("displayNum")]
            public int DisplayNum;

            [JsonProperty("value")]
            public Value4[] Value;
        }

        /// <summary>
        /// Wraps a single relatedSearch object. Reaching its values takes two null checks: this
        /// field, then RelatedSearch.
        /// </summary>
        public class RelatedSearchBreadcrumb2
        {
            [JsonProperty("relatedSearch")]
            public RelatedSearch3 RelatedSearch;
        }

        [JsonProperty("relatedSearchBreadcrumb")]
        public RelatedSearchBreadcrumb2 RelatedSearchBreadcrumb;

        [JsonProperty("recommendCategoryList")]
        public object RecommendCategoryList;

        public class Value5
        {
            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        /// <summary>
        /// Same layout as ProductAttribute3 except that Id is a string and there is no IsNew. Its
        /// values use Value5, whose Id is also a string.
        /// </summary>
        public class SupplierAttribute2
        {
            [JsonProperty("type")]
            public string Type;

            [JsonProperty("displayNum")]
            public int DisplayNum;

            [JsonProperty("clearHref")]
            public object ClearHref;

            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("value")]
            public Value5[] Value;
        }

        [JsonProperty("supplierAttribute")]
        public SupplierAttribute2[] SupplierAttribute;

        /// <summary>
        /// AssessedSupplier2, GoldSupplier2, TradeAssurance2, OnsiteChecked2, AvChecked2,
        /// Transaction3 and Atm3 share the same six members but are distinct types, so one helper
        /// cannot take them without an interface or conversion.
        /// </summary>
        public class AssessedSupplier2
        {
            [JsonProperty("key")]
            public string Key;

            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        public class GoldSupplier2
        {
            [JsonProperty("key")]
            public string Key;

            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        public class TradeAssurance2
        {
            [JsonProperty("key")]
            public string Key;

            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        public class OnsiteChecked2
        {
            [JsonProperty("key")]
            public string Key;

            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        public class AvChecked2
        {
            [JsonProperty("key")]
            public string Key;

            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        public class Transaction3
        {
            [JsonProperty("key")]
            public string Key;

            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        public class Atm3
        {
            [JsonProperty("key")]
            public string Key;

            [JsonProperty("id")]
            public string Id;

            [JsonProperty("name")]
            public string Name;

            [JsonProperty("num")]
            public int Num;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        /// <summary>
        /// Binds each supplierType entry to its own named field rather than a collection. Any key
        /// not listed here is dropped under default settings, and any listed key can be null
        /// independently.
        /// </summary>
        public class SupplierType2
        {
            [JsonProperty("assessedSupplier")]
            public AssessedSupplier2 AssessedSupplier;

            [JsonProperty("goldSupplier")]
            public GoldSupplier2 GoldSupplier;

            [JsonProperty("tradeAssurance")]
            public TradeAssurance2 TradeAssurance;

            [JsonProperty("onsiteChecked")]
            public OnsiteChecked2 OnsiteChecked;

            [JsonProperty("avChecked")]
            public AvChecked2 AvChecked;

            [JsonProperty("transaction")]
            public Transaction3 Transaction;

            [JsonProperty("atm")]
            public Atm3 Atm;
        }

        [JsonProperty("supplierType")]
        public SupplierType2 SupplierType;

        /// <summary>
        /// Element of the tagFilter array. The Checked flags are not validated against each other.
        /// </summary>
        public class TagFilter2
        {
            [JsonProperty("name")]
            public string Name;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        [JsonProperty("tagFilter")]
        public TagFilter2[] TagFilter;

        public class Util2
        {
            [JsonProperty("currentType")]
            public string CurrentType;

            [JsonProperty("keyword")]
            public string Keyword;

            [JsonProperty("cateId")]
            public string CateId;

            [JsonProperty("cateName")]
            public string CateName;

            /// <summary>
            /// Num is a string here, unlike the int Num fields elsewhere, so it must be parsed
            /// before any arithmetic.
            /// </summary>
            [JsonProperty("num")]
            public string Num;
        }

        [JsonProperty("util")]
        public Util2 Util;

        /// <summary>
        /// The type name ViewA is distinct from the array field ViewAs, which is what lets both
        /// live in this class.
        /// </summary>
        public class ViewA
        {
            [JsonProperty("type")]
            public string Type;

            [JsonProperty("href")]
            public string Href;

            [JsonProperty("checked")]
            public bool Checked;
        }

        [JsonProperty("viewAs")]
        public ViewA[] ViewAs;

        /// <summary>
        /// Zero and RecommendBuyer keep raw tokens with no fixed shape.
        /// </summary>
        [JsonProperty("zero")]
        public object Zero;

        [JsonProperty("recommendBuyer")]
        public object RecommendBuyer;

        public class RecommendSupplier2
        {
            [JsonProperty("keyword")]
            public string Keyword;

            [JsonProperty("disCateId")]
            public object DisCateId;
        }

        /// <summary>
        /// Only Keyword is typed. DisCateId keeps whatever token arrives.
        /// </summary>
        [JsonProperty("recommendSupplier")]
        public RecommendSupplier2 RecommendSupplier;

        /// <summary>
        /// SendRfq and RecommendWholesaleProduct are plain bools. Absent keys read as false, and a
        /// null throws.
        /// </summary>
        [JsonProperty("sendRfq")]
        public bool SendRfq;

        [JsonProperty("recommendWholesaleProduct")]
        public bool RecommendWholesaleProduct;

        /// <summary>
        /// DeleteWord and InquiryFormView are untyped and pass through as raw JSON tokens or null.
        /// </summary>
        [JsonProperty("deleteWord")]
        public object DeleteWord;

        [JsonProperty("inquiryFormView")]
        public object InquiryFormView;
    }
}
