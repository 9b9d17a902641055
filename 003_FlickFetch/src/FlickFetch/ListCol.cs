namespace FlickFetch
{
    /// <summary>
    /// The download queue's columns in FormMain: the state column shows progress, the target
    /// column the download folder.
    /// </summary>
    public enum ListCol
    {
        number,
        address,
        name,
        state,
        time,
        size,
        target
    }
}
