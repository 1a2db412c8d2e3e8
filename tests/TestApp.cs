using Avalonia;
using Avalonia.Controls;
using Avalonia.Dialogs;
using Avalonia.Headless;
using Avalonia.Threading;

[assembly: AvaloniaTestApplication(typeof(Tests.TestApp))]

namespace Tests
{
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
    }
}
