using Rhino;
using Rhino.Commands;
using Rhino.Input.Custom;
using Rhino.PlugIns;
using ValraRio;
using ValraRio.FileIO;
using ValraRio.Windows;

namespace ValraRio
{
    public class import_JCDPlugin : FileImportPlugIn
    {
        public import_JCDPlugin()
        {
            Instance = this;
        }

        ///<summary>Gets the only instance of the JewelCAD_Rhino plug-in.</summary>
        public static import_JCDPlugin Instance { get; private set; }

        protected override Rhino.PlugIns.FileTypeList AddFileTypes(Rhino.FileIO.FileReadOptions options)
        {
            Rhino.PlugIns.FileTypeList rc = new Rhino.PlugIns.FileTypeList();
            // Registers both "jcd" and "bak" extensions under one file type entry.
            rc.AddFileType("ValraRio JewelCAD (*.jcd)", "jcd", "bak");

            return rc;
        }

        /// <summary>
        /// Returns false when the user cancels the settings dialog, because rc then stays 0 and no
        /// import runs.
        /// </summary>
        protected override bool ReadFile(string filename, int index, RhinoDoc doc, Rhino.FileIO.FileReadOptions options)
        {
            int rc = 0;
            // The result depends on the callback having run before this call returns, so rc is
            // read only after ShowWindow finishes.
            FileJcdImportSettingWindow.ShowWindow((int import, FileJcdReadOptions o) => {
                if (import == 0) return;
                rc = global::DFunc.FileJcdImport(
                    filename, index, doc.RuntimeSerialNumber, o);
            }
            );

            return rc == 0 ? false : true;
        }

    }
}
