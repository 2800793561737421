using Rhino;
using Rhino.FileIO;
using Rhino.PlugIns;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Geometry.Collections;


namespace ValraRio
{
    public class import_SlcPlugin : FileImportPlugIn
    {
        public import_SlcPlugin()
        {
            // The constructor stores this instance so the static Instance property can reach it.
            Instance = this;
        }
        // You must have a public static instance property
        public static import_SlcPlugin Instance
        {
            get; private set;
        }
        // override the AddFileTypes() in order to register your file import options
        protected override FileTypeList AddFileTypes(FileReadOptions options)
        {
            FileTypeList rc = new FileTypeList();

            // Add your own supported import file extensions
            rc.AddFileType("ValraRio Slc (*.slc)", "slc");

            return rc;
        }
        // override the ReadFile() method in order to process the import request
        protected override bool ReadFile(string filename, int index, RhinoDoc doc, FileReadOptions options)
        {

            // The document is identified to the import routine by its runtime serial number rather
            // than the RhinoDoc object itself.
            int id = global::DFunc.FileSlcImport(filename, doc.RuntimeSerialNumber);

            // Any non-zero result from the import routine counts as success; zero reports a failed
            // import.
            return id != 0;
        }
    }
}
