namespace PostProcessing
{
    /// <summary>
    /// StateIdle is zero, so a default-initialised job starts idle.
    /// </summary>
    public enum JobStateType
    {
        StateIdle = 0,
        StateActive,
        StateFailed,
        StateFinished,
        StateFilteredOut // filtered out by post processing criteria
    }
}
