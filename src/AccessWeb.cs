/*
 * Fetches web pages over HTTP and returns their text. GetPageEncoding sends its own request to
 * find a charset, first from the Content-Type header and then from a meta tag in the body, and
 * falls back to ASCII. GetHtml decodes with an encoding the caller passes in. GetHtml2 asks
 * GetPageEncoding for the encoding, which adds a separate request to the same URL besides the one
 * for the content. GetHtmlWithCookie turns a raw cookie string into a cookie container and sends a
 * GET with it.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
namespace TorvoTra.Lib
{
    class AccessWeb
    {
        /// <summary>
        /// 得到网页编码
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public static Encoding GetPageEncoding(string url)
        {
            // Uses the current user's default credentials; this response is only used to find the
            // encoding and is closed before the method returns.
            HttpWebRequest httpWReq = (HttpWebRequest)WebRequest.Create(url);
            httpWReq.Credentials = CredentialCache.DefaultCredentials;
            HttpWebResponse httpWResp = (HttpWebResponse)httpWReq.GetResponse();
            string charset = null;
            //从返回请求中读取编码
            string contenttype = httpWResp.Headers["content-type"];
            if (contenttype != null)
            {
                contenttype = contenttype.ToLower();
                // The charset is everything after the first '=' in the lowercased header:
                // "text/html; charset=utf-8" finds "charset" at 11 and yields "utf-8". A header
                // starting with "charset" gives index 0 and is skipped.
                int i = contenttype.IndexOf("charset");
                if (i > 0)
                    charset = contenttype.Substring(contenttype.IndexOf("=") + 1);
            }
            //如果上面没读取到编码，就匹配网页meta获取编码
            if (charset == null)
            {
                Stream s = httpWResp.GetResponseStream();
                StreamReader sr = new StreamReader(s);
                string str;
                // The content attribute must hold charset=; the code group runs to whitespace,
                // then backtracks to end before the quote that opened content, so
                // content="text/html; charset=gb2312" gives "gb2312".
                Regex reg =
                   new Regex(@"<meta.*? content=(['""]?).*?charset=(?<code>[^\s]+)\1.*?>", RegexOptions.IgnoreCase);
                // Stops at the first matching line, so a meta tag split across lines is not found
                // and the rest of the body is left unread.
                while ((str = sr.ReadLine()) != null)
                {
                    if (reg.IsMatch(str))
                    {
                        Match m = reg.Match(str);
                        charset = m.Groups["code"].Value;
                        break;
                    }
                }
                sr.Close();
            }
            httpWResp.Close();
            // ASCII is kept when no charset was found and when Encoding.GetEncoding rejects the
            // name.
            Encoding coding = Encoding.ASCII;
            if (charset != null)
            {
                try
                {
                    coding = Encoding.GetEncoding(charset);
                }
                catch
                {
                    coding = Encoding.ASCII;
                }
            }
            return coding;
        }
        /// <summary>
        /// 获取网页html
        /// </summary>
        /// <param name="encode"></param>
        /// <param name="URL"></param>
        /// <returns></returns>
        public static string GetHtml(Encoding encode, string URL)
        {
            System.Net.WebRequest request = System.Net.WebRequest.Create(URL);
            request.Credentials = System.Net.CredentialCache.DefaultCredentials;
            request.Timeout = 60000;
            System.Net.WebResponse res = request.GetResponse();
            // The whole body is decoded with the caller's encoding, and the response's own charset
            // is not consulted.
            string html = new StreamReader(res.GetResponseStream(), encode).ReadToEnd();
            try { request.GetResponse().Close(); }
            catch (WebException e) { throw e; }
            return html;
        }
        /// <summary>
        /// 获取网页html
        /// </summary>
        /// <param name="URL"></param>
        /// <returns></returns>
        public static string GetHtml2(string URL)
        {
            // Only the exact empty string skips the request and returns "".
            if (URL!="")
            {
                 System.Net.WebRequest request = System.Net.WebRequest.Create(URL);
            request.Credentials = System.Net.CredentialCache.DefaultCredentials;
            request.Timeout = 60000;
            System.Net.WebResponse res = request.GetResponse();
            // Neither this method nor GetPageEncoding catches network errors, so a failure in the
            // extra request reaches the caller.
            Encoding encode = GetPageEncoding(URL);
            string html = new StreamReader(res.GetResponseStream(), encode).ReadToEnd();
            try { request.GetResponse().Close(); }
            catch (WebException e) { throw e; }
            return html;

            }
            else
            {
               
                return "";
            }
           
        }

        /// <summary>
        /// cookieString is a raw Cookie header string of "name=value" pairs split by ';'; pairs joined by
        /// '&amp;' are split too.
        /// </summary>
        public static string GetHtmlWithCookie(string url, string cookieString, System.Text.Encoding webcode)
        {
    // Every exception, from a malformed cookie piece to a failed request, ends in the catch below,
    // so callers get "" both on failure and for an empty page.
    try
            {               
          HttpWebRequest hwr = (HttpWebRequest)WebRequest.Create(url);
           hwr.Referer=url;
            CookieContainer cookieContainer = new CookieContainer();         
            CookieCollection MycookieCollection = new CookieCollection();
            foreach (string cookie in cookieString.Split(';'))//分割每个单独的Cookie            
            {
                string needcookie = cookie.Trim();
                // An empty piece, as after a trailing ';', holds no cookie.
                if (needcookie == "")
                    continue;
                // IndexOf > 0 means an '&' in first position is not taken as a separator.
                // "a=1&b=2" adds a=1 and b=2.
                if (needcookie.IndexOf("&")>0)
                {
                    //说明有多个Cookie是以&符号联系在一起
                    foreach (string each in needcookie.Split('&'))
                    {
                        string eachcookie = each.Trim();
                        if (eachcookie.Contains(","))
                            eachcookie = eachcookie.Replace(",", "");
                    
                        // The value is everything after the first '=', so "k=a=b" gives k with
                        // value "a=b". With no '=' IndexOf is -1, and name and value are both the
                        // whole piece, so "abc" becomes abc=abc.
                        string cookieValue = eachcookie.Substring(eachcookie.IndexOf("=") + 1, eachcookie.Length - eachcookie.IndexOf("=") - 1);
                        if (cookieValue.Contains(","))
                            cookieValue = cookieValue.Replace(",", "");
                        MycookieCollection.Add(new Cookie(eachcookie.Split('=')[0].Trim(), cookieValue, "/"));
                  
                    }
                }
                else
                {
                    string singleCookie = needcookie; //记录单个Cookie
                    if (singleCookie.Contains(","))
                        singleCookie = singleCookie.Replace(",", "");
                  
                    // Only the part between the first and second '=' is kept, and a piece with no
                    // '=' throws here.
                    MycookieCollection.Add(new Cookie(singleCookie.Split('=')[0].Trim(), singleCookie.Split('=')[1].Trim(), "/"));//添加Cookie到集合中
                }

            }
        
           // Binding the cookies to the requested URL makes the container send them with this
           // request.
           cookieContainer.Add(new Uri(url), MycookieCollection);//把Cookiel添加给Cookie容器中                     
            hwr.CookieContainer = cookieContainer;
            hwr.Accept = "*/*";         
            hwr.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; GTB6; .NET CLR 2.0.50727; CIBA)";
            hwr.Method = "GET";
            hwr.ContentType = "application/x-www-form-urlencoded";
            hwr.Timeout = 60000;
            hwr.KeepAlive = true;
            hwr.UseDefaultCredentials = true;
            HttpWebResponse res = (HttpWebResponse)hwr.GetResponse();
                System.IO.Stream sm = res.GetResponseStream();
                 StreamReader sr = new StreamReader(sm, webcode);
              string html = sr.ReadToEnd();                     
                     sr.Close();
                     sr.Dispose();
                 return html;
            }
    catch (Exception exp)
            {
              // The error is shown to the user instead of being thrown.
              Helper.MsgBox (exp.Message);
              return "";
            }
        }


        
    }
}
