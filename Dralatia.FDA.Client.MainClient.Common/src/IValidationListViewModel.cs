/*
 * Lets navigation ask a list view model for the item shown for an entity.
 */
namespace Dralatia.FDA.Client.MainClient.Common;

public interface IValidationListViewModel : IValidationViewModel
{
    object GetViewModelItemForEntity(object entity);
}
