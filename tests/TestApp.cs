using Avalonia;
using Avalonia.Controls;
using Avalonia.Dialogs;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Threading;

[assembly: AvaloniaTestApplication(typeof(Tests.TestApp))]

namespace Tests;

/// <summary>The example's app, set up as it is (SimpleTheme and the twelve dictionaries), on the headless platform.</summary>
public static class TestApp
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<Example.App>().UseHeadless(new AvaloniaHeadlessPlatformOptions()).UseManagedSystemDialogs();

    /// <summary>Shows <paramref name="content"/> in a window and lets layout run.</summary>
    public static Window Show(Control content)
    {
        var window = new Window { Content = content, Width = 900, Height = 700 };
        window.Show();
        Dispatcher.UIThread.RunJobs();
        return window;
    }

    /// <summary>Clicks the middle of <paramref name="target"/> with the mouse, in whatever window or pop-up holds it.</summary>
    public static void Click(Visual target)
    {
        var root = TopLevel.GetTopLevel(target);
        var point = target.TranslatePoint(new Rect(target.Bounds.Size).Center, root).Value;
        root.MouseDown(point, MouseButton.Left);
        root.MouseUp(point, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();
    }
}
