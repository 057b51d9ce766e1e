/*
 * Lists logging categories, each tagged with a Description attribute that holds its text label.
 */
using System.ComponentModel;

namespace TalroRo.LoggingUtility.Enums;

public enum LoggingType
{
    [Description("EMPTY")]
    Empty,

    [Description("DEBUG")]
    Debug,

    [Description("ERROR")] 
    Error,

    [Description("SOFT ERROR")]
    SoftError,

    [Description("HARD ERROR")]
    HardError
}
