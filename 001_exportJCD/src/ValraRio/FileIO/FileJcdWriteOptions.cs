/*
 * Empty options type passed to the export settings callback.
 */
namespace ValraRio.FileIO
{
    public class FileJcdWriteOptions
    {
    }
}
