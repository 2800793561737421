/*
 * Exports the document to a .jcd file once a modal dialog confirms it. The dialog's callback runs
 * before ShowWindow returns, does the export, and leaves its status code in rc, which decides the
 * result.
 */
using Rhino;
using Rhino.FileIO;
using Rhino.PlugIns;
using ValraRio;
using ValraRio.Windows;

namespace System.Text.Runtime
{
    internal static class AssemblyHelper
    {
        public static bool WriteToFile(string filename, int index, RhinoDoc doc, FileWriteOptions options)
        {
            // Stays -1 when the dialog is cancelled, because the callback then returns before
            // assigning it.
            int rc = -1;
            FileJcdExportSettingWindow.ShowWindow((int export, ValraRio.FileIO.FileJcdWriteOptions o) => {
                if (export == 0)
                {
                    return;
                }


                rc = DFunc.FileJcdExport(filename, index, doc.RuntimeSerialNumber, o, options.WriteSelectedObjectsOnly ? 1u : 0u);
            }, !options.WriteSelectedObjectsOnly);
            return (WriteFileResult)rc == WriteFileResult.Success;
        }
    }
}
