/*
 * Task request paths numbered 0 to 14 in order; Start, being 0, is the default.
 */
namespace SqlAutoGen.Data.Enums;

public enum RequestTaskFirePath
{
    Start,
    Pause,
    UnPause,
    Toggle,
    Stop,
    Restart,
    Status,
    Fire,
    Set,
    Default,
    Async,
    SyncVoid,
    AsyncVoid,
    Raw,
    Direct,
}
