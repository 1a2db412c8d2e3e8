/*
 * Headless tests for the data grid theme, using three people. They check that headers and names
 * show and that the Age header sorts up and then down with the theme's icon. Grouping by team
 * shows item counts and collapses, and a committed cell edit writes back to the item.
 */
using System.Linq;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Example;
using Xunit;
using static Tests.TestApp;

namespace Tests;

public class DataGridTests
{
    readonly Person[] people = { new() { Name = "Cy", Age = 41, Team = "A" }, new() { Name = "Ada", Age = 36, Team = "B" }, new() { Name = "Bo", Age = 52, Team = "A" } };

    DataGrid Show(System.Collections.IEnumerable items)
    {
        var grid = new DataGrid { ItemsSource = items, Columns = { new DataGridTextColumn { Header = "Name", Binding = new Binding("Name") }, new DataGridTextColumn { Header = "Age", Binding = new Binding("Age") } } };
        TestApp.Show(grid);
        return grid;
    }

    /// <summary>
    /// Only effectively visible elements count, so collapsed rows and hidden icons drop out.
    /// </summary>
    static T[] Shown<T>(Visual root) => root.GetVisualDescendants().Where(v => v.IsEffectivelyVisible).OfType<T>().ToArray();

    [AvaloniaFact]
    public void ShowsHeadersAndEveryName() =>
        Assert.Empty(new[] { "Name", "Age", "Cy", "Ada", "Bo" }.Except(Shown<TextBlock>(Show(people)).Select(t => t.Text)));

    [AvaloniaFact]
    public void HeaderClicksSortUpThenDown()
    {
        var grid = Show(people);
        var header = Shown<DataGridColumnHeader>(grid).Single(h => "Age".Equals(h.Content));
        // Rows are read in on-screen order by their top edge, not tree order. The ages 41, 36, 52
        // should read 36, 41, 52 after one click and 52, 41, 36 after two.
        int[] Ages() => Shown<DataGridRow>(grid).OrderBy(r => r.Bounds.Y).Select(r => ((Person)r.DataContext).Age).ToArray();
        Click(header);
        Assert.Equal(new[] { 36, 41, 52 }, Ages());
        // The single visible path in the header must hold the ascending icon resource itself,
        // compared by reference.
        Assert.Same(grid.FindResource("DataGridSortIconAscendingPath"), Shown<Path>(header).Single().Data);
        Click(header);
        Assert.Equal(new[] { 52, 41, 36 }, Ages());
    }

    [AvaloniaFact]
    public void GroupsShowCountsAndCollapse()
    {
        var view = new DataGridCollectionView(people) { GroupDescriptions = { new DataGridPathGroupDescription("Team") } };
        var grid = Show(view);
        var groups = Shown<DataGridRowGroupHeader>(grid);
        // Team A holds Cy and Bo and team B holds Ada, so the counts read "(2 Items)" and then "(1
        // Item)".
        Assert.Equal(new[] { "(2 Items)", "(1 Item)" }, groups.Select(g => Shown<TextBlock>(g).Single(t => t.Name == "PART_ItemCountElement").Text));
        Click(Shown<ToggleButton>(groups[0]).Single());
        // Collapsing team A leaves only Ada's row visible.
        Assert.Single(Shown<DataGridRow>(grid));
    }

    [AvaloniaFact]
    public void CommittedEditChangesItem()
    {
        var grid = Show(people);
        // The first visible cell is Cy's Name cell, so the edit lands on people[0].
        Click(Shown<DataGridCell>(grid)[0]);
        grid.BeginEdit();
        var box = Shown<TextBox>(grid).Single();
        Assert.Same(grid.FindResource("DataGridCellTextBoxTheme"), box.Theme);
        box.Text = "Di";
        grid.CommitEdit();
        Assert.Equal("Di", people[0].Name);
    }
}
