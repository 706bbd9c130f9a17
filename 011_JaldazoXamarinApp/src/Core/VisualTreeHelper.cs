/*
 * Collects all descendants of a given type under a Xamarin.Forms element by reflection. Elements
 * exposing a Content property are followed through that property alone, others through a Children
 * collection. The search recurses into each child depth first and yields a match before its own
 * descendants; the starting element itself is never yielded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;

namespace Jaldazo.XamarinApp.Core
{

    public static class VisualTreeHelper
    {
        /// <summary>
        /// Results are produced lazily, so the tree is walked only as far as the caller enumerates.
        /// </summary>
        public static IEnumerable<T> GetChildren<T>(this Element element) where T: Element
        {
            IEnumerable<System.Reflection.PropertyInfo> props = element.GetType().GetRuntimeProperties();
            // Any type with a Content property, not only ContentPage, takes this branch; null or
            // non-Element content yields nothing, and Children is then not checked.
            System.Reflection.PropertyInfo prop = props.FirstOrDefault(w => w.Name == nameof(ContentPage.Content));
            
            if(prop != null)
            {
                Element content = prop.GetValue(element) as Element;

                if (content != null)
                {
                    if (content is T)
                    {
                        yield return content as T;
                    }

                    foreach (var cont in content.GetChildren<T>())
                    {
                        yield return cont;
                    }
                }
            }
            else
            {
                System.Reflection.PropertyInfo childrenProperty = props.FirstOrDefault(w => w.Name == nameof(Layout<View>.Children));
                if(childrenProperty != null)
                {
                    System.Collections.IEnumerable elements = childrenProperty.GetValue(element) as System.Collections.IEnumerable;
                    foreach (object item in elements)
                    {
                        Element content = item as Element;
                        if (content != null)
                        {
                            if (content is T)
                            {
                                yield return content as T;
                            }

                            foreach (var cont in content.GetChildren<T>())
                            {
                                yield return cont;
                            }
                        }
                    }
                }
            }
        }
    }
}
