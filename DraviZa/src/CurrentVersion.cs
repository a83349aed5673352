/*
 * Derives the display version strings from one numeric constant.
 */
namespace DraviZa
    {
    public class CurrentVersion
        {
        public const uint CURRENT_VERSION = 2101;
        /// <summary>
        /// 2101 / 1000 with N3 gives 2.101.
        /// </summary>
        public static readonly string VERSION = string.Format("{0:N3}", (decimal)CURRENT_VERSION/1000);
        public static readonly string APP_VERSION = "DROID Vsn " + VERSION;
        }
    }
