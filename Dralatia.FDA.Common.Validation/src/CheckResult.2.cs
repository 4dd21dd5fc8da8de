/*
 * Holds one validator finding: the validator that raised it, its severity and message, and
 * optionally the object and field it concerns. Each constructor fills a different subset of the
 * properties and leaves the rest null or zero. No constructor sets the progress properties; they
 * change only through their setters.
 */
namespace Dralatia.FDA.Common.Validation;

public class CheckResult : IProgressInformation
{
    public string? Location { get; }
    public IValidationTable Source { get; }
    public CheckLevel Level { get; }
    public string Message { get; }
    public string? MessagePathOffending { get; }
    public string? OffendingObjectKey { get; }
    public int ObjectId { get; }
    public string ObjectName { get; }
    public double ProgressCurrent { get; set; }
    public double ProgressMaximum { get; set; }

    #region IProgressInformation Members

    public bool ProgressMarqueeStyle { get; set; }
    public bool ProgressShow { get; set; }
    public string ProgressText { get; set; }

    #endregion

    /// <summary>
    /// Identifies the object by name and numeric id; Location, the field path and the key stay
    /// null.
    /// </summary>
    public CheckResult(IValidationTable source, CheckLevel eLevel, string objectName, int objectId, string message)
    {
        Source = source;
        Level = eLevel;
        ObjectName = objectName;
        ObjectId = objectId;
        Message = message;
    }

    /// <summary>
    /// Same as the name-and-id form, plus the offending object's key and the field path that points
    /// at it.
    /// </summary>
    public CheckResult(IValidationTable source, CheckLevel eLevel, string objectName,  int objectId, string messagePathOffendingObjectKey, string messagePathOffending, string message)
    {
        Source = source;
        Level = eLevel;
        ObjectName = objectName;
        ObjectId = objectId;
        MessagePathOffending = messagePathOffending;
        OffendingObjectKey = messagePathOffendingObjectKey;
        Message = message;
    }

    /// <summary>
    /// Takes name and key from the entity, while ObjectId stays 0 and Location gets the same fixed
    /// text for every entity instead of a value read from it.
    /// </summary>
    public CheckResult(IValidationTable source, CheckLevel eLevel, ObjectModel.EntityBase entity,  string messagePathOffending, string message)
    {
        Source = source;
        Level = eLevel;
        ObjectName = entity.EntityDescription;
        Location = "ggf. nicht mehr gültige Lagekoordinaten";
        OffendingObjectKey = entity.EntityKey;
        MessagePathOffending = messagePathOffending;
        Message = message;

    }

    /// <summary>
    /// Sets only source, level and message.
    /// </summary>
    public CheckResult(IValidationTable oSource, CheckLevel eLevel, string message)
    {
        Source = oSource;
        Level = eLevel;
        Message = message;
    }

    /// <summary>
    /// The fourth argument is stored in OffendingObjectKey, so here a value fills the slot that the
    /// other forms use for a key.
    /// </summary>
    public CheckResult(IValidationTable oSource, CheckLevel eLevel, string location, string ojectValue, string message)
    {
        Source = oSource;
        Level = eLevel;
        Location = location;
        OffendingObjectKey = ojectValue;
        Message = message;
    }
}
