/*
 * Contract for looking up a text by a string ID, as taken by FileLocalizator's constructor.
 */
namespace Library
{
    public interface ITextProvider
    {
        string get(string ID);
    }
}
