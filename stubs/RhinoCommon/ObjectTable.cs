/*
 * Stand-in for RhinoCommon's object table, objects and geometry: polylines are the only geometry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rhino.Geometry;

namespace Rhino.Geometry
{
  public struct Point3d
  {
    public Point3d(double x, double y, double z) { X = x; Y = y; Z = z; }
    public double X { get; }
    public double Y { get; }
    public double Z { get; }
  }

  public class Polyline : List<Point3d>
  {
    public Polyline(IEnumerable<Point3d> points) : base(points) { }
  }
}

namespace Rhino.DocObjects
{
  public class RhinoObject
  {
    internal bool IsSelected;
    public Guid Id { get; } = Guid.NewGuid();
    /// <summary>
    /// Geometry is a Polyline in this stub; in RhinoCommon it is a GeometryBase, where a polyline
    /// comes as a PolylineCurve.
    /// </summary>
    public Polyline Geometry { get; internal set; }
  }
}

namespace Rhino.DocObjects.Tables
{
  public class ObjectTable : IEnumerable<RhinoObject>
  {
    readonly List<RhinoObject> objects = new List<RhinoObject>();

    public Guid AddPolyline(IEnumerable<Point3d> points)
    {
      var added = new RhinoObject { Geometry = new Polyline(points) };
      objects.Add(added);
      return added.Id;
    }

    public bool Select(Guid objectId)
    {
      var found = objects.Find(o => o.Id == objectId);
      if (found != null) found.IsSelected = true;
      return found != null;
    }

    public IEnumerable<RhinoObject> GetSelectedObjects(bool includeLights, bool includeGrips) => objects.Where(o => o.IsSelected);

    public IEnumerator<RhinoObject> GetEnumerator() => objects.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}
