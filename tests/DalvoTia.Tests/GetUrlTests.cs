/*
 * Checks GetUrl's text and link extraction on small HTML strings: records built from tag rules,
 * resolving the next-page link, collecting pager links, quoted links without fragments, and the
 * plain helpers that cut text between two markers.
 */
using System.Collections.Generic;
using TorvoTra.Lib;
using Xunit;

namespace DalvoTia.Tests
{
    public class GetUrlTests
    {
        /// <summary>
        /// Only the start and end markers are set, since these calls use nothing else from a rule.
        /// </summary>
        private static TabRules Rule(string start, string end)
        {
            TabRules rule = new TabRules();
            rule.StartPostion = start;
            rule.EndPostion = end;
            return rule;
        }

        [Fact]
        public void GetTagContent_GivesOneRecordPerMatchOfFirstRule_WithPlainText()
        {
            // The first item has nested tags and an entity, the second an upper-case H2, so
            // matching must ignore case and values come out as trimmed, decoded plain text.
            string html = "<li><h2><b>A &amp; <i>B</i></b></h2><span> 2026-01-01 </span></li>"
                        + "<li><H2>新闻</H2><span>2026-01-02</span></li>";
            List<TabRules> rules = new List<TabRules> { Rule("<h2>", "</h2>"), Rule("<span>", "</span>") };

            List<TagDate> records = GetUrl.GetTagContent(html, rules);

            // Two h2 matches give two records, each holding one value per rule in rule order.
            Assert.Equal(2, records.Count);
            Assert.Equal(new[] { "A & B", "2026-01-01" }, records[0].TagDates);
            Assert.Equal(new[] { "新闻", "2026-01-02" }, records[1].TagDates);

            // A later rule that matches more often than the first one adds records.
            records = GetUrl.GetTagContent(html + "<span>2026-01-03</span>", rules);
            Assert.Equal(3, records.Count);
            Assert.Equal(new[] { "2026-01-03" }, records[2].TagDates);
        }

        [Fact]
        public void GetNextPageUrl1_NormalizesTheNextLink_OrGivesEmpty()
        {
            // Relative links below are resolved against this page's folder.
            string current = "http://127.0.0.1:8080/list/page1.html";

            Assert.Equal("http://127.0.0.1:8080/list/page2.html",
                GetUrl.GetNextPageUrl1(current, "<a href=\"page2.html\">下一页</a>"));
            // A root-relative link keeps the host, and entity text before the link word still
            // marks it as the next link.
            Assert.Equal("http://127.0.0.1:8080/list/page3.html",
                GetUrl.GetNextPageUrl1(current, "<a href='/list/page3.html'>&gt;下一页</a>"));
            Assert.Equal("http://127.0.0.1:8080/list/page3.html",
                GetUrl.GetNextPageUrl1("http://127.0.0.1:8080/list/2026/page2.html", "<a href=\"/list/page3.html\">下一页</a>"));
            // A relative link into a subfolder goes under the current folder.
            Assert.Equal("http://127.0.0.1:8080/list/2026/page4.html",
                GetUrl.GetNextPageUrl1(current, "<a href=\"2026/page4.html\">下一页</a>"));
            Assert.Equal("http://other/p.html", GetUrl.GetNextPageUrl1(current, "<a href=\"http://other/p.html\">下一页</a>"));
            // A page with only a previous-page link gives an empty string, which ends the
            // collecting loop.
            Assert.Equal("", GetUrl.GetNextPageUrl1(current, "<a href=\"page0.html\">上一页</a>"));
        }

        [Fact]
        public void GetNextPageUrl_CollectsPageLinksBetweenMarkersOnce_ElseTheNextLink()
        {
            string current = "http://127.0.0.1:8080/list/page1.html";
            // Links between the previous and next links are returned unresolved and once each:
            // page1 appears twice but is listed once, and the single-quoted href counts.
            string pager = "<a href=\"page0.html\">上一页</a> <a href=\"page1.html\">1</a> <a href='page2.html'>2</a>"
                         + " <a href=\"page1.html\">首</a> <a href=\"page2.html\">下一页</a>";

            Assert.Equal(new[] { "page1.html", "page2.html" }, GetUrl.GetNextPageUrl(current, pager));
            // Without a previous-page link the result falls back to the resolved next link alone.
            Assert.Equal(new[] { "http://127.0.0.1:8080/list/page2.html" },
                GetUrl.GetNextPageUrl(current, "<a href=\"page2.html\">下一页</a>"));
            Assert.Equal(new[] { "http://other/page2.html" },
                GetUrl.GetNextPageUrl(current, "<a href=\"http://other/page2.html\">下一页</a>"));
            // Unquoted hrefs are read here too.
            Assert.Equal(new[] { "page1.html", "page2.html" },
                GetUrl.GetNextPageUrl(current, "<a href=page0.html>上一页</a> <a href=page1.html>1</a> <a href=page2.html>下一页</a>"));
        }

        [Fact]
        public void GetContentUrl_TakesQuotedLinks_WithoutFragments()
        {
            string html = "<a href=\"a.html\">a</a><a href = 'http://h/b.html'>b</a><a href=\"#top\">t</a><a href=\"c.html#x\">c</a>";

            // Single quotes and spaces around the equals sign are accepted, while both links with
            // a fragment are dropped entirely, so c.html does not appear.
            Assert.Equal(new[] { "a.html", "http://h/b.html" }, GetUrl.GetContentUrl(html));
        }

        [Fact]
        public void TextBetweenMarkers()
        {
            string html = "<td>1</td><td> 2 </td><td>3</td>";

            Assert.Equal("x", GetUrl.GetMiddleContent("a[x]b", "[", "]"));
            // An end marker before the start marker gives an empty string, as does a missing end
            // marker.
            Assert.Equal("", GetUrl.GetMiddleContent("a]x[b", "[", "]"));
            Assert.Equal("", GetUrl.GetMiddleContent("a[x", "[", "]"));
            // The list form trims each value, the string form joins them with no separator, and
            // the first-match form gives only the first or an empty string when nothing matches.
            Assert.Equal(new[] { "1", "2", "3" }, GetUrl.GetContent(html, "<td>", "</td>"));
            Assert.Equal("123", GetUrl.GetTagContent(html, "<td>", "</td>"));
            Assert.Equal("1", GetUrl.GetTagContent1(html, "<td>", "</td>"));
            Assert.Equal("", GetUrl.GetTagContent1(html, "<th>", "</th>"));
        }
    }
}
