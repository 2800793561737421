/*
 * Imports a .jcd file into the document after an import-settings window calls back with the user's
 * choice and read options.
 */
using Rhino;
using ValraRio.FileIO;
using ValraRio.Windows;

namespace System.Text.Runtime
{
    internal static class AssemblyHelper
    {
        public static bool ReadJcdWithUI(string filename, int index, RhinoDoc doc)
        {
            // Stays 0, giving false, if the callback never runs or import is 0.
            int rc = 0;
            FileJcdImportSettingWindow.ShowWindow((int import, FileJcdReadOptions o) => {
                if (import == 0) return;
                rc = global::DFunc.FileJcdImport(
                    filename, index, doc.RuntimeSerialNumber, o);
            }
            );

            return rc != 0;
        }
    }
}
