/*
 * Registers .slc as an import type, and on each read checks SlmState.InitCode before delegating to
 * Importer.Read.
 */
using Rhino;
using Rhino.DocObjects;
using Rhino.FileIO;
using Rhino.PlugIns;
using Slm;
using System.Runtime.CompilerServices;

namespace ValraRio
{
  public class import_SlcPlugin : FileImportPlugIn
  {
    public import_SlcPlugin()
    {
      // The static property holds the most recently constructed instance.
      Instance = this;
    }

    public static import_SlcPlugin Instance { get; private set; }

    protected override FileTypeList AddFileTypes(FileReadOptions options)
    {
      FileTypeList types = new FileTypeList();
      types.AddFileType("ValraRio Slc (*.slc)", "slc");
      return types;
    }

    protected override bool ReadFile(string filename, int index, RhinoDoc doc, FileReadOptions options)
    {
      // An InitCode below one rejects the file before any reading.
      if (SlmState.InitCode < 1)
        return false;
      return Importer.Read(filename, doc);
    }

  }

}
