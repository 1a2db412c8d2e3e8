/*
 * Builds control themes in code for the time picker, its flyout button and its drop-down
 * presenter. The picker's template is a flyout button plus a light-dismiss popup that holds the
 * presenter. The button's content grid carries four named text hosts and three dividers. The
 * presenter stacks hour, minute, second and period selectors above an accept and dismiss row.
 * Every named element is registered through Part in the instance's own name scope, so it can be
 * looked up by its PART_ name. Sizes and paddings come from the file's string-keyed resources, so
 * those entries must exist when a builder runs.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Styling;
using static Avalonia.Controls.Primitives.DateTimePickerPanelType;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class TimePickerClosure
        {
            public static object BuildFlyoutButtonTheme(IServiceProvider serviceProvider)
            {
                var theme = Theme(typeof(Button), serviceProvider, &BuildFlyoutButtonTemplate);
                // Pointer-over sets the highlight on the template's ContentPresenter, which is the
                // element that draws this button's background.
                theme.Children.Add(State(x => x.Nesting().Class(":pointerover").Template().OfType<ContentPresenter>(), (ContentPresenter.BackgroundProperty, Highlight)));
                return theme;
            }

            /// <summary>
            /// The flyout button's template is a single presenter named PART_ContentPresenter. Bind
            /// gives it the button's content, then BindSame passes the background, border brush and
            /// border thickness through from the same properties on the button.
            /// </summary>
            static object BuildFlyoutButtonTemplate(IServiceProvider serviceProvider) => BindSame(Bind(Part(serviceProvider, "PART_ContentPresenter", new ContentPresenter()),
                ContentPresenter.ContentProperty, ContentControl.ContentProperty), ContentPresenter.BackgroundProperty, ContentPresenter.BorderBrushProperty, ContentPresenter.BorderThicknessProperty);

            public static object BuildTimePickerTheme(IServiceProvider serviceProvider)
            {
                // The picker's defaults are a white background, a gray border, and border
                // thickness and width limits read from resources. Under :hasnotime, the hour and
                // minute text blocks show gray placeholders. Each loop iteration captures its own
                // part and placeholder, so each style targets its own name.
                var theme = Theme(typeof(TimePicker), serviceProvider, &BuildTimePickerTemplate,
                    (TemplatedControl.BackgroundProperty, Brushes.White), (TemplatedControl.BorderBrushProperty, Brushes.Gray),
                    (TemplatedControl.BorderThicknessProperty, Resource(serviceProvider, "TimePickerBorderThemeThickness")),
                    (Layoutable.MinWidthProperty, Resource(serviceProvider, "TimePickerThemeMinWidth")),
                    (Layoutable.MaxWidthProperty, Resource(serviceProvider, "TimePickerThemeMaxWidth")));
                // Shown when the picker clears its texts.
                foreach (var (part, placeholder) in new[] { ("PART_HourTextBlock", "hour"), ("PART_MinuteTextBlock", "minute") })
                    theme.Children.Add(State(x => x.Nesting().Class(":hasnotime").Template().OfType<TextBlock>().Name(part), (TextBlock.TextProperty, placeholder), (TextBlock.ForegroundProperty, Brushes.Gray)));
                return theme;
            }

            /// <summary>
            /// Builds one picker instance: the flyout button showing the content grid, and the
            /// popup that holds the presenter.
            /// </summary>
            static object BuildTimePickerTemplate(IServiceProvider serviceProvider)
            {
                // The picker sets the columns and places hosts and dividers itself.
                var content = Part(serviceProvider, "PART_FlyoutButtonContentGrid", new Grid
                {
                    Children =
                    {
                        Host(serviceProvider, "PART_FirstPickerHost", "PART_HourTextBlock"), Host(serviceProvider, "PART_SecondPickerHost", "PART_MinuteTextBlock"),
                        Host(serviceProvider, "PART_ThirdPickerHost", "PART_SecondTextBlock"), Host(serviceProvider, "PART_FourthPickerHost", "PART_PeriodTextBlock"),
                        Divider(serviceProvider, "PART_FirstColumnDivider"), Divider(serviceProvider, "PART_SecondColumnDivider"), Divider(serviceProvider, "PART_ThirdColumnDivider"),
                    },
                });
                // The button's theme is resolved as a static resource under its string key, so
                // that entry must be defined before this template is built.
                var button = Part(serviceProvider, "PART_FlyoutButton", new Button { Theme = (ControlTheme)Resource(serviceProvider, "SimpleTimePickerFlyoutButton"), Content = content });
                // The button mirrors the picker's background, border brush and border thickness.
                // Its own template passes them on to its presenter, so the picker theme's setters
                // reach the drawn border.
                BindSame(button, TemplatedControl.BackgroundProperty, TemplatedControl.BorderBrushProperty, TemplatedControl.BorderThicknessProperty);
                var presenter = Part(serviceProvider, "PART_PickerPresenter", new TimePickerPresenter());
                // Each Bounds change of the button is mapped to its Width, so the drop-down stays
                // as wide as the button even after a resize.
                presenter.Bind(Layoutable.WidthProperty, button.GetObservable(Visual.BoundsProperty, bounds => bounds.Width));
                // The popup is anchored to the button and closes when the user clicks outside it.
                return new Panel { Children = { button, Part(serviceProvider, "PART_Popup", new Popup { Child = presenter, PlacementTarget = button, IsLightDismissEnabled = true }) } };
            }

            // Five item rows and the accept and dismiss row.
            public static object BuildTimePickerPresenterTheme(IServiceProvider serviceProvider) =>
                Theme(typeof(TimePickerPresenter), serviceProvider, &BuildTimePickerPresenterTemplate, (Layoutable.MaxHeightProperty,
                    5 * (double)Resource(serviceProvider, "TimePickerFlyoutPresenterItemHeight") + (double)Resource(serviceProvider, "TimePickerFlyoutPresenterAcceptDismissHostGridHeight")));

            /// <summary>
            /// Builds the drop-down: a grid of selectors, spacers and a highlight band, docked
            /// above a two-column accept and dismiss row.
            /// </summary>
            static object BuildTimePickerPresenterTemplate(IServiceProvider serviceProvider)
            {
                // The band marks the selected row. It spans seven columns, one for each of the
                // four selectors and three spacers. It ignores hit testing, so clicks and
                // scrolling reach the selectors beneath it.
                var band = new Border { Height = (double)Resource(serviceProvider, "TimePickerFlyoutPresenterHighlightHeight"), Background = Highlight, IsHitTestVisible = false };
                Grid.SetColumnSpan(band, 7);
                var firstSpacer = Divider(serviceProvider, "PART_FirstSpacer");
                // Column 1 puts the first spacer between the hour selector in column 0 and the
                // minute selector in column 2.
                Grid.SetColumn(firstSpacer, 1);
                // Child order sets draw order, and the band comes last, so it draws over the
                // selectors.
                var container = Part(serviceProvider, "PART_PickerContainer", new Grid
                {
                    Children =
                    {
                        Selector(serviceProvider, "PART_HourSelector", Hour, null), firstSpacer, Selector(serviceProvider, "PART_MinuteSelector", Minute, null),
                        Divider(serviceProvider, "PART_SecondSpacer"), Selector(serviceProvider, "PART_SecondSelector", Second, "PART_SecondHost"),
                        Divider(serviceProvider, "PART_ThirdSpacer"), Selector(serviceProvider, "PART_PeriodSelector", TimePeriod, "PART_PeriodHost"), band,
                    },
                });
                // The accept button keeps the default column 0, and dismiss takes column 1 of the
                // even "*,*" split.
                var dismiss = Part(serviceProvider, "PART_DismissButton", new Button { Content = "✕" });
                Grid.SetColumn(dismiss, 1);
                var buttons = new Grid
                {
                    Height = (double)Resource(serviceProvider, "TimePickerFlyoutPresenterAcceptDismissHostGridHeight"), ColumnDefinitions = new ColumnDefinitions("*,*"),
                    Children = { Part(serviceProvider, "PART_AcceptButton", new Button { Content = "✓" }), dismiss },
                };
                // DockPanel docks children in order and fills its last child. Adding the button
                // row first pins it to the bottom, and the container then takes the remaining
                // height.
                DockPanel.SetDock(buttons, Dock.Bottom);
                return new Border { Background = Brushes.White, BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Child = new DockPanel { Children = { buttons, container } } };
            }

            /// <summary>
            /// Builds one selector column: a named DateTimePickerPanel in a scroll viewer, wrapped
            /// in a panel. ShouldLoop is false only for the period panel, so hours, minutes and
            /// seconds wrap around and the period list does not.
            /// </summary>
            static Panel Selector(IServiceProvider serviceProvider, string name, DateTimePickerPanelType type, string hostName)
            {
                var panel = Part(serviceProvider, name, new DateTimePickerPanel { PanelType = type, ShouldLoop = type != TimePeriod, ItemHeight = (double)Resource(serviceProvider, "TimePickerFlyoutPresenterItemHeight") });
                // The panel's items lie outside the template; a style of its own reaches them.
                panel.Styles.Add(State(x => x.OfType<ListBoxItem>(), (ContentControl.PaddingProperty, Resource(serviceProvider, "TimePickerFlyoutPresenterItemPadding")),
                    (ContentControl.HorizontalContentAlignmentProperty, HorizontalAlignment.Center)));
                // A hidden scroll bar is not drawn, but the content can still be scrolled.
                var host = new Panel { Children = { new ScrollViewer { VerticalScrollBarVisibility = ScrollBarVisibility.Hidden, Content = panel } } };
                // When a host name is given (second and period), the wrapper is the named part and
                // gets no column here. Otherwise the hour goes to column 0 and every other type to
                // column 2, so the minute lands at 2.
                if (hostName != null) return Part(serviceProvider, hostName, host);
                Grid.SetColumn(host, type == Hour ? 0 : 2);
                return host;
            }

            /// <summary>
            /// A named, padded border around a centered, named text block. The :hasnotime styles
            /// find these text blocks by name.
            /// </summary>
            static Border Host(IServiceProvider serviceProvider, string name, string textName) => Part(serviceProvider, name, new Border
            {
                Padding = (Thickness)Resource(serviceProvider, "TimePickerHostPadding"),
                Child = Part(serviceProvider, textName, new TextBlock { HorizontalAlignment = HorizontalAlignment.Center }),
            });

            /// <summary>
            /// One gray, named rectangle with its width taken from resources. It serves both as the
            /// picker's dividers and as the presenter's spacers.
            /// </summary>
            static Rectangle Divider(IServiceProvider serviceProvider, string name) =>
                Part(serviceProvider, name, new Rectangle { Width = (double)Resource(serviceProvider, "TimePickerSpacerThemeWidth"), Fill = Brushes.Gray });
        }
    }
}
