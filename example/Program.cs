// Does Rhino's part and no more: loads the three plug-ins, makes one headless document and, for each
// pair of arguments (import FILE, export FILE or exportselected FILE), imports or exports the file.
using System;
using System.Linq;
using Eto.Forms;
using Rhino;

new Application(Eto.Platforms.Gtk).Attach();
new export_JCD.export_JCDPlugin();
new ValraRio.import_JCDPlugin();
new ValraRio.import_SlcPlugin();
var doc = RhinoDoc.CreateHeadless(null);
for (int i = 0; i + 1 < args.Length; i += 2)
{
  bool result = args[i] switch
  {
    "import" => doc.Import(args[i + 1]),
    "export" => doc.Export(args[i + 1]),
    "exportselected" => doc.ExportSelected(args[i + 1]),
    _ => throw new ArgumentException("expected import, export or exportselected, not " + args[i]),
  };
  Console.WriteLine($"{args[i]} {args[i + 1]}: {result}, {doc.Objects.Count()} objects");
}
