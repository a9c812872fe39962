namespace ChartboostSDK
{

/// <summary>
/// Possible CBClick Errors Chartboost reports.
/// For more information, visit: <a href="https://answers.chartboost.com/hc/en-us/articles/200780579-Common-SDK-error-log-messages#clickerrors">Common SDK error log messages — Chartboost Help</a>
/// </summary>
public enum CBClickError
{
    /// <summary>
    /// The click-through target URI was invalid.
    /// For more information, visit: <a href="https://answers.chartboost.com/hc/en-us/articles/200780579-Common-SDK-error-log-messages#clickerrors">Common SDK error log messages — Chartboost Help</a>
    /// </summary>
    UriInvalid,
    /// <summary>
    /// This URL type is not recognized by the SDK.
    /// </summary>
    UriUnrecognized,
    /// <summary>
    /// There was a failure with the Age Gate.
    /// Chartboost SDKs 5.1.0 and higher no longer require additional information for this failure.
    /// </summary>
    AgeGateFailure,
    /// <summary>
    /// An internal error from Chartboost occurred.
    /// Chartboost SDKs 5.1.0 and higher no longer require additional information for this failure.
    /// </summary>
    Internal
};

/// <summary>
/// Different types of LevelType recognized by Chartboost.
/// </summary>
public enum CBLevelType
{
    /// <summary>
    /// Numbering starts at 1, so the later members are 2 to 5 and no member has the value 0. The
    /// values are implicit, so reordering the members changes them.
    /// </summary>
    HIGHEST_LEVEL_REACHED = 1,
    CURRENT_AREA,
    CHARACTER_LEVEL,
    OTHER_SEQUENTIAL,
    OTHER_NONSEQUENTIAL
};

/// <summary>
/// Use this enum to set the status bar behavior
/// </summary>
public enum CBStatusBarBehavior
{
    /// <summary>
    /// Values are 0, 1 and 2 in the order written, so inserting a member shifts the ones after it.
    /// </summary>
    Ignore, // The app's normal status bar appeareance is used, even if it is hidden.
    RespectButtons,
    Respect, // The app's normal status bar appearance is used if the app's status bar is not hidden.
};
}
