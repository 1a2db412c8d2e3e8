/*
 * Builds the AutoCompleteBox control theme. It stacks a text box and a popup holding the
 * suggestion list in a Panel, and passes each with the part name the control looks up. The list
 * takes the box's item template and maximum drop-down height.
 */
using System;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;

namespace CompiledAvaloniaXaml
{
    public partial class ThemeLoader
    {
        public static unsafe class AutoCompleteBoxClosure
        {
            public static object BuildAutoCompleteBoxTheme(IServiceProvider serviceProvider) =>
                Theme(typeof(AutoCompleteBox), serviceProvider, &BuildAutoCompleteBoxTemplate);

            static object BuildAutoCompleteBoxTemplate(IServiceProvider serviceProvider)
            {
                var textBox = Part(serviceProvider, "PART_TextBox", new TextBox());
                // TwoWay, so typed text reaches the AutoCompleteBox, and a chosen suggestion can
                // write back into the text box.
                Bind(textBox, TextBox.TextProperty, AutoCompleteBox.TextProperty, BindingMode.TwoWay);
                Bind(textBox, TextBox.WatermarkProperty, AutoCompleteBox.WatermarkProperty);
                var list = Bind(Part(serviceProvider, "PART_SelectingItemsControl", new ListBox()),
                    ItemsControl.ItemTemplateProperty, AutoCompleteBox.ItemTemplateProperty);
                Bind(list, Control.MaxHeightProperty, AutoCompleteBox.MaxDropDownHeightProperty);
                // The popup opens below the text box, aligned to its left edge. TwoWay lets the
                // popup's own IsOpen changes reach IsDropDownOpen.
                var popup = Bind(Part(serviceProvider, "PART_Popup", new Popup { Placement = PlacementMode.BottomEdgeAlignedLeft, Child = list }),
                    Popup.IsOpenProperty, AutoCompleteBox.IsDropDownOpenProperty, BindingMode.TwoWay);
                return new Panel { Children = { textBox, popup } };
            }
        }
    }
}
