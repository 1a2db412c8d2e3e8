/*
 * Builds the DataGrid theme and the themes of its inner parts: cells, column and corner headers,
 * row headers, rows, row group headers and the group expander button. Each public builder passes a
 * type, a template builder and default setters to Theme. Templates read geometry, padding, sizes
 * and sub-themes by resource key. The outer template arranges headers, rows and scrollbars in a
 * three-by-three grid, and each row has its own grid for header, cells, details and bottom line.
 * One translucent gray brush, Line, draws the grid lines, the border and the header underlines.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Media.Transformation;
using Avalonia.Styling;
using static Avalonia.Controls.Primitives.TemplatedControl;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class DataGridClosure
        {
            /// <summary>
            /// Used for the grid's horizontal and vertical line brushes, its outer border, and the
            /// bottom edge drawn by HeaderBorder.
            /// </summary>
            static readonly IBrush Line = new ImmutableSolidColorBrush(0x40808080);
            /// <summary>
            /// Used only as the row group header background.
            /// </summary>
            static readonly IBrush Shade = new ImmutableSolidColorBrush(0x1A808080);

            public static object BuildSortIconAscendingPath(IServiceProvider serviceProvider) => Geometry.Parse("M0,6 L5,0 L10,6 Z");
            public static object BuildSortIconDescendingPath(IServiceProvider serviceProvider) => Geometry.Parse("M0,0 L10,0 L5,6 Z");
            public static object BuildRowGroupHeaderChevronPath(IServiceProvider serviceProvider) => Geometry.Parse("M0,0 L4,4 L0,8");

            /// <summary>
            /// Centres plain cell text vertically within the row height.
            /// </summary>
            public static object BuildCellTextBlockTheme(IServiceProvider serviceProvider) =>
                new ControlTheme(typeof(TextBlock)) { Setters = { new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center) } };

            // The editing box keeps the host's TextBox theme.
            public static object BuildCellTextBoxTheme(IServiceProvider serviceProvider) =>
                new ControlTheme(typeof(TextBox)) { BasedOn = (ControlTheme)Application.Current.FindResource(typeof(TextBox)) };

            /// <summary>
            /// Cells start transparent, so the row background, including the selected highlight,
            /// shows through them. Padding is read from a resource.
            /// </summary>
            public static object BuildCellTheme(IServiceProvider serviceProvider) => Theme(typeof(DataGridCell), serviceProvider, &BuildCellTemplate,
                (BackgroundProperty, Brushes.Transparent), (PaddingProperty, Resource(serviceProvider, "DataGridCellPadding")));

            /// <summary>
            /// Content fills the star column, and a one-pixel grid line sits in the Auto column on
            /// the cell's right edge.
            /// </summary>
            static object BuildCellTemplate(IServiceProvider serviceProvider) => BindSame(new Grid
            {
                ColumnDefinitions = new("*,Auto"),
                Children = { Presenter(serviceProvider), At(Part(serviceProvider, "PART_RightGridLine", new Rectangle { Width = 1 }), 0, 1) },
            }, BackgroundProperty);

            public static object BuildColumnHeaderTheme(IServiceProvider serviceProvider)
            {
                // Headers get a transparent background, plus padding and a minimum height read
                // from resources. The two sort states are added after these setters so they can
                // change the arrow.
                var theme = Theme(typeof(DataGridColumnHeader), serviceProvider, &BuildColumnHeaderTemplate, (BackgroundProperty, Brushes.Transparent),
                    (PaddingProperty, Resource(serviceProvider, "DataGridColumnHeaderPadding")),
                    (Layoutable.MinHeightProperty, Resource(serviceProvider, "DataGridColumnHeaderMinHeight")));
                // The template's arrow Path starts with no Data. These states give it the
                // ascending or descending geometry, so an unsorted column shows no arrow.
                theme.Children.Add(SortState(":sortascending", Resource(serviceProvider, "DataGridSortIconAscendingPath")));
                theme.Children.Add(SortState(":sortdescending", Resource(serviceProvider, "DataGridSortIconDescendingPath")));
                return theme;
            }

            static object BuildColumnHeaderTemplate(IServiceProvider serviceProvider)
            {
                var columns = new ColumnDefinitions("*,Auto");
                // The resource must be a boxed double or this cast throws. The minimum width keeps
                // the arrow column reserved even while the Path is empty, so a header does not
                // change width when a sort arrow appears.
                columns[1].MinWidth = (double)Resource(serviceProvider, "DataGridSortIconMinWidth");
                var arrow = new Path { Fill = Brushes.Gray, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
                return HeaderBorder(new Grid { VerticalAlignment = VerticalAlignment.Center, ColumnDefinitions = columns, Children = { Presenter(serviceProvider), At(arrow, 0, 1) } });
            }

            /// <summary>
            /// Same header type as a column header, but its template is only the bordered
            /// underline, with no content or arrow.
            /// </summary>
            public static object BuildCornerColumnHeaderTheme(IServiceProvider serviceProvider) => Theme(typeof(DataGridColumnHeader), serviceProvider, &BuildCornerColumnHeaderTemplate);

            static object BuildCornerColumnHeaderTemplate(IServiceProvider serviceProvider) => HeaderBorder(null);

            public static object BuildRowHeaderTheme(IServiceProvider serviceProvider) => Theme(typeof(DataGridRowHeader), serviceProvider, &BuildRowHeaderTemplate);

            static object BuildRowHeaderTemplate(IServiceProvider serviceProvider) => Part(serviceProvider, "PART_Root", new Grid { Children = { Presenter(serviceProvider) } });

            public static object BuildRowTheme(IServiceProvider serviceProvider)
            {
                var theme = Theme(typeof(DataGridRow), serviceProvider, &BuildRowTemplate);
                // Selected rows take the Highlight background, and the transparent cells let it
                // show.
                theme.Children.Add(State(x => x.Nesting().Class(":selected"), (BackgroundProperty, Highlight)));
                return theme;
            }

            /// <summary>
            /// Row 0 holds the cells, row 1 the details and row 2 the one-pixel bottom grid line.
            /// The Auto column holds the row header, which spans all three rows and is frozen so it
            /// stays in place during horizontal scrolling; the star column holds the content.
            /// </summary>
            static object BuildRowTemplate(IServiceProvider serviceProvider) => BindSame(Part(serviceProvider, "PART_Root", new DataGridFrozenGrid
            {
                MinHeight = (double)Resource(serviceProvider, "DataGridRowMinHeight"), // the row itself resets MinHeight locally
                RowDefinitions = new("*,Auto,Auto"),
                ColumnDefinitions = new("Auto,*"),
                Children =
                {
                    FrozenRowHeader(serviceProvider),
                    At(Part(serviceProvider, "PART_CellsPresenter", new DataGridCellsPresenter()), 0, 1),
                    At(Part(serviceProvider, "PART_DetailsPresenter", new DataGridDetailsPresenter()), 1, 1),
                    At(Part(serviceProvider, "PART_BottomGridLine", new Rectangle { Height = 1 }), 2, 1),
                },
            }), BackgroundProperty);

            public static object BuildRowGroupExpanderButtonTheme(IServiceProvider serviceProvider)
            {
                var theme = Theme(typeof(ToggleButton), serviceProvider, &BuildRowGroupExpanderButtonTemplate, (BackgroundProperty, Brushes.Transparent));
                // A checked button rotates its chevron Path by 90 degrees; unchecked, the chevron
                // keeps its drawn angle.
                theme.Children.Add(State(x => x.Nesting().Class(":checked").Template().OfType<Path>(), (Visual.RenderTransformProperty, TransformOperations.Parse("rotate(90deg)"))));
                return theme;
            }

            /// <summary>
            /// The chevron geometry is read by resource key and stroked in gray, not filled. The
            /// margin widens the button around the small glyph.
            /// </summary>
            static object BuildRowGroupExpanderButtonTemplate(IServiceProvider serviceProvider) => BindSame(new Border
            {
                Child = new Path { Data = (Geometry)Resource(serviceProvider, "DataGridRowGroupHeaderChevronPath"), Stroke = Brushes.Gray, StrokeThickness = 1.5, Margin = new Thickness(10, 8) },
            }, BackgroundProperty);

            /// <summary>
            /// The grouping property name and the item count are both shown by default; their text
            /// blocks bind IsVisible to these two flags.
            /// </summary>
            public static object BuildRowGroupHeaderTheme(IServiceProvider serviceProvider) => Theme(typeof(DataGridRowGroupHeader), serviceProvider, &BuildRowGroupHeaderTemplate,
                (BackgroundProperty, Shade), (FontSizeProperty, Resource(serviceProvider, "DataGridRowGroupHeaderFontSize")),
                (DataGridRowGroupHeader.IsItemCountVisibleProperty, true), (DataGridRowGroupHeader.IsPropertyNameVisibleProperty, true));

            /// <summary>
            /// Left to right: frozen row header, indent spacer, expander, property name, group key,
            /// item count. Key is read from the header's data context, the group; in the demo
            /// window's grid it shows Engines or Compilers.
            /// </summary>
            static object BuildRowGroupHeaderTemplate(IServiceProvider serviceProvider) => BindSame(Part(serviceProvider, "PART_Root", new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children =
                {
                    FrozenRowHeader(serviceProvider),
                    Part(serviceProvider, "PART_IndentSpacer", new Control()),
                    Part(serviceProvider, "PART_ExpanderButton", new ToggleButton { Theme = (ControlTheme)Resource(serviceProvider, "SukiDataGridRowGroupExpanderButtonTheme") }),
                    Bind(Part(serviceProvider, "PART_PropertyNameElement", new TextBlock()), Visual.IsVisibleProperty, DataGridRowGroupHeader.IsPropertyNameVisibleProperty),
                    new TextBlock { Margin = new Thickness(6, 0), [!TextBlock.TextProperty] = new Binding("Key") },
                    Bind(Part(serviceProvider, "PART_ItemCountElement", new TextBlock()), Visual.IsVisibleProperty, DataGridRowGroupHeader.IsItemCountVisibleProperty),
                },
            }), BackgroundProperty);

            /// <summary>
            /// By default only column headers are visible, so rows show no row header column.
            /// </summary>
            public static object BuildDataGridTheme(IServiceProvider serviceProvider) => Theme(typeof(DataGrid), serviceProvider, &BuildDataGridTemplate,
                (FontSizeProperty, Resource(serviceProvider, "DataGridFontSize")), (DataGrid.HeadersVisibilityProperty, DataGridHeadersVisibility.Column),
                (DataGrid.HorizontalGridLinesBrushProperty, Line), (DataGrid.VerticalGridLinesBrushProperty, Line), (BorderBrushProperty, Line), (BorderThicknessProperty, new Thickness(1)));

            static object BuildDataGridTemplate(IServiceProvider serviceProvider)
            {
                // The corner theme is fetched once and shared by both corner headers.
                var corner = (ControlTheme)Resource(serviceProvider, "SukiDataGridCornerColumnHeader");
                // Row 0 holds the column headers between two corners. In row 1 the rows presenter
                // spans columns 0 and 1 and the vertical scrollbar takes column 2. Row 2 holds the
                // frozen-column spacer, the horizontal scrollbar and the bottom-right corner.
                // Background and border are passed from the grid.
                return BindSame(new Border
                {
                    Child = new Grid
                    {
                        RowDefinitions = new("Auto,*,Auto"),
                        ColumnDefinitions = new("Auto,*,Auto"),
                        Children =
                        {
                            Part(serviceProvider, "PART_TopLeftCornerHeader", new DataGridColumnHeader { Theme = corner }),
                            At(Part(serviceProvider, "PART_ColumnHeadersPresenter", new DataGridColumnHeadersPresenter()), 0, 1),
                            At(Part(serviceProvider, "PART_TopRightCornerHeader", new DataGridColumnHeader { Theme = corner }), 0, 2),
                            At(Part(serviceProvider, "PART_RowsPresenter", new DataGridRowsPresenter { [Grid.ColumnSpanProperty] = 2 }), 1, 0),
                            At(Part(serviceProvider, "PART_VerticalScrollbar", new ScrollBar()), 1, 2),
                            At(Part(serviceProvider, "PART_FrozenColumnScrollBarSpacer", new Control()), 2, 0),
                            At(Part(serviceProvider, "PART_HorizontalScrollbar", new ScrollBar()), 2, 1),
                            At(Part(serviceProvider, "PART_BottomRightCorner", new Panel()), 2, 2),
                        },
                    },
                }, BackgroundProperty, BorderBrushProperty, BorderThicknessProperty);
            }

            /// <summary>
            /// Targets the Path inside the header's template while the header has the given
            /// pseudo-class.
            /// </summary>
            static Style SortState(string pseudoClass, object arrow) => State(x => x.Nesting().Class(pseudoClass).Template().OfType<Path>(), (Path.DataProperty, arrow));

            /// <summary>
            /// Used by cells, column headers and row headers. Content and content template are
            /// bound from the owning content control, and Padding is passed to BindSame as well.
            /// </summary>
            static ContentPresenter Presenter(IServiceProvider serviceProvider) => Part(serviceProvider, "PART_ContentPresenter", BindSame(Bind(Bind(new ContentPresenter(),
                ContentPresenter.ContentProperty, ContentControl.ContentProperty), ContentPresenter.ContentTemplateProperty, ContentControl.ContentTemplateProperty), PaddingProperty));

            /// <summary>
            /// Draws a one-pixel bottom line in Line under the child; a null child leaves just the
            /// line, as in the corner header.
            /// </summary>
            static Border HeaderBorder(Control child) => BindSame(new Border { BorderBrush = Line, BorderThickness = new Thickness(0, 0, 0, 1), Child = child }, BackgroundProperty);

            /// <summary>
            /// The header is frozen and spans three rows; inside the group header's horizontal
            /// StackPanel the row span has no effect.
            /// </summary>
            static DataGridRowHeader FrozenRowHeader(IServiceProvider serviceProvider) =>
                Part(serviceProvider, "PART_RowHeader", new DataGridRowHeader { [DataGridFrozenGrid.IsFrozenProperty] = true, [Grid.RowSpanProperty] = 3 });

            /// <summary>
            /// Sets the attached row and column and returns the control, so it can sit inline in a
            /// Children initializer. Controls not passed through At stay at row 0, column 0.
            /// </summary>
            static T At<T>(T control, int row, int column) where T : Control
            {
                Grid.SetRow(control, row);
                Grid.SetColumn(control, column);
                return control;
            }
        }
    }
}
