/*
 * Per-item change states that ObservableMemoCollection records for each element.
 */
namespace MVVM.ViewModels
{
    public enum ModelAction
    {
        Add = 0,
        Edit = 1,
        Remove = 2,
        Replaced = 3,
        Null = 4,
    }
}
