namespace MVVM.ViewModels
{
    /// <summary>
    /// 用于控制更新事项以及实现统一的操作
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public abstract class ObservablePresenterBase<T> : ObservableMemoCollection<T>
    {
    }
}
