/*
 * Declares an empty model class that has no members or behavior.
 */
namespace MVVM.Domains
{
    public class PlaceholderModel
    {
    }
}
