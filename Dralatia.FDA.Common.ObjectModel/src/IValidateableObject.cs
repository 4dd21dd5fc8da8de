namespace Dralatia.FDA.Common.ObjectModel
{
    /// <summary>
    /// Marker for objects that the validation tables (Dralatia.FDA.Common.Validation) can check.
    /// Not the BCL's System.ComponentModel.DataAnnotations.IValidatableObject.
    /// </summary>
    public interface IValidateableObject
    {
    }
}
