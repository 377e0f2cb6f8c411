/*
 * Checks AlibabaRankBLL against small workbooks from Workbooks.Write, whose first array is the
 * header row. The tests cover how the headers choose the mode and name missing columns, how
 * ReadItem walks the data rows, and how the page count is read from search page text.
 */
using AlibabaRankApp.BLL;
using AlibabaRankApp.Model;
using AlibabaRankApp.Model.AlibabaRank;
using Xunit;

namespace AlibabaApp.Tests
{
    public class AlibabaRankRuleTests
    {
        [Fact]
        public void ReadExcelHeadersChoosesModeAndNamesMissingHeaders()
        {
            AlibabaRankBLL feature = new AlibabaRankBLL(Workbooks.Write(new object[] { "域名", "产品标题", "关键词", "排名", "实际标题", "是否橱窗产品", "标题是否一致" }));
            Assert.Equal(ExecState.Success, feature.ReadExcelHeaders().State);
            Assert.Equal(RankMode.Feature, feature.RankMode);
            Assert.Equal(AlibabaRankState.Ready, feature.RankState);
            // 标题是否一致 is the seventh header, so its column is 7, which shows that columns are
            // 1-based.
            Assert.Equal(7, feature.HeaderPosition.IsSameTitle);

            AlibabaRankBLL wholeSite = new AlibabaRankBLL(Workbooks.Write(new object[] { "关键词", "域名", "排名", "产品标题" }));
            Assert.Equal(ExecState.Success, wholeSite.ReadExcelHeaders().State);
            Assert.Equal(RankMode.WholeSite, wholeSite.RankMode);
            // Headers may come in any order. 排名 is third here, so Rank is 3.
            Assert.Equal(3, wholeSite.HeaderPosition.Rank);

            AlibabaRankBLL missing = new AlibabaRankBLL(Workbooks.Write(new object[] { "关键词" }));
            ExecResult result = missing.ReadExcelHeaders();
            Assert.Equal("HEADER_FORMAT_ERROR", result.Code);
            // Each missing required header is named in brackets, and HeaderPosition is left null.
            Assert.Equal("[域名][产品标题][排名]", result.Message);
            Assert.Equal(AlibabaRankState.NoReady, missing.RankState);
            Assert.Null(missing.HeaderPosition);

            AlibabaRankBLL partial = new AlibabaRankBLL(Workbooks.Write(new object[] { "域名", "产品标题", "关键词", "排名", "实际标题", "是否橱窗产品" }));
            result = partial.ReadExcelHeaders();
            Assert.Equal(ExecState.Failure, result.State);
            // With some feature columns present, the read fails and names all three feature
            // headers, the two present ones included.
            Assert.Equal("[实际标题][是否橱窗产品][标题是否一致]", result.Message);
        }

        [Fact]
        public void ReadItemCarriesDomainAndTitleSkipsRankedRowsAndEnds()
        {
            string path = Workbooks.Write(
                new object[] { "域名", "产品标题", "关键词", "排名" },
                new object[] { "sunled.en.alibaba.com", "LED Bulb", "led bulb", null },
                new object[] { null, null, "bulb", "7" },
                new object[] { "", "", "/", null });
            AlibabaRankBLL bll = new AlibabaRankBLL(path);
            bll.ReadExcelHeaders();

            AlibabaRankModel first = (AlibabaRankModel)bll.ReadItem().ReturnValue;
            Assert.Equal(2, first.Position);
            Assert.Equal("//sunled.en.alibaba.com", first.Domain);
            Assert.Equal("", first.Rank);

            AlibabaRankModel carried = (AlibabaRankModel)bll.ReadItem().ReturnValue;
            // The row with rank 7 is skipped. The next row's empty domain and title are carried
            // over from row 2.
            Assert.Equal(4, carried.Position);
            Assert.Equal("//sunled.en.alibaba.com", carried.Domain);
            Assert.Equal("LED Bulb", carried.Title);
            Assert.Equal("/", carried.Rank);

            // END_DATA keeps being returned on further calls.
            Assert.Equal("END_DATA", bll.ReadItem().Code);
            Assert.Equal("END_DATA", bll.ReadItem().Code);
        }

        [Fact]
        public void GetPageCountRoundsUpAndDefaultsToOnePage()
        {
            // 2156 products give 57 pages only when the page size is 38: 2156 / 38 = 56.7, rounded
            // up to 57. The thousands comma is ignored.
            Assert.Equal(57, AlibabaRankBLL.GetPageCount("View <strong>2,156</strong> Products").ReturnValue);
            // Text without a count still gives one page, so SearchRank always reads page 1.
            Assert.Equal(1, AlibabaRankBLL.GetPageCount("<html>no count</html>").ReturnValue);
        }
    }
}
