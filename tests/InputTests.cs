/*
 * Headless input tests. Typing in an auto-complete box filters and picks suggestions, the reset
 * button inside a text box empties it, and a tree item indents, expands, selects and collapses.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.VisualTree;
using SukiUI;
using Xunit;
using static Tests.TestApp;

namespace Tests;

public class InputTests
{
    static T Find<T>(Visual visual) => visual.GetVisualDescendants().OfType<T>().First();

    [AvaloniaFact]
    public void TypingFiltersAndPicks()
    {
        var box = new AutoCompleteBox { ItemsSource = new[] { "apple", "apricot", "banana" } };
        var window = TestApp.Show(box);
        var popup = Find<Popup>(box);
        box.Focus();
        // "ap" matches apple and apricot but not banana. Down then picks the first one and copies
        // it into the text.
        window.KeyTextInput("ap");
        Assert.True(popup.IsOpen);
        Assert.Equal(new[] { "apple", "apricot" }, ((ListBox)popup.Child).Items);
        window.KeyPressQwerty(PhysicalKey.ArrowDown, default);
        Assert.Equal("apple", box.Text);
        Assert.Equal("apple", box.SelectedItem);
        // Appending "zz" leaves no match, so the popup closes.
        window.KeyTextInput("zz");
        Assert.False(popup.IsOpen);
    }

    [AvaloniaFact]
    public void ResetButtonEmptiesBox()
    {
        var reset = new TextResetButton();
        var box = new TextBox { Text = "hello", InnerRightContent = reset };
        TestApp.Show(box);
        // Clicks the reset button's template border, which is the button's padded hit area.
        Click(Find<Border>(reset));
        Assert.Empty(box.Text);
    }

    [AvaloniaFact]
    public void ItemIndentsExpandsAndSelects()
    {
        var child = new TreeViewItem { Header = "Apple" };
        var parent = new TreeViewItem { Header = "Fruit", Items = { child } };
        TestApp.Show(new TreeView { Items = { parent } });
        var expander = Find<ToggleButton>(parent);
        Click(expander);
        Click(Find<TextBlock>(child));
        Assert.NotNull(Find<Grid>(child).Background);
        // The child's header sits 16 units right of its parent's, which is one level of indent
        // from the converter.
        Assert.Equal(16, Find<Grid>(child).TranslatePoint(default, parent).Value.X);
        Click(expander);
        // Collapsing hides the items presenter, so the child is no longer effectively visible.
        Assert.False(child.IsEffectivelyVisible);
    }
}
