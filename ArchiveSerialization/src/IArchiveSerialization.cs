namespace ArchiveSerialization
{
    /// <summary>
    /// An object that stores or loads itself through an Archive, in one method for both
    /// directions; Archive.IsStoring tells which one runs.
    /// </summary>
    public interface IArchiveSerialization
    {
        void Serialize(Archive ar);
    }
}
