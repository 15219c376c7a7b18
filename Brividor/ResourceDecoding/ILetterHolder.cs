/*
 * Internal contract for an object with a readable and writable string Letter.
 */
namespace ResourceDecoding
{
    internal interface ILetterHolder
    {
        string Letter { get; set; }
    }
}
