using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class TreeViewItemClosure
        {
            public static object BuildLeftMarginConverter(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildTreeViewItemTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
