/*
 * Builds the theme for the managed file dialog and the icons it uses. The template is a DockPanel
 * with four areas. The top bar holds up, refresh and a location box. The bottom bar holds the file
 * name, the filter list, OK and Cancel. A quick-links list sits on the left, and the file list
 * fills the rest. Most controls bind by name to the dialog's view model, and both lists use Row,
 * which turns each item's IconKey into a geometry through the Icons converter.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Dialogs;
using Avalonia.Dialogs.Internal;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class ManagedFileChooserClosure
        {
            public static object BuildLevelUpIcon(IServiceProvider serviceProvider) => Geometry.Parse("M8,2 L14,8 H10 V14 H6 V8 H2 Z");

            public static object BuildRefreshIcon(IServiceProvider serviceProvider) =>
                Geometry.Parse("M8,2 A6,6 0 1 0 14,8 H12 A4,4 0 1 1 8,4 V6 L11,3 L8,0 Z");

            /// <summary>
            /// The keys match the item view model's IconKey values, so a folder item gets the first
            /// geometry.
            /// </summary>
            public static object BuildIcons(IServiceProvider serviceProvider) => new ResourceSelectorConverter
            {
                ["Icon_Folder"] = Geometry.Parse("M1,3 H6 L8,5 H15 V14 H1 Z"),
                ["Icon_File"] = Geometry.Parse("M3,1 H10 L13,4 V15 H3 Z"),
                ["Icon_Volume"] = Geometry.Parse("M1,5 H15 V11 H1 Z M11,7 V9 H13 V7 Z"),
            };

            public static object BuildManagedFileChooserTheme(IServiceProvider serviceProvider) =>
                Theme(typeof(ManagedFileChooser), serviceProvider, &BuildManagedFileChooserTemplate);

            static object BuildManagedFileChooserTemplate(IServiceProvider serviceProvider)
            {
                // Read by key and cast, so this resource must be a value converter, such as the
                // one BuildIcons creates.
                var icons = (IValueConverter)Resource(serviceProvider, "Icons");
                var location = new TextBox { VerticalAlignment = VerticalAlignment.Center, [!TextBox.TextProperty] = new Binding("Location") };
                // Enter calls EnterPressed on the view model. The as-cast makes the key do nothing
                // when the DataContext is not the chooser's view model.
                location.KeyDown += (_, e) =>
                {
                    if (e.Key == Key.Enter) (location.DataContext as ManagedFileChooserViewModel)?.EnterPressed();
                };
                // Dock order matters: up is docked left, refresh right, and the location box,
                // added last, fills the space between them.
                var bar = new DockPanel
                {
                    Margin = new Thickness(0, 0, 0, 8), [DockPanel.DockProperty] = Dock.Top, Children =
                    {
                        CommandButton(new PathIcon { Data = (Geometry)Resource(serviceProvider, "LevelUp") }, "GoUp", Dock.Left),
                        CommandButton(new PathIcon { Data = (Geometry)Resource(serviceProvider, "Refresh") }, "Refresh", Dock.Right),
                        location,
                    },
                };
                // Cancel is docked right first, so it sits rightmost, with OK to its left and the
                // filter box to the left of OK. The file name box fills what remains and hides
                // while a folder is being chosen.
                var bottom = new DockPanel
                {
                    Margin = new Thickness(0, 8, 0, 0), [DockPanel.DockProperty] = Dock.Bottom, Children =
                    {
                        CommandButton("Cancel", "Cancel", Dock.Right),
                        CommandButton("OK", "Ok", Dock.Right),
                        new ComboBox
                        {
                            Margin = new Thickness(8, 0), [DockPanel.DockProperty] = Dock.Right, [!Visual.IsVisibleProperty] = new Binding("ShowFilters"),
                            [!ItemsControl.ItemsSourceProperty] = new Binding("Filters"), [!SelectingItemsControl.SelectedItemProperty] = new Binding("SelectedFilter"),
                        },
                        new TextBox { [!TextBox.TextProperty] = new Binding("FileName"), [!Visual.IsVisibleProperty] = new Binding("!SelectingFolder") },
                    },
                };
                // OneWay shows the view model's selected link, and this binding never writes a
                // clicked index back.
                var quickLinks = Part(serviceProvider, "PART_QuickLinks", new ListBox
                {
                    Width = 180, Margin = new Thickness(0, 0, 8, 0), [DockPanel.DockProperty] = Dock.Left,
                    [!ItemsControl.ItemsSourceProperty] = new Binding("QuickLinks"),
                    [!SelectingItemsControl.SelectedIndexProperty] = new Binding("QuickLinksSelectedIndex") { Mode = BindingMode.OneWay },
                    ItemTemplate = Row(icons, "Auto,*", new Binding("DisplayName")),
                });
                // Four columns: icon, name, modified time in the general short date format, and a
                // size passed through FileSizeStringConverter. The last two columns are 140 and 80
                // pixels wide.
                var files = Part(serviceProvider, "PART_Files", new ListBox
                {
                    [!ItemsControl.ItemsSourceProperty] = new Binding("Items"),
                    [!ListBox.SelectedItemsProperty] = new Binding("SelectedItems"),
                    [!ListBox.SelectionModeProperty] = new Binding("SelectionMode"),
                    ItemTemplate = Row(icons, "Auto,*,140,80", new Binding("DisplayName"), new Binding("Modified") { StringFormat = "{0:g}" },
                        new Binding("Size") { Converter = new FileSizeStringConverter() }),
                });
                // Docking follows child order: top bar, bottom bar, then quick links on the left.
                // The file list, added last, fills the centre.
                return new DockPanel { Margin = new Thickness(8), Children = { bar, bottom, quickLinks, files } };
            }

            /// <summary>
            /// Binds Command to the view model member named by method, for example GoUp or Ok. The
            /// content is either an icon or plain text.
            /// </summary>
            static Button CommandButton(object content, string method, Dock dock) =>
                new() { Content = content, Margin = new Thickness(4, 0), [DockPanel.DockProperty] = dock, [!Button.CommandProperty] = new Binding(method) };

            /// <summary>An item row: its icon by IconKey, then one text column per binding.</summary>
            static IDataTemplate Row(IValueConverter icons, string columns, params Binding[] texts) => new FuncDataTemplate<ManagedFileChooserItemViewModel>((_, _) =>
            {
                var grid = new Grid { ColumnDefinitions = new ColumnDefinitions(columns) };
                grid.Children.Add(new PathIcon { Width = 16, Height = 16, [!PathIcon.DataProperty] = new Binding("IconKey") { Converter = icons } });
                // Text i goes to column i + 1, after the icon. The file list's three texts fill
                // columns 1 to 3 of Auto,*,140,80, and the quick links' single text fills the star
                // column.
                for (var i = 0; i < texts.Length; i++)
                    grid.Children.Add(new TextBlock { Margin = new Thickness(8, 0), [Grid.ColumnProperty] = i + 1, [!TextBlock.TextProperty] = texts[i] });
                return grid;
            });
        }
    }
}
