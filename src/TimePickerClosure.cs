using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class TimePickerClosure
        {
            public static object BuildFlyoutButtonTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildTimePickerPresenterTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildTimePickerTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
