/*
 * Imports an SLC file into the document and reports success when the import call returns nonzero.
 */
using Rhino;

namespace System.Text.Runtime
{
    internal static class AssemblyHelper
    {
        public static bool ReadSlc(string filename, RhinoDoc doc)
        {

            int id = global::DFunc.FileSlcImport(filename, doc.RuntimeSerialNumber);

            return id != 0;
        }
    }
}
