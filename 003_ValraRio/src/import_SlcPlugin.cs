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
      // The constructor stores this instance so the static Instance property can reach it.
      // Keeps the instance Rhino creates reachable through the static Instance property.
      // The static property holds the most recently constructed instance.
      Instance = this;
    }

    // You must have a public static instance property
    public static import_SlcPlugin Instance { get; private set; }

    // override the AddFileTypes() in order to register your file import options
    ///<summary>
    ///<para>Defines the file extensions and descriptions that the plug-in V6
    ///importer registers with Rhino for use with its Import command.</para>
    ///</summary>
    protected override FileTypeList AddFileTypes(FileReadOptions options)
    {
      FileTypeList types = new FileTypeList();
      // Add your own supported import file extensions
      // The extension is given without a leading dot.
      types.AddFileType("ValraRio Slc (*.slc)", "slc");
      return types;
    }

    // override the ReadFile() method in order to process the import request
    ///<summary>
    ///Defines the method the plug-in V6 importer needs to implement when
    ///Rhino calls the file importer.
    ///</summary>
    protected override bool ReadFile(string filename, int index, RhinoDoc doc, FileReadOptions options)
    {
      // An InitCode below one rejects the file before any reading.
      if (SlmState.InitCode < 1)
        return false;
      return Importer.Read(filename, doc);
    }

  }

}
