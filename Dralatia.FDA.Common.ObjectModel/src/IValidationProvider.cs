namespace Dralatia.FDA.Common.ObjectModel
{
    public interface IValidationProvider
    {
        /// <summary>
        /// Validates the entity related with the data model. If the entity is invalid, a (translated) error text is returned, null otherwise.
        /// </summary>
        /// <param name="dataModel">The data model object to be evaluated</param>
        /// <returns>Validation error text (translated) or null, if the data is unvalidated</returns>
        string GetError(object dataModel);

        /// <summary>
        /// Validates a specific property of the entity related with the data model. If the entity is invalid, a (translated) error text is returned, null otherwise.
        /// </summary>
        /// <param name="dataModel">The data model object to be evaluated</param>
        /// <param name="propertyName">The property name to be evaluated</param>
        /// <returns>Validation error text (translated) or null, if the data is unvalidated</returns>
        string GetError(object dataModel, string propertyName);
    }
}
