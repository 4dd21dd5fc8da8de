/*
 * Edit view model for the Fischereierlaubnis rows (Fangkarten) of one Fischereirevier. It attaches
 * a StreamValidatorFangkarten to the view's data grid, takes LookupData from the owning document
 * and copies the revier's FischereierlaubnisSet into FangkarteSet. Additions made through
 * FangkarteSet are stamped with the current year and linked to the revier; removals are unlinked.
 */
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Documents;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.ViewModels
{
   public class FangkartenEditViewModel : ViewModel<DocumentViewGroup<BewirtschaftungDocument>, IFangkartenEditView>
   {
      #region Construction

      public FangkartenEditViewModel(ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IFangkartenEditView> viewItem, ILocalizationService localizationService, Fischereirevier fischereiRevier):
         base(viewItem)
      {
         Fischereirevier = fischereiRevier;
          Validation = new StreamValidatorFangkarten(new LocalizationProvider(localizationService));
         ViewCore.ValidationRuleProviderDataGrid.ValidationTable = Validation;
         LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;
         // A separate collection, so the grid edits this list while the revier's set changes only
         // through each item's Fischereirevier reference set in the handler below.
         FangkarteSet = new ObservableCollection<Fischereierlaubnis>();

         foreach(var fangkarte in fischereiRevier.FischereierlaubnisSet)
         {
            FangkarteSet.Add(fangkarte);
         }

         // Attached after the copy loop, so the initial rows are not restamped.
         FangkarteSet.CollectionChanged += FangkarteSet_CollectionChanged;
      }
      #endregion

      #region Properties

      public LookupData LookupData { get; private set; }

      public ObservableCollection<Fischereierlaubnis> FangkarteSet { get; private set; }
      public Fischereirevier Fischereirevier { get; private set; }

       public StreamValidatorFangkarten Validation { get; private set; }
      #endregion

      #region Event Methods

      private void FangkarteSet_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         if (e.NewItems != null)
         {
            foreach(Fischereierlaubnis fangkarte in e.NewItems)
            {
               // New rows get today's year as a string, replacing any Jahr they had.
               fangkarte.Jahr = System.DateTime.Today.Year.ToString();
               fangkarte.Fischereirevier = Fischereirevier;
            }
         }
         if (e.OldItems != null)
         {
            foreach(Fischereierlaubnis fangkarte in e.OldItems)
            {
               // Removed permits lose their revier reference.
               fangkarte.Fischereirevier = null;
            }
         }
      }

      #endregion
   }
}
