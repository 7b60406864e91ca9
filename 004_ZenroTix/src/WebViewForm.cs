/*
 * Gives a public static NLog logger named after this class.
 */
using NLog;

namespace ZenroTix
{
    class WebViewForm
    {
        public static readonly Logger Logger = LogManager.GetCurrentClassLogger();
    }
}
