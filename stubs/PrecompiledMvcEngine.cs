// Stand-in for RazorGenerator.Mvc's PrecompiledMvcEngine (package RazorGenerator.Mvc, not served here):
// a view engine that finds the views compiled into an assembly by their [PageVirtualPath] and renders them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using System.Web.WebPages;

namespace RazorGenerator.Mvc
{
    public class PrecompiledMvcEngine : VirtualPathProviderViewEngine
    {
        private readonly Dictionary<string, Type> _views;

        public PrecompiledMvcEngine(Assembly assembly)
        {
            _views = assembly.GetTypes()
                .Where(t => typeof(WebViewPage).IsAssignableFrom(t) && t.IsDefined(typeof(PageVirtualPathAttribute)))
                .ToDictionary(t => t.GetCustomAttribute<PageVirtualPathAttribute>().VirtualPath, StringComparer.OrdinalIgnoreCase);
            AreaViewLocationFormats = AreaPartialViewLocationFormats = AreaMasterLocationFormats =
                new[] { "~/Areas/{2}/Views/{1}/{0}.cshtml", "~/Areas/{2}/Views/Shared/{0}.cshtml" };
            ViewLocationFormats = PartialViewLocationFormats = MasterLocationFormats =
                new[] { "~/Views/{1}/{0}.cshtml", "~/Views/Shared/{0}.cshtml" };
        }

        protected override bool FileExists(ControllerContext controllerContext, string virtualPath)
        {
            return _views.ContainsKey(virtualPath);
        }

        /// <summary>
        /// masterPath is ignored here, and Render passes no start page; RazorGenerator's own view
        /// uses masterPath as the layout and runs _ViewStart pages for full views.
        /// </summary>
        protected override IView CreateView(ControllerContext controllerContext, string viewPath, string masterPath)
        {
            return new PrecompiledView(_views[viewPath], viewPath);
        }

        protected override IView CreatePartialView(ControllerContext controllerContext, string partialPath)
        {
            return new PrecompiledView(_views[partialPath], partialPath);
        }

        private class PrecompiledView : IView
        {
            private readonly Type _type;
            private readonly string _virtualPath;

            public PrecompiledView(Type type, string virtualPath)
            {
                _type = type;
                _virtualPath = virtualPath;
            }

            public void Render(ViewContext viewContext, TextWriter writer)
            {
                var page = (WebViewPage)Activator.CreateInstance(_type);
                page.VirtualPath = _virtualPath;
                page.ViewContext = viewContext;
                page.ViewData = viewContext.ViewData;
                page.InitHelpers();
                page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, null);
            }
        }
    }
}
