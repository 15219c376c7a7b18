/*
 * Internal contract for an object with a readable and writable string Memo.
 */
namespace ResourceDecoding
{
    internal interface IMemoHolder
    {
        string Memo { get; set; }
    }
}
