/*
 * Stand-in for RhinoCommon, the SDK of Rhino, the host CAD program: a headless document holding
 * polylines, and Rhino's part of Import and Export, which hands a file to the plug-in whose file
 * types list its extension. Only the members that the plug-ins and their callers use.
 */
using System.Collections.Generic;
using Rhino.DocObjects.Tables;
using Rhino.PlugIns;

namespace Rhino
{
  public class RhinoDoc
  {
    static readonly Dictionary<uint, RhinoDoc> documents = new Dictionary<uint, RhinoDoc>();

    public uint RuntimeSerialNumber { get; private set; }
    public ObjectTable Objects { get; } = new ObjectTable();

    public static RhinoDoc CreateHeadless(string file3dmTemplatePath)
    {
      var doc = new RhinoDoc { RuntimeSerialNumber = (uint)documents.Count + 1 };
      documents.Add(doc.RuntimeSerialNumber, doc);
      return doc;
    }

    public static RhinoDoc FromRuntimeSerialNumber(uint serialNumber) => documents.GetValueOrDefault(serialNumber);

    public bool Import(string filePath) => FileImportPlugIn.Import(filePath, this);
    public bool Export(string filePath) => FileExportPlugIn.Export(filePath, this, false);
    public bool ExportSelected(string filePath) => FileExportPlugIn.Export(filePath, this, true);
  }
}
