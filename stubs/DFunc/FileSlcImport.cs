/*
 * Stand-in for the plug-ins' native core, DFunc.FileSlcImport: reads an SLC slice file as 3D Systems
 * published it and adds each boundary as a polyline at its layer's Z. Returns the number added, 0 for
 * a file that is not SLC.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Rhino;
using Rhino.Geometry;

internal static partial class DFunc
{
  public static readonly Func<string, uint, int> FileSlcImport = (filename, serialNumber) =>
  {
    var bytes = File.ReadAllBytes(filename);
    // The ASCII header ends with CR LF Ctrl-Z; 256 reserved bytes follow it.
    int headerEnd = bytes.AsSpan().IndexOf(new byte[] { 0x0D, 0x0A, 0x1A });
    if (headerEnd < 0) return 0;
    var polylines = new List<List<Point3d>>();
    using (var reader = new BinaryReader(new MemoryStream(bytes)))
    {
      try
      {
        reader.BaseStream.Position = headerEnd + 3 + 256;
        // Sample table: an entry count, then four floats an entry.
        int samples = reader.ReadByte();
        reader.BaseStream.Position += samples * 16;
        while (true)
        {
          float z = reader.ReadSingle();
          uint boundaries = reader.ReadUInt32();
          if (boundaries == 0xFFFFFFFF) break;
          for (uint b = 0; b < boundaries; b++)
          {
            var points = new List<Point3d>();
            uint vertices = reader.ReadUInt32();
            reader.ReadUInt32(); // gap count
            for (uint i = 0; i < vertices; i++)
              points.Add(new Point3d(reader.ReadSingle(), reader.ReadSingle(), z));
            polylines.Add(points);
          }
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
