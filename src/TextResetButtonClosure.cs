using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class TextResetButtonClosure
        {
            public static object BuildTextResetButtonTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
