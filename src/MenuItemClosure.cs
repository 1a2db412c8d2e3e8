/*
 * Builds the menu item theme: a row with an icon or check mark, the header, gesture text and a
 * submenu chevron, above a popup that hosts the submenu items. The style's states hide the parts
 * that do not apply and highlight the selected row. Gesture text goes through a platform key
 * gesture converter read by resource key.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Converters;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class MenuItemClosure
        {
            /// <summary>
            /// Formats key gestures in the current platform's style, such as its modifier key
            /// names.
            /// </summary>
            public static object BuildKeyGestureConverter(IServiceProvider serviceProvider) => new PlatformKeyGestureConverter();

            public static object BuildMenuItemStyle(IServiceProvider serviceProvider)
            {
                var theme = Theme(typeof(MenuItem), serviceProvider, &BuildMenuItemTemplate, (MenuItem.BackgroundProperty, Brushes.Transparent));
                // Selection paints Highlight on the row border, which is found by name in the
                // template.
                theme.Children.Add(State(x => x.Nesting().Class(":selected").Template().Name("PART_LayoutRoot"), (Border.BackgroundProperty, Highlight)));
                // The icon presenter shows only with :icon, and the check mark only with :checked.
                // The chevron hides on :empty items, such as the leaves under Recent.
                theme.Children.Add(State(x => x.Nesting().Not(y => y.Class(":icon")).Template().Name("PART_IconPresenter"), (Visual.IsVisibleProperty, false)));
                theme.Children.Add(State(x => x.Nesting().Not(y => y.Class(":checked")).Template().Name("PART_CheckMark"), (Visual.IsVisibleProperty, false)));
                theme.Children.Add(State(x => x.Nesting().Class(":empty").Template().Name("PART_Chevron"), (Visual.IsVisibleProperty, false)));
                return theme;
            }

            public static object BuildMenuItemTheme(IServiceProvider serviceProvider) => BasedOn(typeof(MenuItem), serviceProvider, "SukiMenuItemStyle");

            static object BuildMenuItemTemplate(IServiceProvider serviceProvider)
            {
                var gesture = Bind(Part(serviceProvider, "PART_InputGesture", new TextBlock { Margin = new Thickness(16, 0, 0, 0), [Grid.ColumnProperty] = 2 }),
                    TextBlock.TextProperty, MenuItem.InputGestureProperty, converter: (IValueConverter)Resource(serviceProvider, "KeyGestureConverter"));
                // RecognizesAccessKey turns the underscore in a header like _File into an access
                // key instead of literal text.
                var header = Part(serviceProvider, "PART_HeaderPresenter", new ContentPresenter { RecognizesAccessKey = true, [Grid.ColumnProperty] = 1 });
                Bind(Bind(header, ContentPresenter.ContentProperty, MenuItem.HeaderProperty), ContentPresenter.ContentTemplateProperty, MenuItem.HeaderTemplateProperty);
                // Column 0 is 24 pixels and is shared by the icon and the check mark. The header
                // takes star column 1, the gesture Auto column 2, and the chevron the 16-pixel
                // column 3.
                var row = new Border
                {
                    Padding = new Thickness(6, 4),
                    Child = new Grid
                    {
                        ColumnDefinitions = new ColumnDefinitions("24,*,Auto,16"),
                        Children =
                        {
                            Bind(Part(serviceProvider, "PART_IconPresenter", new ContentPresenter()), ContentPresenter.ContentProperty, MenuItem.IconProperty),
                            Part(serviceProvider, "PART_CheckMark", Glyph("M1,5 L4,8 L10,1", 0)),
                            header, gesture,
                            Part(serviceProvider, "PART_Chevron", Glyph("M2,0 L6,4 L2,8", 3)),
                        },
                    },
                };
                // The submenu opens to the right of the item, with the top edges aligned.
                var popup = Part(serviceProvider, "PART_Popup", new Popup { Placement = PlacementMode.RightEdgeAlignedTop, Child = Framed(Part(serviceProvider, "PART_ItemsPresenter", new ItemsPresenter())) });
                // IsSubMenuOpen is bound TwoWay, so when the popup closes on its own the item is
                // updated too.
                return new Panel { Children = { Bind(Part(serviceProvider, "PART_LayoutRoot", row), Border.BackgroundProperty, MenuItem.BackgroundProperty), Bind(popup, Popup.IsOpenProperty, MenuItem.IsSubMenuOpenProperty, BindingMode.TwoWay) } };
            }

            /// <summary>
            /// Check mark and chevron are stroked, not filled, and bound to the item's Foreground,
            /// so they follow the text colour.
            /// </summary>
            static Path Glyph(string data, int column) =>
                Bind(new Path { Data = Geometry.Parse(data), StrokeThickness = 1.5, VerticalAlignment = VerticalAlignment.Center, [Grid.ColumnProperty] = column }, Path.StrokeProperty, MenuItem.ForegroundProperty);
        }
    }
}
