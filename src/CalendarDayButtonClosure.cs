using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class CalendarDayButtonClosure
        {
            public static object BuildCalendarDayButtonStyle(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildCalendarDayButtonTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
