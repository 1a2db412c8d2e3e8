using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class CalendarButtonClosure
        {
            public static object BuildCalendarButtonStyle(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildCalendarButtonTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
