namespace P2x
{
  /// <summary>
  /// Which limits apply to a value: none, lower only, upper only, or both.
  /// </summary>
  public enum MinMax
  {
    None,
    Min,
    Max,
    MinMax
  }
  /// <summary>
  /// Result of a parameter access; None means no error.
  /// </summary>
  public enum parameterError
  {
    None,
    /// <summary>Write Error</summary>
    WriteErr,
    /// <summary>Read Error</summary>
    ReadErr,
    /// <summary>Minimum Error</summary>
    MinErr,
    /// <summary>Maximum Error</summary>
    MaxErr,
    /// <summary>Not a number Error</summary>
    NaNErr,
    /// <summary>Unused</summary>
    Unused,
    /// <summary>Read Timeout</summary>
    ReadTimeout,
    /// <summary>Instrument not init</summary>
    NoInit
  }
}
