/*
 * Lets navigation test whether a view model stands for a given validated entity.
 */
namespace Dralatia.FDA.Client.MainClient.Common;

public interface IValidationViewModel
{
    bool IsViewModelForObject(object entity);
}
