/*
 * Passes path and document unchanged to AssemblyHelper.ReadSlc and returns its result as success.
 */
using Rhino;
using Slm;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Runtime.Versioning;
using System.Text.Runtime;

namespace ValraRio;

internal class Importer
{
    internal static bool Read(string filename, RhinoDoc doc) => AssemblyHelper.ReadSlc(filename, doc);
}
