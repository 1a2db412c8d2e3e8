/*
 * Drives the managed file chooser end to end in a temporary directory that holds a subfolder and
 * two empty text files. The test checks the listing and the folder icon, enters the subfolder and
 * refreshes after adding a file. It then goes up, selects a file and confirms.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Platform.Storage;
using Avalonia.VisualTree;
using Xunit;
using static Tests.TestApp;

namespace Tests;

public class FileChooserTests
{
    [AvaloniaFact]
    public async Task ChooserBrowsesAndReturnsAFile()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        Directory.CreateDirectory(Path.Combine(dir, "sub"));
        foreach (var name in new[] { "a.txt", "b.txt" }) File.WriteAllText(Path.Combine(dir, name), "");
        var window = TestApp.Show(null);
        var pick = window.StorageProvider.OpenFilePickerAsync(new() { SuggestedStartLocation = await window.StorageProvider.TryGetFolderFromPathAsync(dir) });
        var dialog = window.OwnedWindows[0];
        var files = dialog.GetVisualDescendants().OfType<ListBox>().Last();
        var buttons = dialog.GetVisualDescendants().OfType<Button>().ToArray(); // up, refresh, Cancel, OK
        // Names come from the text blocks in grid column 1 of each row, in list order, with the
        // folder listed before the files.
        string[] Names() => files.GetVisualDescendants().OfType<TextBlock>().Where(t => Grid.GetColumn(t) == 1).Select(t => t.Text).ToArray();
        Assert.Equal(new[] { "sub", "a.txt", "b.txt" }, Names());
        Assert.Contains(files.GetVisualDescendants().OfType<PathIcon>(), p => p.Data != null && p.Data == ((ResourceDictionary)dialog.FindResource("Icons"))["Icon_Folder"]);
        // Clicking the first entry, sub, twice opens that folder.
        Click(files.ContainerFromIndex(0));
        Click(files.ContainerFromIndex(0));
        // c.txt is written after the folder is open, so it appears only once the refresh button
        // reloads the listing.
        File.WriteAllText(Path.Combine(dir, "sub", "c.txt"), "c");
        Click(buttons[1]);
        Assert.Equal("c.txt", Names().Single());
        // Going up returns to the temporary folder, where index 1 is a.txt. OK then completes the
        // picker with that file's path.
        Click(buttons[0]);
        Click(files.ContainerFromIndex(1));
        Click(buttons[3]);
        Assert.True(pick.IsCompleted);
        Assert.Equal(Path.Combine(dir, "a.txt"), (await pick)[0].Path.LocalPath);
    }
}
