namespace TorvoTra.Lib
{
    public enum OptionType
    {
        taskName = 0,
        taskSavePath = 1,
        startPostion = 2,
        endPostion = 3,
        delHtmlMark = 4
    }
}
