/*
 * Five command-line switch kinds, numbered 0 (Simple) to 4 (PostChar).
 */
namespace SevenZip.CommandLineParser
{
    public enum SwitchType
    {
        Simple,
        PostMinus,
        LimitedPostString,
        UnLimitedPostString,
        PostChar
    }
}
