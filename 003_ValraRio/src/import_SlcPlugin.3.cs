using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.FileIO;
using Rhino.PlugIns;

namespace ValraRio
{
  public class import_SlcPlugin : Rhino.PlugIns.FileImportPlugIn
  {
    public import_SlcPlugin()
    {
      // Keeps the instance Rhino creates reachable through the static Instance property.
      Instance = this;
    }

    ///<summary>
    ///<para>Defines the file extensions and descriptions that the plug-in V6
    ///importer registers with Rhino for use with its Import command.</para>
    ///</summary>
    protected override FileTypeList AddFileTypes(FileReadOptions options)
    {
      FileTypeList rc = new FileTypeList();

      // The extension is given without a leading dot.
      rc.AddFileType("ValraRio Slc (*.slc)", "slc");
      return rc;
    }

    ///<summary>
    ///Defines the method the plug-in V6 importer needs to implement when
    ///Rhino calls the file importer.
    ///</summary>
    protected override bool ReadFile(string filename, int index, RhinoDoc doc,
                                     FileReadOptions options)
    {
      // A zero result from the shared import routine means failure and is reported to Rhino as
      // false; any other value counts as success. The document is passed by runtime serial number,
      // not by reference.
      return DFunc.FileSlcImport.Invoke(filename, doc.RuntimeSerialNumber) == 0 ? false : true;
    }
  }
}
