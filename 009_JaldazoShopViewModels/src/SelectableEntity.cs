/*
 * A selectable item that also holds one entity of any type T.
 */
namespace Jaldazo.Shop.ViewModels
{
    public class SelectableEntity<T> : SelectableItem
    {
        private T _entity;

        public T Entity
        {
            get => _entity;
            set => SetProperty(ref this._entity, value);
        }
    }
}
