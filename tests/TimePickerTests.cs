/*
 * Headless UI tests check that the app's themed TimePicker shows a set time on both clock formats,
 * or placeholders when unset, and that choosing an hour then accepting or dismissing the flyout
 * changes or keeps SelectedTime. Pickers are shown through TestApp.Show so their templates apply
 * before any part is looked up by name.
 */
using System;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Xunit;
using static Tests.TestApp;

namespace Tests;

public class TimePickerTests
{
    /// <summary>
    /// Single throws when no descendant or more than one descendant has the name, so each part name
    /// must be unique under root.
    /// </summary>
    static T Find<T>(Control root, string name) where T : Control => root.GetVisualDescendants().OfType<T>().Single(c => c.Name == name);

    static TimePicker Picker(string clock) => new() { SelectedTime = new TimeSpan(14, 5, 0), ClockIdentifier = clock };

    /// <summary>
    /// Each part name expands to a template name such as PART_HourTextBlock, and the texts are
    /// joined with single spaces.
    /// </summary>
    static string Texts(Control picker, params string[] parts) => string.Join(" ", parts.Select(part => Find<TextBlock>(picker, $"PART_{part}TextBlock").Text));

    [AvaloniaFact]
    public void ShowsTimeOnEitherClockOrPlaceholder()
    {
        var twelve = Picker("12HourClock");
        var twentyFour = Picker("24HourClock");
        var empty = new TimePicker();
        TestApp.Show(new StackPanel { Children = { twelve, twentyFour, empty } });
        Assert.Same(twelve.FindResource("SimpleTimePickerFlyoutButton"), Find<Button>(twelve, "PART_FlyoutButton").Theme);
        Assert.Equal("2 05 PM", Texts(twelve, "Hour", "Minute", "Period"));
        Assert.Equal("14 05", Texts(twentyFour, "Hour", "Minute"));
        Assert.Equal("hour minute", Texts(empty, "Hour", "Minute"));
    }

    [AvaloniaFact]
    public void AcceptSetsPickedHourDismissKeepsIt()
    {
        var picker = Picker("12HourClock");
        TestApp.Show(picker);
        var popup = Find<Popup>(picker, "PART_Popup");
        // Dismiss runs first, so picking an hour must leave 14:05 unchanged. Accept then applies
        // the item tagged 3, which on the afternoon 12-hour clock gives hour 15.
        foreach (var (button, hour) in new[] { ("PART_DismissButton", 14), ("PART_AcceptButton", 15) })
        {
            Click(Find<Button>(picker, "PART_FlyoutButton"));
            // Tag holds the hour as a boxed value, and 3.Equals is true only for a boxed int equal
            // to 3. An item whose Tag is null is passed over.
            var item = Find<Control>(popup.Child, "PART_HourSelector").GetVisualChildren().OfType<ListBoxItem>().First(i => 3.Equals(i.Tag));
            Assert.Equal(new Thickness(0, 3, 0, 6), item.Padding);
            Click(item);
            Click(Find<Button>(popup.Child, button));
            Assert.Equal(new TimeSpan(hour, 5, 0), picker.SelectedTime);
            Assert.False(popup.IsOpen);
        }
    }
}
