/*
 * Defines the shared theme for calendar cells. Month and year buttons use it as it is; day buttons
 * add extra states. A cell is a centred, rounded content presenter on a transparent background. It
 * turns Highlight on hover, gray when inactive, and Accent with white text when selected.
 */
using System;
using Avalonia;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;
using static Avalonia.Controls.Primitives.TemplatedControl;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class CalendarButtonClosure
        {
            public static object BuildCalendarButtonStyle(IServiceProvider serviceProvider) => CalendarCellTheme(typeof(CalendarButton), serviceProvider);

            /// <summary>
            /// The public theme comes from BasedOn, given the CalendarButton type and a style key
            /// string, not from the builder above.
            /// </summary>
            public static object BuildCalendarButtonTheme(IServiceProvider serviceProvider) => BasedOn(typeof(CalendarButton), serviceProvider, "SukiCalendarButtonStyle");
        }

        // Month/year and day buttons; :selected last, so it wins.
        static unsafe ControlTheme CalendarCellTheme(Type type, IServiceProvider serviceProvider, params Style[] states)
        {
            var theme = Theme(type, serviceProvider, &BuildCalendarCellTemplate, (BackgroundProperty, Brushes.Transparent));
            theme.Children.Add(State(x => x.Nesting().Class(":pointerover"), (BackgroundProperty, Highlight)));
            theme.Children.Add(State(x => x.Nesting().Class(":inactive"), (ForegroundProperty, Brushes.Gray)));
            // Caller states go between :inactive and :selected, so a cell that is both selected
            // and today still ends up with white text.
            foreach (var state in states) theme.Children.Add(state);
            theme.Children.Add(State(x => x.Nesting().Class(":selected"), (BackgroundProperty, Accent), (ForegroundProperty, Brushes.White)));
            return theme;
        }

        /// <summary>
        /// The presenter's Background is bound with BackgroundProperty on both sides; this is how
        /// the cell's hover and selected backgrounds reach the rectangle that is drawn.
        /// </summary>
        static object BuildCalendarCellTemplate(IServiceProvider serviceProvider) => Bind(Bind(Part(serviceProvider, "PART_ContentPresenter", new ContentPresenter { Padding = new Thickness(6, 4),
            CornerRadius = new CornerRadius(4), HorizontalContentAlignment = HorizontalAlignment.Center, VerticalContentAlignment = VerticalAlignment.Center }),
            ContentPresenter.ContentProperty, CalendarButton.ContentProperty), BackgroundProperty, BackgroundProperty);
    }
}
