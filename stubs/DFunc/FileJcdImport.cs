/*
 * Stand-in for the plug-ins' native core, DFunc.FileJcdImport: reads the layout that the
 * FileJcdExport stand-in writes (JewelCAD's own is unpublished) and adds each polyline to the
 * document. Returns the number added, 0 for a file it can't read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rhino;
using Rhino.Geometry;
using ValraRio.FileIO;

internal static partial class DFunc
{
  public static readonly Func<string, int, uint, FileJcdReadOptions, int> FileJcdImport =
    (filename, index, serialNumber, options) =>
    {
      var polylines = new List<List<Point3d>>();
      using (var reader = new BinaryReader(File.OpenRead(filename)))
      {
        try
        {
          for (int count = reader.ReadInt32(); polylines.Count < count;)
          {
            var points = new List<Point3d>();
            for (int i = reader.ReadInt32(); i > 0; i--)
              points.Add(new Point3d(reader.ReadDouble(), reader.ReadDouble(), reader.ReadDouble()));
            polylines.Add(points);
          }
        }
        catch (EndOfStreamException)
        {
          return 0;
        }
      }
      var doc = RhinoDoc.FromRuntimeSerialNumber(serialNumber);
      polylines.ForEach(p => doc.Objects.AddPolyline(p));
      return polylines.Count;
    };
}
