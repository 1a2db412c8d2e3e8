/*
 * Starts the desktop app. Main builds an Avalonia AppBuilder for App. At startup App puts a simple
 * base theme under twelve resource dictionaries from ThemeLoader, then opens MainWindow.
 * Initialize runs before OnFrameworkInitializationCompleted, so the resources exist before the
 * window is created.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Dialogs;
using Avalonia.Themes.Simple;
using CompiledAvaloniaXaml;

namespace Example
{
    /// <summary>The base theme in Styles, then the twelve theme dictionaries, whose type-keyed themes win over it.</summary>
    public class App : Application
    {
        public override void Initialize()
        {
            Styles.Add(new SimpleTheme());
            // Each factory is called with a null service provider, and its dictionary is merged in
            // list order.
            foreach (var create in new Func<IServiceProvider, ResourceDictionary>[]
            {
                ThemeLoader.CreateMenuItemTheme, ThemeLoader.CreateFlyoutPresenterTheme, ThemeLoader.CreateMenuFlyoutPresenterTheme,
                ThemeLoader.CreateAutoCompleteBoxTheme, ThemeLoader.CreateManagedFileChooserTheme, ThemeLoader.CreateTextResetButtonTheme,
                ThemeLoader.CreateTreeViewItemTheme, ThemeLoader.CreateDataGridTheme, ThemeLoader.CreateTimePickerTheme,
                ThemeLoader.CreateCalendarTheme, ThemeLoader.CreateCalendarButtonTheme, ThemeLoader.CreateCalendarDayButtonTheme,
            })
                Resources.MergedDictionaries.Add(create(null));
        }

        public override void OnFrameworkInitializationCompleted()
        {
            // Only a classic desktop lifetime gets a window; under any other lifetime no
            // MainWindow is set.
            if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop) desktop.MainWindow = new MainWindow();
            base.OnFrameworkInitializationCompleted();
        }
    }

    public static class Program
    {
        [STAThread]
        public static void Main(string[] args) => BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);

        /// <summary>
        /// UseManagedSystemDialogs makes file pickers use Avalonia's own dialog, which is the
        /// control the ManagedFileChooser theme styles.
        /// </summary>
        public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<App>().UsePlatformDetect().UseManagedSystemDialogs();
    }
}
