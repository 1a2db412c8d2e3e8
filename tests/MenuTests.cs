/*
 * Headless tests for the menu and flyout themes. A submenu item shows its key gesture and raises
 * Click, a flyout shows its content, and a menu flyout item runs and closes its flyout. Each test
 * also checks that the control uses this library's template.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Styling;
using Avalonia.VisualTree;
using Xunit;
using static Tests.TestApp;

namespace Tests;

public class MenuTests
{
    int clicks;

    /// <summary>
    /// Compares the control's template with the first setter of the theme that its type-keyed
    /// default is based on. This relies on the template setter being added first, as Theme does.
    /// </summary>
    static bool Themed(TemplatedControl control) =>
        control.Template == ((Setter)((ControlTheme)control.FindResource(control.GetType())).BasedOn.Setters[0]).Value;

    [AvaloniaFact]
    public void SubmenuShowsGestureAndClicks()
    {
        var save = new MenuItem { Header = "_Save", InputGesture = KeyGesture.Parse("Ctrl+S") };
        save.Click += (_, _) => clicks++;
        var file = new MenuItem { Header = "_File", Items = { save } };
        TestApp.Show(new Menu { Items = { file } });
        // Opening File realizes its submenu, so Save's gesture text exists in the visual tree.
        Click(file);
        Assert.Contains(save.GetVisualDescendants(), v => v is TextBlock { Text: "Ctrl+S" });
        Click(save);
        Assert.True(clicks == 1 && Themed(save));
    }

    [AvaloniaFact]
    public void FlyoutShowsContent()
    {
        var text = new TextBlock { Text = "Hello" };
        // Show's result has the button as its Content, and clicking that button opens the flyout.
        Click(TestApp.Show(new Button { Flyout = new Flyout { Content = text } }).Content as Button);
        Assert.True(Themed(text.FindAncestorOfType<FlyoutPresenter>()));
    }

    [AvaloniaFact]
    public void MenuFlyoutItemRunsAndCloses()
    {
        var copy = new MenuItem { Header = "Copy" };
        copy.Click += (_, _) => clicks++;
        var flyout = new MenuFlyout { Items = { copy } };
        Click(TestApp.Show(new Button { Flyout = flyout }).Content as Button);
        Assert.True(Themed(copy.FindAncestorOfType<MenuFlyoutPresenter>()));
        Click(copy);
        // xUnit creates a new instance for each test, so clicks starts at zero in every test.
        Assert.True(clicks == 1 && !flyout.IsOpen);
    }
}
