/*
 * Empty options type handed to the import callback; holds no settings.
 */
namespace ValraRio.FileIO
{
    public class FileJcdReadOptions
    {
    }
}
