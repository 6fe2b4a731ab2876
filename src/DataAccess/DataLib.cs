namespace Bralerio.Shared.DataAccess
{
    /// <summary>
    /// The data library that ExternalFile and ExternalFileInternal keep and hand on; they call no
    /// member of it.
    /// </summary>
    public class DataLib
    {
    }
}
