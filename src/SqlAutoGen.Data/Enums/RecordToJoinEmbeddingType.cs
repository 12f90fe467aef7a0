namespace SqlAutoGen.Data.Enums;

public enum RecordToJoinEmbeddingType
{
    /// <summary>
    /// Default at 0, so an unset field embeds a single joined record as an object.
    /// </summary>
    InIfOne,        // Default, if only 1, embed in as object. If more than 1 convert to List.
    In,
    Out,
    SetToSet,
}
