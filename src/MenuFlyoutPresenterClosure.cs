/*
 * Builds the menu flyout presenter theme: the items presenter inside the same Framed wrapper used
 * by flyouts and submenus. The public theme delegates to BasedOn with a style key string.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class MenuFlyoutPresenterClosure
        {
            public static object BuildMenuFlyoutPresenterStyle(IServiceProvider serviceProvider) => Theme(typeof(MenuFlyoutPresenter), serviceProvider, &BuildMenuFlyoutPresenterTemplate);

            public static object BuildMenuFlyoutPresenterTheme(IServiceProvider serviceProvider) => BasedOn(typeof(MenuFlyoutPresenter), serviceProvider, "SukiMenuFlyoutPresenterStyle");

            static object BuildMenuFlyoutPresenterTemplate(IServiceProvider serviceProvider) =>
                Framed(Part(serviceProvider, "PART_ItemsPresenter", new ItemsPresenter()));
        }
    }
}
