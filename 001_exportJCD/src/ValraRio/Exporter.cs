/*
 * Passes the export arguments unchanged to AssemblyHelper.WriteToFile and returns its boolean,
 * which WriteFile reports as Success when true and Cancel when false.
 */
using System.Runtime.Loader;
using Microsoft.Win32.SafeHandles;
using Rhino;
using Rhino.Geometry;
using Rhino.FileIO;


namespace ValraRio {
  internal class Exporter {
    public static bool Write(
      string path,
      int index,
      RhinoDoc doc,
      FileWriteOptions options
    ) {
      return System.Text.Runtime.AssemblyHelper.WriteToFile(
        path,
        index,
        doc,
        options
      );
    }
  }
}
