/*
 * Shared settings: the XML declaration encoding and the lock wait in milliseconds.
 */
namespace TorvoTra.Lib
{
    class PublicConst
    {
        public static string encodingType = "GB2312";

        public static int DefaultMutexTimeout = 5000;
    }
}
