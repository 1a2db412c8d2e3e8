using Avalonia.Controls;
using Avalonia.VisualTree;

namespace SukiUI
{
    /// <summary>A button that, placed inside a TextBox (for example as its InnerRightContent), empties that box.</summary>
    public class TextResetButton : Button
    {
        protected override void OnClick()
        {
            base.OnClick();
            this.FindAncestorOfType<TextBox>()?.Clear();
        }
    }
}
