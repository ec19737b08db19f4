/*
 * Holds the settings for one collection task as plain properties: a name, save path, cookie text,
 * thread count, pause between two connections, depth, page counts and a list of tag rules. Each
 * property only reads or writes its backing field, with no checks, so any value, including null,
 * zero or a negative number, is stored as given.
 */
using System.Collections.Generic;

namespace TorvoTra.Lib
{
    public class Option
    {
        private string taskName = "";
        public string TaskName
        {
            get { return taskName; }
            set { taskName = value; }
        }

        /// <summary>
        /// 数据保存路径
        /// </summary>
        private string taskDateSavePath = "";
        /// <summary>
        /// 数据保存路径
        /// </summary>
        public string TaskDateSavePath
        {
            get { return taskDateSavePath; }
            set { taskDateSavePath = value; }
        }

        private string cookies = "";
        public string Cookies
        {
            get { return cookies; }
            set { cookies = value; }
        }
        /// <summary>
        /// 线程数量
        /// </summary>
        private int threadNumber = 1;

        public int ThreadNumber
        {
            get { return threadNumber; }
            set { threadNumber = value; }
        }

        /// <summary>
        /// Defaults to 1; no unit or limit is applied here, and the setter stores whatever it
        /// receives.
        /// </summary>
        private int timeThreadSleepBetweenTwoConnect = 1;

        public int TimeThreadSleepBetweenTwoConnect
        {
            get { return timeThreadSleepBetweenTwoConnect; }
            set { timeThreadSleepBetweenTwoConnect = value; }
        }
        private int webCollectDepth = 0;
        /// <summary>
        /// 采集的深度
        /// </summary>
        public int WebCollectDepth
        {
            get { return webCollectDepth; }
            set { webCollectDepth = value; }
        }

        private int numPage = 1;
        public int NumPage
        {
            get { return numPage; }
            set { numPage = value; }
        }
        /// <summary>
        /// Starts at 1, like NumPage, but nothing in this class keeps it at or below NumPage.
        /// </summary>
        private int numCurrentPage = 1;
        public int NumCurrentPage
        {
            get { return numCurrentPage; }
            set { numCurrentPage = value; }
        }

        /// <summary>
        /// 标签规则列表
        /// </summary>
        private List<TabRules> tagRules = new List<TabRules>();
        /// <summary>
        /// 标签规则列表
        /// </summary>
        public List<TabRules> TagRules
        {
            // The getter returns the live list rather than a copy, so adding rules through it
            // changes this Option directly; the setter replaces the reference and accepts null.
            get { return tagRules; }
            set { tagRules = value; }
        }

    }
}
