/*
 * Headless tests for the calendar themes. Clicking a day selects it unless that date is blacked
 * out, and clicking a month in the year view switches to that month. A shared helper shows the
 * calendar, checks that this library's templates are in use and clicks the chosen button.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.VisualTree;
using Xunit;

namespace Tests;

public class CalendarTests
{
    [AvaloniaTheory, InlineData(false), InlineData(true)]
    public void ClickingADaySelectsItUnlessBlackedOut(bool blackout)
    {
        var calendar = new Calendar { DisplayDate = new DateTime(2026, 3, 1) };
        if (blackout) calendar.BlackoutDates.Add(new CalendarDateRange(new DateTime(2026, 3, 15)));
        var day = Click<CalendarDayButton>(calendar, days => days.First(b => "15".Equals(b.Content)));
        Assert.Equal(blackout ? null : new DateTime(2026, 3, 15), calendar.SelectedDate);
        // Only a selectable day takes the accent brush's color (0x2F, 0x6F, 0xED). A blacked-out
        // day stays unselected and keeps some other background.
        Assert.Equal(!blackout, ((ISolidColorBrush)day.Background).Color == Color.Parse("#2F6FED"));
    }

    [AvaloniaFact]
    public void ClickingAMonthInTheYearViewShowsThatMonth()
    {
        var calendar = new Calendar { DisplayMode = CalendarMode.Year };
        // Index 6 is the seventh month button, so the calendar should switch to Month mode showing
        // July.
        Click<CalendarButton>(calendar, months => months[6]);
        Assert.Equal((CalendarMode.Month, 7), (calendar.DisplayMode, calendar.DisplayDate.Month));
    }

    static T Click<T>(Calendar calendar, Func<T[], T> pick) where T : Button
    {
        TestApp.Show(calendar);
        var button = pick(calendar.GetVisualDescendants().OfType<T>().ToArray());
        Assert.IsType<Panel>(calendar.GetVisualChildren().Single()); // this library's templates
        Assert.IsType<ContentPresenter>(button.GetVisualChildren().Single());
        TestApp.Click(button);
        return button;
    }
}
