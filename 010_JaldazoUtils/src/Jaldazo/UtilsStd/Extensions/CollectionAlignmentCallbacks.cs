namespace Jaldazo.UtilsStd.Extensions
{
    /// <summary>
    /// Callbacks of CollectionAlignment: run after an item was added to or removed from the
    /// target, for an item present in both lists, to compare two items and to convert a new
    /// source item into the target type.
    /// </summary>
    public delegate void ItemAddedCallback<T>(T addedItem);

    public delegate void ItemRemovedCallback<T>(T removedItem);

    public delegate void SameItemCallback<T>(T targetItem, T sourceItem);

    public delegate void SameItemCallback<TTarget, TSource>(TTarget targetItem, TSource sourceItem);

    public delegate bool AreItemsEqualCallback<T>(T targetItem, T sourceItem);

    public delegate bool AreItemsEqualCallback<TTarget, TSource>(TTarget targetItem, TSource sourceItem);

    public delegate TTarget ConvertNewItemCallback<TSource, TTarget>(TSource sourceItem);
}
