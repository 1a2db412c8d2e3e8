using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        // Each theme file's one shared object, handed to its builders through the context.
        public static class MenuItemSingletonHolder { public static readonly object Singleton = new(); }
        public static class FlyoutPresenterSingletonHolder { public static readonly object Singleton = new(); }
        public static class MenuFlyoutPresenterSingletonHolder { public static readonly object Singleton = new(); }
        public static class AutoCompleteBoxSingletonHolder { public static readonly object Singleton = new(); }
        public static class ManagedFileChooserSingletonHolder { public static readonly object Singleton = new(); }
        public static class TextResetButtonSingletonHolder { public static readonly object Singleton = new(); }
        public static class TreeViewItemSingletonHolder { public static readonly object Singleton = new(); }
        public static class DataGridSingletonHolder { public static readonly object Singleton = new(); }
        public static class TimePickerSingletonHolder { public static readonly object Singleton = new(); }
        public static class CalendarSingletonHolder { public static readonly object Singleton = new(); }
        public static class CalendarButtonSingletonHolder { public static readonly object Singleton = new(); }
        public static class CalendarDayButtonSingletonHolder { public static readonly object Singleton = new(); }

        /// <summary>The one accent for selected, checked and today.</summary>
        internal static readonly IBrush Accent = new ImmutableSolidColorBrush(Color.FromRgb(0x2F, 0x6F, 0xED));
        internal static readonly IBrush Highlight = new ImmutableSolidColorBrush(Color.FromArgb(0x33, 0x2F, 0x6F, 0xED));

        /// <summary>A control template whose instances are built by <paramref name="build"/>, each with its own name scope.</summary>
        internal static unsafe ControlTemplate Template(delegate*<IServiceProvider, object> build, IServiceProvider serviceProvider) =>
            new() { Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((IntPtr)build, serviceProvider) };

        /// <summary>A theme for <paramref name="type"/> with that template and the given setters.</summary>
        internal static unsafe ControlTheme Theme(Type type, IServiceProvider serviceProvider, delegate*<IServiceProvider, object> build, params (AvaloniaProperty Property, object Value)[] setters)
        {
            var theme = new ControlTheme(type);
            theme.Setters.Add(new Setter(TemplatedControl.TemplateProperty, Template(build, serviceProvider)));
            foreach (var (property, value) in setters) theme.Setters.Add(new Setter(property, value));
            return theme;
        }

        /// <summary>The type-keyed default theme, based on the file's string-keyed one.</summary>
        internal static ControlTheme BasedOn(Type type, IServiceProvider serviceProvider, string key) =>
            new(type) { BasedOn = (ControlTheme)Resource(serviceProvider, key) };

        /// <summary>A nested state style, e.g. <c>x => x.Nesting().Class(":selected")</c>.</summary>
        internal static Style State(Func<Selector, Selector> selector, params (AvaloniaProperty Property, object Value)[] setters)
        {
            var style = new Style(selector);
            foreach (var (property, value) in setters) style.Setters.Add(new Setter(property, value));
            return style;
        }

        /// <summary>The file's own entry under <paramref name="key"/>.</summary>
        internal static object Resource(IServiceProvider serviceProvider, string key) =>
            new StaticResourceExtension(key).ProvideValue(serviceProvider);

        /// <summary>Names <paramref name="control"/> and registers it in the template instance's name scope.</summary>
        internal static T Part<T>(IServiceProvider serviceProvider, string name, T control) where T : Control
        {
            control.Name = name;
            ((INameScope)serviceProvider.GetService(typeof(INameScope))).Register(name, control);
            return control;
        }

        /// <summary>Binds <paramref name="property"/> of <paramref name="target"/> to the templated parent's <paramref name="source"/>.</summary>
        internal static T Bind<T>(T target, AvaloniaProperty property, AvaloniaProperty source, BindingMode mode = BindingMode.Default, IValueConverter converter = null) where T : AvaloniaObject
        {
            target[!property] = new TemplateBinding(source) { Mode = mode, Converter = converter };
            return target;
        }

        /// <summary>The bordered pop-up box shared by the menu item and both flyout presenters.</summary>
        internal static Border Framed(Control content) =>
            new() { Background = Brushes.White, BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Padding = new Thickness(4), Child = new ScrollViewer { Content = content } };

        /// <summary>Binds each of <paramref name="properties"/> to the templated parent's same property.</summary>
        internal static T BindSame<T>(T target, params AvaloniaProperty[] properties) where T : AvaloniaObject
        {
            foreach (var property in properties) Bind(target, property, property);
            return target;
        }
    }
}
