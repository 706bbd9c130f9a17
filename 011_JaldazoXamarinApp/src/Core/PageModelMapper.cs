using System;
using FreshMvvm;

namespace Jaldazo.XamarinApp.Core
{
    /// <summary>
    /// Finds the page of a page model by name: the page model's name without its "Model" ending
    /// (SplashPageModel gives SplashPage, RemoveFreeSamplesPopupModel gives RemoveFreeSamplesPopup),
    /// in the given namespace and assembly.
    /// </summary>
    public class PageModelMapper : IFreshPageModelMapper
    {
        private readonly string _pageNamespace;
        private readonly string _pageAssembly;

        public PageModelMapper(string pageNamespace, string pageAssembly)
        {
            _pageNamespace = pageNamespace;
            _pageAssembly = pageAssembly;
        }

        public string GetPageTypeName(Type pageModelType)
        {
            string name = pageModelType.Name;
            if (name.EndsWith("Model", StringComparison.Ordinal))
                name = name.Substring(0, name.Length - "Model".Length);
            return $"{_pageNamespace}.{name}, {_pageAssembly}";
        }
    }
}
