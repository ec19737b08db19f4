/*
 * Describes one tag rule as a name plus two independent pairs of start and end position strings,
 * one pair for the tag and one for pages.
 */
namespace TorvoTra.Lib
{
    public class TabRules
    {
        private string tagName = "";
        public string TagName
        {
            get { return tagName; }
            set { tagName = value; }
        }
        private string startPostion = "";
        public string StartPostion
        {
            get { return startPostion; }
            set { startPostion = value; }
        }

        private string endPostion = "";
        public string EndPostion
        {
            get { return endPostion; }
            set { endPostion = value; }
        }

        /// <summary>
        /// This pair is stored separately from StartPostion and EndPostion, and all five values
        /// default to empty and accept null without checks.
        /// </summary>
        private string pageStartPostion = "";
        public string PageStartPostion
        {
            get { return pageStartPostion; }
            set { pageStartPostion = value; }
        }
        private string pageEndPostion = "";
        public string PageEndPostion
        {
            get { return pageEndPostion; }
            set { pageEndPostion = value; }
        }
    }
}
