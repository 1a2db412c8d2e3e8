using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class MenuItemClosure
        {
            public static object BuildKeyGestureConverter(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildMenuItemStyle(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildMenuItemTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
