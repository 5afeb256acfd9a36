/*
 * Contract whose single parameterless method returns a location as a string.
 */
namespace DraroZo
{
    public interface IContent
    {
        string ContentLocation();
    }
}
