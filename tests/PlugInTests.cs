/*
 * Runs the JCD export and import and the SLC import on headless documents, answering each settings
 * dialog by queuing a button click before the call that opens it. Exports are checked by importing
 * the file back and comparing polylines point by point, in table order. The last test goes through
 * Rhino's Import and Export lookup instead and expects every plug-in to refuse.
 */
extern alias jcd;
extern alias slc;
using System;
using System.IO;
using System.Linq;
using System.Text;
using Eto.Forms;
using Rhino;
using Rhino.FileIO;
using Rhino.Geometry;
using Xunit;

public class PlugInTests
{
  /// <summary>
  /// Attaches an Eto application once for the class, so dialogs can be shown and the clicks queued
  /// by Answer have a loop to run on.
  /// </summary>
  static PlugInTests() => new Application(Eto.Platforms.Gtk).Attach();

  static readonly Point3d[] First = { new Point3d(0, 0, 0), new Point3d(1, 2, 3) };
  /// <summary>
  /// Second starts and ends at the same point, so round trips also cover a closed polyline.
  /// </summary>
  static readonly Point3d[] Second = { new Point3d(4, 5, 6), new Point3d(7, 8, 9), new Point3d(4, 5, 6) };

  /// <summary>
  /// xUnit creates a new instance for each test, so each test writes into its own temporary folder.
  /// </summary>
  readonly string folder = Directory.CreateTempSubdirectory().FullName;

  // Queues the answer to the dialog that the call then shows, and makes the call.
  static T Answer<T>(bool confirm, Func<T> call)
  {
    // The action runs only when the modal loop of the dialog that call opens processes events.
    // Single throws if no visible dialog, or more than one, is found.
    Application.Instance.AsyncInvoke(() =>
    {
      var dialog = Application.Instance.Windows.OfType<Dialog<bool>>().Single(w => w.Visible);
      (confirm ? dialog.DefaultButton : dialog.AbortButton).PerformClick();
    });
    return call();
  }

  static RhinoDoc TwoPolylinesSecondSelected()
  {
    var doc = RhinoDoc.CreateHeadless(null);
    doc.Objects.AddPolyline(First);
    doc.Objects.Select(doc.Objects.AddPolyline(Second));
    return doc;
  }

  static bool Export(RhinoDoc doc, string path, bool selectedOnly, bool confirm) => Answer(confirm,
    () => ValraRio.Exporter.Write(path, 0, doc, new FileWriteOptions { WriteSelectedObjectsOnly = selectedOnly }));

  static bool ImportJcd(RhinoDoc doc, string path, bool confirm) =>
    Answer(confirm, () => jcd::ValraRio.Importer.Read(path, 0, doc, new FileReadOptions()));

  [Fact]
  public void Confirmed_export_writes_the_whole_model()
  {
    string path = Path.Combine(folder, "all.jcd");
    Assert.True(Export(TwoPolylinesSecondSelected(), path, false, true));

    var read = RhinoDoc.CreateHeadless(null);
    Assert.True(ImportJcd(read, path, true));
    // Both polylines come back in the order they were added, even though Second is selected,
    // because selectedOnly was false.
    Assert.Equal(new[] { First, Second }, read.Objects.Select(o => o.Geometry.ToArray()));
  }

  [Fact]
  public void Selected_only_export_reads_back_as_jcd_and_as_bak()
  {
    string path = Path.Combine(folder, "selected.jcd");
    Assert.True(Export(TwoPolylinesSecondSelected(), path, true, true));
    // The test expects a .bak copy to import exactly like the .jcd.
    File.Copy(path, Path.ChangeExtension(path, ".bak"));

    foreach (var file in new[] { path, Path.ChangeExtension(path, ".bak") })
    {
      var read = RhinoDoc.CreateHeadless(null);
      Assert.True(ImportJcd(read, file, true));
      Assert.Equal(Second, Assert.Single(read.Objects).Geometry);
    }
  }

  [Fact]
  public void Cancelled_dialogs_write_and_add_nothing()
  {
    string path = Path.Combine(folder, "cancelled.jcd");
    Assert.False(Export(TwoPolylinesSecondSelected(), path, false, false));
    // A cancelled export must not even create the file.
    Assert.False(File.Exists(path));

    Export(TwoPolylinesSecondSelected(), path, false, true);
    var read = RhinoDoc.CreateHeadless(null);
    Assert.False(ImportJcd(read, path, false));
    Assert.Empty(read.Objects);
  }

  [Fact]
  public void Slc_boundaries_become_closed_polylines_at_their_layer_heights()
  {
    string path = Path.Combine(folder, "part.slc");
    using (var writer = new BinaryWriter(File.Create(path)))
    {
      // The header text ends with CR LF and Ctrl-Z, which the SLC reader searches for, and 256
      // reserved zero bytes follow it.
      writer.Write(Encoding.ASCII.GetBytes("-SLCVER 2.0 -UNIT MM\r\n\x1a"));
      writer.Write(new byte[256]);
      writer.Write((byte)1);
      // A sample table with one entry of four floats, 16 bytes, which the reader skips.
      foreach (float f in new[] { 0f, 0.5f, 0f, 0f }) writer.Write(f);
      // The layer at Z 0.5 holds two boundaries, of four and three vertices, which give the first
      // two expected polylines.
      Layer(writer, 0.5f, new[] { 0f, 0f, 2f, 0f, 2f, 2f, 0f, 0f }, new[] { 5f, 5f, 6f, 5f, 5f, 5f });
      Layer(writer, 1f, new[] { 1f, 1f, 3f, 1f, 3f, 3f, 1f, 1f });
      // A boundary count of 0xFFFFFFFF ends the layers, so this Z of 1.5 yields no polyline.
      writer.Write(1.5f);
      writer.Write(0xFFFFFFFF);
    }

    var doc = RhinoDoc.CreateHeadless(null);
    Assert.True(slc::ValraRio.Importer.Read(path, doc));
    Assert.Equal(
      new[]
      {
        new[] { P(0, 0, 0.5), P(2, 0, 0.5), P(2, 2, 0.5), P(0, 0, 0.5) },
        new[] { P(5, 5, 0.5), P(6, 5, 0.5), P(5, 5, 0.5) },
        new[] { P(1, 1, 1), P(3, 1, 1), P(3, 3, 1), P(1, 1, 1) },
      },
      doc.Objects.Select(o => o.Geometry.ToArray()));
  }

  static Point3d P(double x, double y, double z) => new Point3d(x, y, z);

  static void Layer(BinaryWriter writer, float z, params float[][] boundaries)
  {
    writer.Write(z);
    writer.Write((uint)boundaries.Length);
    foreach (var xy in boundaries)
    {
      // The cast comes before the division, so eight floats give a count of 4 vertices, followed
      // by a gap count of 0.
      writer.Write((uint)xy.Length / 2);
      writer.Write(0u);
      foreach (float f in xy) writer.Write(f);
    }
  }

  [Fact]
  public void Files_that_can_not_be_read_are_refused_and_add_nothing()
  {
    string path = Path.Combine(folder, "text.jcd");
    File.WriteAllText(path, "not a model");
    var doc = RhinoDoc.CreateHeadless(null);
    Assert.False(ImportJcd(doc, path, true));
    Assert.False(slc::ValraRio.Importer.Read(path, doc));
    Assert.Empty(doc.Objects);
  }

  [Fact]
  public void The_licence_stand_in_refuses_every_plug_in()
  {
    // PlugIn.Loaded is static, so these plug-ins stay registered for the rest of the run. The
    // other tests call the readers and the writer directly and never use this lookup.
    new export_JCD.export_JCDPlugin();
    new jcd::ValraRio.import_JCDPlugin();
    new slc::ValraRio.import_SlcPlugin();
    var doc = TwoPolylinesSecondSelected();
    string jcdPath = Path.Combine(folder, "refused.jcd");
    Assert.False(doc.Export(jcdPath));
    Assert.False(File.Exists(jcdPath));

    Export(doc, jcdPath, false, true);
    // Only a header with its CR LF Ctrl-Z end, so the extension lookup sends the file to the SLC
    // plug-in.
    File.WriteAllText(Path.Combine(folder, "refused.slc"), "-SLCVER 2.0\r\n\x1a");
    var read = RhinoDoc.CreateHeadless(null);
    Assert.False(read.Import(jcdPath));
    Assert.False(read.Import(Path.Combine(folder, "refused.slc")));
    Assert.Empty(read.Objects);
  }
}
