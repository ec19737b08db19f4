/*
 * Scrapes HTML text with regular expressions and plain string searches: it pulls href values out
 * of a page, finds the next-page link of a paged listing, cuts out text between start and end
 * markers, and strips tags. The two next-page methods look for an anchor labelled 下一页 and pass any
 * link not starting with "http" to NormalizeUrl, which builds an address from the current page's
 * URL. The marker methods share one lookbehind/lookahead pattern, and the rule-based GetTagContent
 * also runs each match through ExtractTable.ExecuteText. Every method is static and keeps no state
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TorvoTra.Lib
{
    class GetUrl
    {
        /// <summary>
        /// 提取html中的链接
        /// </summary>
        public static List<string> GetContentUrl(string str)
        {
            List<string> allUrl = new List<string>();

            // Only quoted values with no '#', '>' or quote inside are taken, so a link like
            // href="p.html#top" yields nothing at all; either quote character may open or close
            // the value.
            string pattern = "href[ ]*=[ ]*[\"'][^\"'#>]+[\"']";

            Regex re = new Regex(pattern, RegexOptions.Multiline);
            MatchCollection matches = re.Matches(str);

            if (matches.Count > 0)
            {
                for (int i = 0; i < matches.Count; i++)
                {
                    // Because the value holds no quote, the text after the first quote minus the
                    // trailing one is exactly the value: href='a/b.html' gives a/b.html.
                    string str1 = matches[i].ToString().Trim();
                    if (str1.Contains("\'"))
                    {
                        int first = str1.IndexOf("\'") + 1;
                        str1 = str1.Substring(first, str1.Length - str1.IndexOf("\'") - 1);
                        if (str1.EndsWith("'") | str1.EndsWith("\""))
                            str1 = str1.Substring(0, str1.Length - 1);
                        allUrl.Add(str1);
                    }
                    else if (str1.Contains("\""))
                    {
                        int first = str1.IndexOf("\"") + 1;
                        str1 = str1.Substring(first, str1.Length - str1.IndexOf("\"") - 1);
                        if (str1.EndsWith("'") | str1.EndsWith("\""))
                            str1 = str1.Substring(0, str1.Length - 1);
                        allUrl.Add(str1);
                    }
                }
            }

           
            return allUrl;
        }

        /// <summary>
        /// 获取下一页链接
        /// </summary>
        /// <param name="pageSource">当前页面源码</param>
        /// <returns>下一页链接</returns>
        public static List<string> GetNextPageUrl(string currentUrl, string pageSource)
        {
            List<string> allUrl = new List<string>();

            // 上一页 and 下一页 are the previous-page and next-page labels searched for in the page
            // text.
            string up = "上一页";
            string down = "下一页";

            string str2 = pageSource;

            // With both labels present, links come from the stretch between the last 上一页 and the
            // last 下一页 after it, where a pager keeps its page links; if no 下一页 follows the last
            // 上一页, the list stays empty.
            if ((pageSource.Contains(up)) & (pageSource.Contains(down)))
            {
                str2 = str2.Substring(str2.LastIndexOf(up), str2.Length - str2.LastIndexOf(up));
                if (str2.Contains(down))
                {
                    str2 = str2.Substring(0, str2.LastIndexOf(down));
                    // Matches quoted or unquoted href values; the '|' inside the character classes
                    // is a literal character, not alternation.
                    string pattern2 = "(href[ ]*=[ ]*(['|\"][^'|\"]*['|\"]?|[^'|\"\\s>]*))";
                    Regex re2 = new Regex(pattern2, RegexOptions.Multiline);
                    MatchCollection matches2 = re2.Matches(str2);
                    for (int i = 0; i < matches2.Count; i++)
                    {
                        string urlFinall2 = matches2[i].ToString().Trim();

                        // Keeps the text between the first quote and the next one, while an
                        // unquoted value is everything after '=' trimmed. Duplicates are dropped,
                        // and these links are returned as found, without NormalizeUrl.
                        if (urlFinall2.Contains("\""))
                        {
                            urlFinall2 = urlFinall2.Substring(urlFinall2.IndexOf("\"") + 1, urlFinall2.Length - urlFinall2.IndexOf("\"") - 1);
                            urlFinall2 = urlFinall2.Substring(0, urlFinall2.IndexOf("\""));
                        }
                        else if (urlFinall2.Contains("\'"))
                        {
                            urlFinall2 = urlFinall2.Substring(urlFinall2.IndexOf("\'") + 1, urlFinall2.Length - urlFinall2.IndexOf("\'") - 1);
                            urlFinall2 = urlFinall2.Substring(0, urlFinall2.IndexOf("\'"));
                        }
                        else
                        {
                            urlFinall2 = urlFinall2.Substring(urlFinall2.IndexOf("=") + 1).Trim();
                        }

                        if (!(allUrl.Contains(urlFinall2)))
                            allUrl.Add(urlFinall2);
                    }
                }
            }
            else
            {
                
                // Without both labels, only an anchor whose text starts right after its '>' with
                // 下一页 is read; the greedy .* runs to the last '<' on that line, and all such
                // matches are concatenated before the first href is taken.
                string str1 = "";
                string urlFinall = "";

                string anchorPattern = "<a[^>]*>下一页.*<";
                Regex reUrlpatt = new Regex(anchorPattern, RegexOptions.Multiline);
                MatchCollection urlMatches = reUrlpatt.Matches(str2);
                for (int i = 0; i < urlMatches.Count; i++)
                {
                    str1 += urlMatches[i].ToString();
                }


                string urlPatt = @"(href=('|"")(.*?)('|""))";
                Regex reHref = new Regex(urlPatt, RegexOptions.Multiline);
                Match match = reHref.Match(str1);
                urlFinall = match.Groups[3].Value;

                if (!(urlFinall.StartsWith("http")))
                {
                    urlFinall = NormalizeUrl(currentUrl, urlFinall);
                }

                allUrl.Add(urlFinall);
            }
           

            return allUrl;
        }


        /// <summary>
        /// 获取下一页链接
        /// </summary>
        /// <param name="currentUrl">当前Url</param>
        /// <param name="pageSource">当前页面源码</param>
        /// <returns>下一页链接</returns>
        public static string GetNextPageUrl1(string currentUrl, string pageSource)
        {
            string str1 = "";
            string urlFinall = "";

            // Unlike the list version, any text without '<' may come before 下一页 inside the anchor,
            // such as spaces or an arrow.
            string anchorPattern = "<a[^>]*>[^<]*下一页.*<";
            Regex reUrlpatt = new Regex(anchorPattern, RegexOptions.Multiline);
            MatchCollection urlMatches = reUrlpatt.Matches(pageSource);
            for (int i = 0; i < urlMatches.Count; i++)
            {
                str1 += urlMatches[i].ToString();
            }

            // An empty concatenation means no next-page anchor was found, and "" is returned
            // without calling NormalizeUrl.
            if (str1 != "")
            {

                // The value must be followed directly by an optional quote and '>', so only an
                // href that is the tag's last attribute is read, e.g. <a class="n"
                // href="p2.html">; otherwise group 1 is empty and the directory of currentUrl
                // comes back.
                string urlPatt = @"href=['""]?([^>'""]*)['""]?>";
                Regex reHref = new Regex(urlPatt, RegexOptions.Multiline);
                Match match = reHref.Match(str1);
                urlFinall = match.Groups[1].Value;

                if (!(urlFinall.StartsWith("http")))
                {
                    urlFinall = NormalizeUrl(currentUrl, urlFinall);
                }
            }

            return urlFinall;
        }

        /// <summary>
        /// 规范化URL
        /// </summary>
        /// <param name="preUrl">前一个URL</param>
        /// <param name="currentURL">当前URL</param>
        /// <returns>规范化后的URL</returns>
        public static string NormalizeUrl(string preUrl, string currentURL)
        {
            string resultUrl = "";

            char[] chars = { '/' };
            string[] preUrls = preUrl.Split(chars);

            string[] currentUrls = currentURL.Split(chars);

            if (currentUrls.Length == 1)
            {
                for (int i = 0; i < preUrls.Length - 1; i++)
                {
                    resultUrl += preUrls[i] + "/";
                }

                resultUrl += currentURL;
            }
            else if (currentURL.StartsWith("/"))
            {
                // "scheme:", "" and the host: a root-relative link starts at the host.
                for (int i = 0; i < 3; i++)
                {
                    resultUrl += preUrls[i] + "/";
                }

                for (int j = 1; j < currentUrls.Length; j++)
                {
                    resultUrl += currentUrls[j] + "/";
                }

                // Drops the '/' appended after the final part.
                resultUrl = resultUrl.Substring(0, resultUrl.Length - 1);
            }
            else
            {
                for (int i = 0; i < preUrls.Length - 1; i++)
                {
                    resultUrl += preUrls[i] + "/";
                }

                for (int j = 0; j < currentUrls.Length; j++)
                {
                    resultUrl += currentUrls[j] + "/";
                }

                resultUrl = resultUrl.Substring(0, resultUrl.Length - 1);
            }

            return resultUrl;
        }


        /// <summary>
        /// 获取指定开始指定结束标签间内容
        /// </summary>
        /// <param name="str">转换字符串</param>
        /// <param name="start">指定开始字符串</param>
        /// <param name="end">指定结束字符串</param>
        /// <returns>开始结束标签间内容</returns>
        public static List<string> GetContent(string str, string start, string end)
        {
            

            // start and end are spliced in as regex syntax, not literal text, so metacharacters in
            // them need escaping. The lookarounds leave the markers out, and the lazy [.\s\S]*?
            // (any character, newlines included) stops at the first end after each start: start
            // "<b>", end "</b>" on "<b>x</b><b>y</b>" gives "x" and "y".
            string pattern = "(?<=(" + start + "))[.\\s\\S]*?(?=(" + end + "))";

            Regex r = new Regex(pattern, RegexOptions.Multiline);
            MatchCollection mc = r.Matches(str);

            List<string> allContent = new List<string>();
            foreach (Match m in mc)
            {
                allContent.Add(m.ToString().Trim());
            }

            return allContent;
        }


        public static List<TagDate> GetTagContent(string str, List<TabRules> rules)
        {
            List<TagDate> tagDates = new List<TagDate>();
            for (int ruleIndex = 0; ruleIndex < rules.Count; ruleIndex++)
            {
                // Only the start marker is trimmed; the end marker is used as given. Matching here
                // ignores case, unlike the other marker methods.
                string start = rules[ruleIndex].StartPostion.Trim();
                string end = rules[ruleIndex].EndPostion;

                string pattern = "(?<=(" + start + "))[.\\s\\S]*?(?=(" + end + "))";

                Regex r = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);
                MatchCollection mc = r.Matches(str);
                // The TagDate list grows to the largest number of matches so far. Each rule
                // writes its i-th match into the i-th TagDate.
                for (int i = tagDates.Count; i < mc.Count; i++)
                {
                    tagDates.Add(new TagDate());
                }

                string text = "";
                // Each TagDate collects one entry per rule that had at least i+1 matches, in rule
                // order: if rule A matches three times and rule B twice, the first two TagDates
                // hold two texts and the third holds one.
                for (int i = 0; i < mc.Count; i++)
                {
                    text = mc[i].Value.Trim();

                    text = ExtractTable.ExecuteText(text);

                    tagDates[i].TagDates.Add(text);
                }
            }
            return tagDates;

        }

        public static string GetTagContent(string str, string start, string end)
        {
            string result = "";

            // All matches are trimmed and joined with no separator; with no match the result is
            // empty.
            string pattern = "(?<=(" + start + "))[.\\s\\S]*?(?=(" + end + "))";

            Regex r = new Regex(pattern, RegexOptions.Multiline);
            
            MatchCollection mc = r.Matches(str);

            foreach (Match m in mc)
            {
                result += m.ToString().Trim();
            }

            return result;
        }

        public static string GetTagContent1(string str, string start, string end)
        {
            string result = "";

            string pattern = "(?<=(" + start + "))[.\\s\\S]*?(?=(" + end + "))";

            Regex r = new Regex(pattern, RegexOptions.Multiline);

            // Only the first match is used; when none is found the failed Match prints as an empty
            // string.
            Match m = r.Match(str);

            result = m.ToString().Trim();

            

            return result;
        }

        public static string GetMiddleContent(string str, string start, string end)
        {
            string result = str;

           start = start.Trim();
           end = end.Trim();

            // Plain text search, not regex. The first start must come before the first end,
            // otherwise the result is empty even if a later pair exists: "</b><b>x</b>" gives "".
            // For "a<b>x</b>" the first Substring yields "<b>x" and the second drops the marker,
            // leaving "x".
            if ((result.Contains(start)) && (result.Contains(end)) && (result.IndexOf(start) < result.IndexOf(end)))
            {
                result = result.Substring(result.IndexOf(start), result.IndexOf(end) - result.IndexOf(start));
                result = result.Substring(start.Length, result.Length - start.Length);
            }
            else
                result = "";
            return result;
        }

        /// <summary>  
        /// 利用正则表达式清除HTML标记  
        /// </summary>  
        /// <param name="htmlContent">HTML文本</param>  
        /// <returns>清除标记后的字符串</returns>  
        public static string DelHtmlMark(string htmlContent)
        {
            // Removes everything from each '<' to the next '>', so "<p>Hi</p>" becomes "Hi";
            // entities such as &amp; stay encoded and a '<' with no later '>' is kept.
            string pattern = @"<[^>]*>";
            Regex r = new Regex(pattern, RegexOptions.IgnoreCase); 
            htmlContent = r.Replace(htmlContent, ""); 
            return htmlContent;  
        } 
 
    }
}
