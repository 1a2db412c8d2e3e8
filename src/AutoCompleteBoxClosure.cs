using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class AutoCompleteBoxClosure
        {
            public static object BuildAutoCompleteBoxTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
