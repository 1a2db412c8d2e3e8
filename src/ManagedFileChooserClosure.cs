using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class ManagedFileChooserClosure
        {
            public static object BuildIcons(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildLevelUpIcon(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildManagedFileChooserTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildRefreshIcon(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
