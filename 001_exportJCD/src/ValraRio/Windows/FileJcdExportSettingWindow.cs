using System;
using Eto.Forms;
using ValraRio.FileIO;

namespace ValraRio.Windows
{
    /// <summary>
    /// Asks whether to export to .jcd, and says whether all objects or only the selected ones will be written.
    /// </summary>
    public class FileJcdExportSettingWindow : Dialog<bool>
    {
        FileJcdExportSettingWindow(bool all)
        {
            Title = "Export JewelCAD";
            DefaultButton = new Button((s, e) => Close(true)) { Text = "Export" };
            AbortButton = new Button((s, e) => Close(false)) { Text = "Cancel" };
            Content = new StackLayout(
                new Label { Text = all ? "All objects will be written." : "The selected objects will be written." },
                new StackLayout(DefaultButton, AbortButton) { Orientation = Orientation.Horizontal });
        }

        public static void ShowWindow(Action<int, FileJcdWriteOptions> callback, bool all)
        {
            var options = new FileJcdWriteOptions();
            callback(new FileJcdExportSettingWindow(all).ShowModal() ? 1 : 0, options);
        }
    }
}
