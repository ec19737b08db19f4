/*
 * Holds a settable list of strings and starts with an empty list.
 */
using System.Collections.Generic;

namespace TorvoTra.Lib
{
    public class TagDate
    {
        //表示第几行，第几个标签
        private List<string> tagDates = new List<string>();

        public List<string> TagDates
        {
            get { return tagDates; }
            set { tagDates = value; }
        }
    }
}
