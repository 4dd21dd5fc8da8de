/*
 * Edit view model for the Fischereirevier's own fields: it attaches a StreamValidatorRevier to the
 * view's validation rule provider and exposes the revier for binding.
 */
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Documents;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.ViewModels
{
   public class RevierEditViewModel : ViewModel<DocumentViewGroup<BewirtschaftungDocument>, IRevierEditView>
   {
      #region Construction

      public RevierEditViewModel(ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IRevierEditView> viewItem, ILocalizationService localizationService, Fischereirevier fischereiRevier):
         base(viewItem)
      {
         Validation = new StreamValidatorRevier(new LocalizationProvider(localizationService));
         // Uses the view's single-form ValidationRuleProvider, unlike the grid-based edit view
         // models, which set ValidationRuleProviderDataGrid.
         ViewCore.ValidationRuleProvider.ValidationTable = Validation;

         Fischereirevier = fischereiRevier;
      }
      #endregion

      #region Properties

      public StreamValidatorRevier Validation { get; private set; }
      public Fischereirevier Fischereirevier { get; private set; }
      #endregion
   }
}
