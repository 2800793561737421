/*
 * Stand-in for the plug-ins' native core, DFunc.FileJcdExport. JewelCAD's own .jcd layout is
 * unpublished, so this writes a layout of its own: the object count, then for each object its
 * point count and each point's x, y, z as doubles. FileJcdImport.cs reads the same layout.
 */
using System;
using System.IO;
using System.Linq;
using Rhino;
using ValraRio.FileIO;

internal static partial class DFunc
{
  public static readonly Func<string, int, uint, FileJcdWriteOptions, uint, int> FileJcdExport =
    (filename, index, serialNumber, options, selectedOnly) =>
    {
      var doc = RhinoDoc.FromRuntimeSerialNumber(serialNumber);
      var objects = (selectedOnly == 1 ? doc.Objects.GetSelectedObjects(false, false) : doc.Objects).ToList();
      using var writer = new BinaryWriter(File.Create(filename));
      writer.Write(objects.Count);
      foreach (var polyline in objects.Select(o => o.Geometry))
      {
        writer.Write(polyline.Count);
        foreach (var point in polyline)
        {
          writer.Write(point.X);
          writer.Write(point.Y);
          writer.Write(point.Z);
        }
      }
      return 1;
    };
}
