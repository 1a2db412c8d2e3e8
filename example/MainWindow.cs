/*
 * Builds one demo window in code that uses the controls the merged themes style. A menu docked at
 * the top sits above a two-column grid. The left column holds flyout buttons, an auto-complete
 * box, a text box with a reset button, a tree, a time picker and a file-open button. The right
 * column holds a grouped, sortable data grid and a calendar. Person is the grid's row type and
 * Node is the tree's item type.
 */
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using SukiUI;

namespace Example
{
    public class Person
    {
        public string Name { get; set; }
        public int Age { get; set; }
        public string Team { get; set; }
    }

    /// <summary>
    /// Because of params, a leaf can be written as new Node("Apple"); its Children is then an empty
    /// array, so the tree's child selector yields nothing for it.
    /// </summary>
    public record Node(string Name, params Node[] Children);

    /// <summary>One window holding every themed control with a few items.</summary>
    public class MainWindow : Window
    {
        public MainWindow()
        {
            Title = "Theme example";
            Width = 1100;
            Height = 760;
            var chosen = new TextBlock { Text = "No file chosen" };
            var open = new Button { Content = "Open file…" };
            open.Click += async (_, _) =>
            {
                var files = await StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions { Title = "Open file" });
                // A cancelled picker returns no files and leaves the label unchanged. When several
                // files come back, only the first path is shown.
                if (files.Count > 0) chosen.Text = files[0].Path.LocalPath;
            };
            var file = new MenuItem { Header = "_File" };
            // The underscore in _Save marks its access key, and the Ctrl+S gesture is drawn as
            // text in the item's gesture column.
            file.Items.Add(new MenuItem { Header = "_Save", InputGesture = KeyGesture.Parse("Ctrl+S"), Icon = new PathIcon { Data = Geometry.Parse("M0,0 H10 L12,2 V12 H0 Z M3,0 V4 H9 V0") } });
            file.Items.Add(new MenuItem { Header = "Word wrap", ToggleType = MenuItemToggleType.CheckBox, IsChecked = true });
            // Recent has sub-items, so its chevron stays visible, while its two leaves are empty
            // and hide theirs.
            file.Items.Add(new MenuItem { Header = "Recent", ItemsSource = new[] { new MenuItem { Header = "notes.txt" }, new MenuItem { Header = "todo.md" } } });
            var menu = new Menu { ItemsSource = new[] { file } };
            var menuFlyout = new MenuFlyout { ItemsSource = new[] { new MenuItem { Header = "Copy" }, new MenuItem { Header = "Paste" } } };
            var people = new DataGridCollectionView(new[]
            {
                new Person { Name = "Ada", Age = 36, Team = "Engines" }, new Person { Name = "Grace", Age = 45, Team = "Compilers" },
                new Person { Name = "Alan", Age = 41, Team = "Engines" }, new Person { Name = "Edsger", Age = 52, Team = "Compilers" },
            });
            // Grouping by Team yields two groups of two rows: Ada and Alan under Engines, Grace
            // and Edsger under Compilers, each group with its own header.
            people.GroupDescriptions.Add(new DataGridPathGroupDescription(nameof(Person.Team)));
            var grid = new DataGrid { ItemsSource = people, Height = 300, CanUserSortColumns = true };
            // Only Name and Age get columns; Team appears solely as the group key.
            grid.Columns.Add(new DataGridTextColumn { Header = "Name", Binding = new Binding(nameof(Person.Name)) });
            grid.Columns.Add(new DataGridTextColumn { Header = "Age", Binding = new Binding(nameof(Person.Age)) });
            var tree = new TreeView
            {
                ItemsSource = new[] { new Node("Fruit", new Node("Apple"), new Node("Pear")), new Node("Vegetables", new Node("Leek")) },
                ItemTemplate = new FuncTreeDataTemplate<Node>((n, _) => new TextBlock { Text = n.Name }, n => n.Children),
            };
            var left = new StackPanel
            {
                Spacing = 10, Margin = new Thickness(12), Children =
                {
                    new Button { Content = "Flyout", Flyout = new Flyout { Content = new TextBlock { Text = "Hello from a flyout" } } },
                    new Button { Content = "Menu flyout", Flyout = menuFlyout },
                    new AutoCompleteBox { Watermark = "Fruit", ItemsSource = new[] { "apple", "apricot", "banana", "cherry", "grape" } },
                    new TextBox { Text = "Clear me", InnerRightContent = new TextResetButton() },
                    tree,
                    new TimePicker { SelectedTime = new System.TimeSpan(14, 5, 0) },
                    open, chosen,
                },
            };
            var right = new StackPanel { Spacing = 10, Margin = new Thickness(12), Children = { grid, new Calendar { HorizontalAlignment = HorizontalAlignment.Left } } };
            Grid.SetColumn(right, 1);
            // Column 0 is fixed at 320 pixels and column 1 takes the rest. The right panel was
            // moved to column 1 above; the left panel stays in column 0 by default.
            var body = new Grid { ColumnDefinitions = new ColumnDefinitions("320,*"), Children = { left, right } };
            DockPanel.SetDock(menu, Dock.Top);
            Content = new DockPanel { Children = { menu, body } };
        }
    }
}
