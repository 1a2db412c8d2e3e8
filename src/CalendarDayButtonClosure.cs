/*
 * Gives day buttons the shared calendar cell theme plus two states that apply only to days.
 */
using System;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class CalendarDayButtonClosure
        {
            /// <summary>
            /// Today shows in bold Accent and blackout days in IndianRed. Both states are added
            /// before :selected, so a selected day still turns white on Accent.
            /// </summary>
            public static object BuildCalendarDayButtonStyle(IServiceProvider serviceProvider) => CalendarCellTheme(typeof(CalendarDayButton), serviceProvider,
                State(x => x.Nesting().Class(":today"), (TemplatedControl.ForegroundProperty, Accent), (TemplatedControl.FontWeightProperty, FontWeight.Bold)),
                State(x => x.Nesting().Class(":blackout"), (TemplatedControl.ForegroundProperty, Brushes.IndianRed)));

            public static object BuildCalendarDayButtonTheme(IServiceProvider serviceProvider) => BasedOn(typeof(CalendarDayButton), serviceProvider, "SukiCalendarDayButtonStyle");
        }
    }
}
