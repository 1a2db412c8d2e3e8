/*
 * Builds the reset button's control theme. Its template is a transparent, padded border holding a
 * multiplication-sign glyph, and a pointer-over state turns the button's foreground to the shared
 * accent brush.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Styling;
using SukiUI;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class TextResetButtonClosure
        {
            public static object BuildTextResetButtonTheme(IServiceProvider serviceProvider)
            {
                // The builder goes in as a function pointer, so the deferred factory can run it
                // for each templated instance.
                var theme = Theme(typeof(TextResetButton), serviceProvider, &BuildTextResetButtonTemplate);
                theme.Children.Add(State(x => x.Nesting().Class(":pointerover"), (Button.ForegroundProperty, Accent)));
                return theme;
            }

            /// <summary>
            /// The transparent background lets the whole padded area take pointer hits, not just
            /// the glyph.
            /// </summary>
            static object BuildTextResetButtonTemplate(IServiceProvider serviceProvider) => new Border
            {
                Background = Brushes.Transparent,
                Padding = new Thickness(6, 0),
                Child = new TextBlock { Text = "×", FontSize = 16 },
            };
        }
    }
}
