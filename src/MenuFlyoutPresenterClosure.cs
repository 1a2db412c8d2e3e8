using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class MenuFlyoutPresenterClosure
        {
            public static object BuildMenuFlyoutPresenterStyle(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildMenuFlyoutPresenterTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
