using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class DataGridClosure
        {
            public static object BuildCellTextBlockTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildCellTextBoxTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildCellTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildColumnHeaderTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildCornerColumnHeaderTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildDataGridTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildRowGroupExpanderButtonTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildRowGroupHeaderChevronPath(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildRowGroupHeaderTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildRowHeaderTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildRowTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildSortIconAscendingPath(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildSortIconDescendingPath(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
