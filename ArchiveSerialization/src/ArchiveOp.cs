namespace ArchiveSerialization
{
    /// <summary>
    /// The direction an Archive runs in: Store writes values to its stream, Load reads them back.
    /// </summary>
    public enum ArchiveOp
    {
        Store,
        Load
    }
}
