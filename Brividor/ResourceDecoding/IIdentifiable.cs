/*
 * Internal contract for an object with a readable and writable int Identifier.
 */
namespace ResourceDecoding
{
    internal interface IIdentifiable
    {
        int Identifier { get; set; }
    }
}
