using System;

namespace ArchiveSerialization
{
    /// <summary>
    /// Thrown by a loader that meets a record version it does not know.
    /// </summary>
    public class VersionException : Exception
    {
        public VersionException()
            : base("The archive holds a version that this program does not know.")
        {
        }
    }
}
