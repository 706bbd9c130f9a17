// Stands in for FreshMvvm's FreshPageModelResolver: creates the page that the mapper names for a page model and binds the two.
using System;
using Xamarin.Forms;

namespace FreshMvvm
{
    public interface IFreshPageModelMapper
    {
        /// <summary>The assembly-qualified name of the page type shown for this page-model type.</summary>
        string GetPageTypeName(Type pageModelType);
    }

    public static class FreshPageModelResolver
    {
        public static IFreshPageModelMapper PageModelMapper { get; set; }

        /// <summary>Resolves T from FreshIOC (constructor injection) and returns its page, bound and initialised with initData.</summary>
        public static Page ResolvePageModel<T>(object initData = null) where T : FreshBasePageModel
        {
            return ResolvePageModel(initData, FreshIOC.Container.Resolve<T>());
        }

        public static Page ResolvePageModel<T>(object data, T pageModel) where T : FreshBasePageModel
        {
            if (PageModelMapper == null)
            {
                throw new InvalidOperationException("FreshPageModelResolver.PageModelMapper is not set.");
            }
            string pageTypeName = PageModelMapper.GetPageTypeName(pageModel.GetType());
            Type pageType = Type.GetType(pageTypeName)
                ?? throw new InvalidOperationException($"No page type {pageTypeName} for {pageModel.GetType().FullName}.");
            var page = (Page)Activator.CreateInstance(pageType);
            pageModel.Bind(page, data);
            return page;
        }
    }
}
