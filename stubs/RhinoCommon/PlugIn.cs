/*
 * Stand-in for RhinoCommon's plug-in classes. A plug-in registers itself when created; Import and
 * Export ask each file plug-in for its file types and call the one that lists the file's extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Rhino.FileIO;

namespace Rhino.FileIO
{
  public class FileReadOptions { }

  public class FileWriteOptions
  {
    public bool WriteSelectedObjectsOnly { get; set; }
  }
}

namespace Rhino.PlugIns
{
  public enum WriteFileResult { Cancel = -1, Failure = 0, Success = 1 }

  public class FileTypeList
  {
    readonly List<string[]> extensions = new List<string[]>();

    /// <summary>
    /// This stub drops the description; RhinoCommon shows it in the file dialog's list of file
    /// types.
    /// </summary>
    public int AddFileType(string description, params string[] extensions)
    {
      this.extensions.Add(extensions);
      return this.extensions.Count - 1;
    }

    internal int IndexOf(string path) =>
      extensions.FindIndex(e => e.Contains(Path.GetExtension(path).TrimStart('.'), StringComparer.OrdinalIgnoreCase));
  }

  public abstract class PlugIn
  {
    internal static readonly List<PlugIn> Loaded = new List<PlugIn>();

    protected PlugIn() { Loaded.Add(this); }
  }

  public abstract class FileImportPlugIn : PlugIn
  {
    protected abstract FileTypeList AddFileTypes(FileReadOptions options);
    protected abstract bool ReadFile(string filename, int index, RhinoDoc doc, FileReadOptions options);

    internal static bool Import(string path, RhinoDoc doc)
    {
      var options = new FileReadOptions();
      foreach (var plugIn in Loaded.OfType<FileImportPlugIn>())
      {
        int index = plugIn.AddFileTypes(options).IndexOf(path);
        if (index >= 0) return plugIn.ReadFile(path, index, doc, options);
      }
      return false;
    }
  }

  public abstract class FileExportPlugIn : PlugIn
  {
    protected abstract FileTypeList AddFileTypes(FileWriteOptions options);
    protected abstract WriteFileResult WriteFile(string filename, int index, RhinoDoc doc, FileWriteOptions options);

    internal static bool Export(string path, RhinoDoc doc, bool selectedOnly)
    {
      var options = new FileWriteOptions { WriteSelectedObjectsOnly = selectedOnly };
      foreach (var plugIn in Loaded.OfType<FileExportPlugIn>())
      {
        int index = plugIn.AddFileTypes(options).IndexOf(path);
        if (index >= 0) return plugIn.WriteFile(path, index, doc, options) == WriteFileResult.Success;
      }
      return false;
    }
  }
}
