/*
 * Shows a modal Eto dialog with Import and Cancel buttons, then calls the caller's callback
 * synchronously with 1 if Import closed it and 0 otherwise, together with a new, empty read
 * options object. Because the callback runs before ShowWindow returns, callers can read its result
 * right afterwards.
 */
using System;
using Eto.Forms;
using ValraRio.FileIO;

namespace ValraRio.Windows
{
    /// <summary>
    /// Asks whether to import the .jcd or .bak file.
    /// </summary>
    public class FileJcdImportSettingWindow : Dialog<bool>
    {
        FileJcdImportSettingWindow()
        {
            Title = "Import JewelCAD";
            DefaultButton = new Button((s, e) => Close(true)) { Text = "Import" };
            AbortButton = new Button((s, e) => Close(false)) { Text = "Cancel" };
            Content = new StackLayout(DefaultButton, AbortButton) { Orientation = Orientation.Horizontal };
        }

        public static void ShowWindow(Action<int, FileJcdReadOptions> callback)
        {
            var options = new FileJcdReadOptions();
            callback(new FileJcdImportSettingWindow().ShowModal() ? 1 : 0, options);
        }
    }
}
