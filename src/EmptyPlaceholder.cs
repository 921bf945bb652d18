/*
 * Declares an empty public class in the namespace shared with the extractor.
 */
namespace FileStream
{
    public class EmptyPlaceholder
    {
    }
}
