/*
 * Builds the Calendar theme: a gray one-pixel border around a root panel holding the calendar
 * item, which shows the month, year and day views. BuildCalendarTheme delegates to BasedOn with a
 * style key instead.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using static Avalonia.Controls.Primitives.TemplatedControl;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class CalendarClosure
        {
            public static object BuildCalendarStyle(IServiceProvider serviceProvider) =>
                Theme(typeof(Calendar), serviceProvider, &BuildCalendarTemplate, (BorderBrushProperty, Brushes.Gray), (BorderThicknessProperty, new Thickness(1)));

            public static object BuildCalendarTheme(IServiceProvider serviceProvider) => BasedOn(typeof(Calendar), serviceProvider, "SukiCalendarStyle");

            /// <summary>
            /// The calendar item is bound to the Calendar's Background, BorderBrush and
            /// BorderThickness, so the border set by the style is drawn there.
            /// </summary>
            static object BuildCalendarTemplate(IServiceProvider serviceProvider) => Part(serviceProvider, "PART_Root", new Panel { Children = { Bind(Bind(Bind(Part(serviceProvider, "PART_CalendarItem",
                new CalendarItem()), BackgroundProperty, BackgroundProperty), BorderBrushProperty, BorderBrushProperty), BorderThicknessProperty, BorderThicknessProperty) } });
        }
    }
}
