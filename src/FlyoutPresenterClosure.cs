/*
 * Builds the flyout presenter theme: a content presenter showing the flyout's content, wrapped by
 * Framed, the same wrapper used by the menu flyout and submenu popups. The public theme delegates
 * to BasedOn with a style key.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class FlyoutPresenterClosure
        {
            public static object BuildFlyoutPresenterStyle(IServiceProvider serviceProvider) => Theme(typeof(FlyoutPresenter), serviceProvider, &BuildFlyoutPresenterTemplate);

            public static object BuildFlyoutPresenterTheme(IServiceProvider serviceProvider) => BasedOn(typeof(FlyoutPresenter), serviceProvider, "SukiFlyoutPresenterStyle");

            static object BuildFlyoutPresenterTemplate(IServiceProvider serviceProvider)
            {
                return Framed(Bind(Part(serviceProvider, "PART_ContentPresenter", new ContentPresenter()), ContentPresenter.ContentProperty, ContentControl.ContentProperty));
            }
        }
    }
}
