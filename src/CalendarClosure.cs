using System;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class CalendarClosure
        {
            public static object BuildCalendarStyle(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
            public static object BuildCalendarTheme(IServiceProvider serviceProvider) => throw new NotImplementedException(); // STUB
        }
    }
}
