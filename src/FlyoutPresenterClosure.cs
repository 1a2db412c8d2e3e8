using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class FlyoutPresenterClosure
        {
            public static object BuildFlyoutPresenterStyle(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildFlyoutPresenterTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
