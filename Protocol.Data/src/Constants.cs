/*
 * Holds one shared integer constant: a default reply maximum of 20.
 */
namespace Protocol.Data
{
    public class Constants
    {
        public const int DEFAULT_REPLY_MAX = 20;
    }
}
