/*
 * Builds the tree view item theme. A header row holds a chevron toggle and a header presenter and
 * is indented by level. Below it sits an items presenter that is shown only while the item is
 * expanded. State styles hide the chevron on empty items, highlight the header when selected and
 * rotate the chevron a quarter turn when expanded. The indent converter is reached by its resource
 * key, so it must be registered under that key.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Converters;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class TreeViewItemClosure
        {
            /// <summary>
            /// Turns the item's level into a left-only margin of 16 units per level, so a level-1
            /// item gets a left margin of 16.
            /// </summary>
            public static object BuildLeftMarginConverter(IServiceProvider serviceProvider) =>
                new MarginMultiplierConverter { Left = true, Indent = 16 };

            public static object BuildTreeViewItemTheme(IServiceProvider serviceProvider)
            {
                var theme = Theme(typeof(TreeViewItem), serviceProvider, &BuildTreeViewItemTemplate);
                theme.Children.Add(State(x => x.Nesting().Class(":empty").Template().OfType<ToggleButton>(), (Control.IsVisibleProperty, false)));
                theme.Children.Add(State(x => x.Nesting().Class(":selected").Template().Name("PART_Header"), (Panel.BackgroundProperty, Highlight)));
                // The 90-degree turn makes the right-pointing triangle point down while the item
                // is open.
                theme.Children.Add(State(x => x.Nesting().PropertyEquals(TreeViewItem.IsExpandedProperty, true).Template().OfType<ToggleButton>(), (Control.RenderTransformProperty, new RotateTransform(90))));
                return theme;
            }

            static object BuildTreeViewItemTemplate(IServiceProvider serviceProvider)
            {
                // A plain function template registers no parts. Its transparent, padded border
                // widens the click target around the 4-by-8 triangle.
                var chevron = new FuncControlTemplate((_, _) => new Border
                {
                    Background = Brushes.Transparent, Padding = new Thickness(6),
                    Child = new Path { Data = Geometry.Parse("M0,0 L4,4 L0,8 Z"), Fill = Brushes.Gray },
                });
                // The two-way binding means clicking the toggle expands the item, and expanding
                // from code checks the toggle.
                var expander = Bind(new ToggleButton { Template = chevron }, ToggleButton.IsCheckedProperty, TreeViewItem.IsExpandedProperty, BindingMode.TwoWay);
                var headerPresenter = Part(serviceProvider, "PART_HeaderPresenter", new ContentPresenter { Background = Brushes.Transparent, Padding = new Thickness(4, 2) });
                Bind(headerPresenter, ContentPresenter.ContentProperty, HeaderedItemsControl.HeaderProperty);
                Bind(headerPresenter, ContentPresenter.ContentTemplateProperty, HeaderedItemsControl.HeaderTemplateProperty);
                Grid.SetColumn(headerPresenter, 1);
                // The toggle gets a fixed 20-unit column and the presenter gets the rest. The
                // selected-state style finds this grid by its PART_Header name.
                var header = Part(serviceProvider, "PART_Header", new Grid { ColumnDefinitions = new("20,*"), Children = { expander, headerPresenter } });
                // The header's margin follows Level through the converter, so the indent moves the
                // whole row, chevron included.
                Bind(header, Control.MarginProperty, TreeViewItem.LevelProperty, converter: (MarginMultiplierConverter)Resource(serviceProvider, "LeftMarginConverter"));
                // When collapsed, child items are hidden rather than removed.
                var items = Bind(new ItemsPresenter(), Control.IsVisibleProperty, TreeViewItem.IsExpandedProperty);
                return new StackPanel { Children = { header, items } };
            }
        }
    }
}
