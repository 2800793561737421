/*
 * Registers an importer for .jcd and .bak files; when Slm.SlmState.InitCode is at least 1, each
 * file goes through Importer to AssemblyHelper.ReadJcdWithUI, whose result is returned.
 */
using Rhino.FileIO;
using Rhino.PlugIns;
using System.Text.Runtime;

namespace ValraRio
{
  internal class Importer
  {
    public static bool Read(string path, int index, Rhino.RhinoDoc doc, FileReadOptions options)
    {
      return AssemblyHelper.ReadJcdWithUI(path, index, doc);
    }
  }

  ///<summary>
  ///<para>Every RhinoCommon .rhp assembly must have one and only one PlugIn-derived</para>
  ///<para>class. DO NOT create instances of this class yourself. It is the</para>
  ///<para>responsibility of Rhino to create an instance of this class.</para>
  ///</summary>
  public class import_JCDPlugin : FileImportPlugIn
  {
    public import_JCDPlugin()
    {
      // Rhino creates this object, so the constructor stores it for the static Instance property.
      Instance = this;
    }

    ///<summary>Gets the only instance of the import_JCDPlugin plug-in.</summary>
    public static import_JCDPlugin Instance { get; private set; }

    protected override FileTypeList AddFileTypes(FileReadOptions options)
    {
      var list = new FileTypeList();
      // Registers both "jcd" and "bak" extensions under one file type entry.
      // One entry covers both extensions, so a .bak file is read exactly like a .jcd file.
      list.AddFileType("ValraRio JewelCAD (*.jcd)", "jcd", "bak");
      return list;
    }
    override protected bool ReadFile(string filename, int index, Rhino.RhinoDoc doc, FileReadOptions options)
    {
      // An InitCode of 0 or less returns false without reading; 1 or more returns the importer's
      // result.
      return Slm.SlmState.InitCode < 1 ? false : Importer.Read(filename, index, doc, options);
    }
  }
}
