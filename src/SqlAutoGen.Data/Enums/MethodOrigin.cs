/*
 * Plain enum of places a method comes from, numbered 0 to 6.
 */
namespace SqlAutoGen.Data.Enums;

public enum MethodOrigin
{
    Program,
    Service,
    Database,
    StartCommand,
    Context,
    Partial,
    IModel,
};
