using Rhino;
using Rhino.FileIO;
using Rhino.PlugIns;
using ValraRio;
using ValraRio.Windows;

namespace export_JCD
{
    /// <summary>
    /// <para>Every RhinoCommon .rhp assembly must have one and only one PlugIn-derived
    /// class. DO NOT create instances of this class yourself. It is the
    /// responsibility of Rhino to create an instance of this class.</para>
    /// </summary>
    public class export_JCDPlugin : FileExportPlugIn
    {
        public export_JCDPlugin()
        {
            // Rhino creates the single instance, so the constructor publishes it here.
            Instance = this;
        }

        ///<summary>Gets the only instance of the export_JCDPlugin plug-in.</summary>
        public static export_JCDPlugin Instance
        {
            get; private set;
        }

        protected override FileTypeList AddFileTypes(FileWriteOptions options)
        {
            FileTypeList typeList = new FileTypeList();
            // The extension is given without a leading dot.
            typeList.AddFileType("ValraRio JewelCAD (*.jcd)", "jcd");
            return typeList;
        }

        protected override WriteFileResult WriteFile(string filename, int index, RhinoDoc doc, FileWriteOptions options)
        {
            int rc = -1;
            FileJcdExportSettingWindow.ShowWindow((int export, ValraRio.FileIO.FileJcdWriteOptions o) => {
                if (export == 0)
                {
                    return;
                }


                // The selection flag is passed as 1 for selected objects only and 0 for the whole
                // model.
                rc = DFunc.FileJcdExport(filename, index, doc.RuntimeSerialNumber, o, options.WriteSelectedObjectsOnly ? (uint)1 : (uint)0);
            }, !options.WriteSelectedObjectsOnly);
            // rc stays -1 when the window reports export == 0 or never invokes the callback; this
            // assumes ShowWindow runs the callback before returning.
            return (WriteFileResult)rc;
        }
    }
}
