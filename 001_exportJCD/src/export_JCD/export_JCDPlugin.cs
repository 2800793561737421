/*
 * Registers a Rhino file-export plug-in that offers one file type and writes it on request. Rhino
 * creates the single plug-in object, which records itself in a static property. Rhino then asks it
 * for its file types, and later calls WriteFile with the chosen file name, a type index and the
 * document.
 */
using Rhino;
using Rhino.FileIO;
using Rhino.PlugIns;

namespace export_JCD;

///<summary>
/// <para>Every RhinoCommon .rhp assembly must have one and only one PlugIn-derived
/// class. DO NOT create instances of this class yourself. It is the
/// responsibility of Rhino to create an instance of this class.</para>
/// <para>To complete plug-in information, please also see all PlugInDescription
/// attributes in AssemblyInfo.cs (you might need to click "Project" ->
/// "Show All Files" to see it in the "Solution Explorer" window).</para>
///</summary>
public class export_JCDPlugin : FileExportPlugIn {
  public export_JCDPlugin() {
    // Rhino creates the single instance, so the constructor publishes it here.
    // Instance stays null until Rhino has run this constructor.
    Instance = this;
  }

  ///<summary>Gets the only instance of the export_JCDPlugin plug-in.</summary>
  public static export_JCDPlugin Instance { get; private set; }

  // You can override methods here to change the plug-in behavior on
  // loading and shut down, add options pages to the Rhino _Option command
  // and mayn more.

  protected override FileTypeList AddFileTypes(FileWriteOptions options) {
    var rc = new FileTypeList();
    // The extension is given without a leading dot.
    rc.AddFileType("ValraRio JewelCAD (*.jcd)", "jcd");
    return rc;
  }

  protected override WriteFileResult WriteFile(
    string filename,
    int index,
    RhinoDoc doc,
    FileWriteOptions options
  ) {

    // A negative InitCode stops the export before any file is written, while zero or a positive
    // value lets it go on.
    if (Slm.SlmState.InitCode < 0) {
      return WriteFileResult.Cancel;
    }

    if (!ValraRio.Exporter.Write(filename, index, doc, options)) {
      return WriteFileResult.Cancel;
    }

    return WriteFileResult.Success;
  }
}
