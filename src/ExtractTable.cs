using System.Web;

namespace TorvoTra.Lib
{
    /// <summary>
    /// 提取HTML片段中的纯文本
    /// </summary>
    class ExtractTable
    {
        /// <summary>
        /// 去掉HTML标记并解码HTML实体
        /// </summary>
        /// <param name="text">HTML片段</param>
        /// <returns>纯文本</returns>
        public static string ExecuteText(string text)
        {
            text = GetUrl.DelHtmlMark(text);
            text = HttpUtility.HtmlDecode(text);
            return text.Trim();
        }
    }
}
