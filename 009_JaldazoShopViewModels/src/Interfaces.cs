using System.Collections.Generic;
using System.ComponentModel;

namespace Jaldazo.Shop.ViewModels
{
    /// <summary>
    /// Marks the shop's view models.
    /// </summary>
    public interface IViewModel
    {
    }

    public interface IImageUrl
    {
        string ImageUrl { get; }
    }

    /// <summary>
    /// What it takes to navigate to a target.
    /// </summary>
    public interface INavigatable
    {
        int Id { get; }
        ReferenceTypeEnum ReferenceType { get; }
    }

    public interface INavigatableParameters
    {
        Dictionary<string, object> Parameters { get; }
    }

    public interface IText
    {
        string Text { get; }
    }

    public interface ISelectable : INotifyPropertyChanged
    {
        bool Selected { get; set; }
    }
}
