/*
 * Checks AccessWeb's page fetching against a local test server: decoding by the header's charset,
 * finding a charset in a meta tag when the header has none, the ASCII fallback, and how a cookie
 * string is split into separate cookies.
 */
using System.Text;
using TorvoTra.Lib;
using Xunit;

namespace DalvoTia.Tests
{
    public class AccessWebTests
    {
        [Fact]
        public void GetHtml2_DecodesWithHeaderCharset_TwoPagesInARowFromOneHost()
        {
            using (TestServer server = new TestServer())
            {
                string type = "text/html; charset=utf-8";
                string url1 = server.Add("page1.html", type, Encoding.UTF8.GetBytes("<p>第一页</p>"));
                string url2 = server.Add("page2.html", type, Encoding.UTF8.GetBytes("<p>第二页</p>"));

                // Two requests in a row to the same host must both succeed and decode UTF-8 text.
                Assert.Equal("<p>第一页</p>", AccessWeb.GetHtml2(url1));
                Assert.Equal("<p>第二页</p>", AccessWeb.GetHtml2(url2));
            }
        }

        [Fact]
        public void GetPageEncoding_FindsMetaCharsetWhenHeaderHasNone_ElseAscii()
        {
            using (TestServer server = new TestServer())
            {
                string html = "<html><head>\n<meta http-equiv=\"Content-Type\" content=\"text/html; charset=gb2312\">\n</head><body>新闻</body></html>";
                // The header carries no charset and the bytes are gb2312, so only the meta tag can
                // name the encoding.
                string gbUrl = server.Add("gb.html", "text/html", Encoding.GetEncoding("gb2312").GetBytes(html));
                string plainUrl = server.Add("plain.html", "text/html", Encoding.ASCII.GetBytes("<html>plain</html>"));

                Assert.Equal("gb2312", AccessWeb.GetPageEncoding(gbUrl).WebName);
                Assert.Equal(html, AccessWeb.GetHtml2(gbUrl));
                // With no charset in header or page, the encoding falls back to ASCII.
                Assert.Equal(Encoding.ASCII, AccessWeb.GetPageEncoding(plainUrl));
            }
        }

        [Fact]
        public void GetHtmlWithCookie_SendsEachCookie_SplitBySemicolonOrAmpersand()
        {
            using (TestServer server = new TestServer())
            {
                string url = server.Add("list.html", "text/html", Encoding.UTF8.GetBytes("<p>会员</p>"));

                // A semicolon followed by a space separates cookies; both must reach the server.
                Assert.Equal("<p>会员</p>", AccessWeb.GetHtmlWithCookie(url, "a=1; b=2", Encoding.UTF8));
                Assert.Contains("a=1", server.LastCookie);
                Assert.Contains("b=2", server.LastCookie);

                // A trailing semicolon still sends the single cookie.
                Assert.Equal("<p>会员</p>", AccessWeb.GetHtmlWithCookie(url, "e=5;", Encoding.UTF8));
                Assert.Contains("e=5", server.LastCookie);

                // An ampersand also separates cookies, and a value keeps its own equals sign, so d
                // arrives as x=y.
                AccessWeb.GetHtmlWithCookie(url, "c=3&d=x=y", Encoding.UTF8);
                Assert.Contains("c=3", server.LastCookie);
                Assert.Contains("d=x=y", server.LastCookie);
            }
        }
    }
}
