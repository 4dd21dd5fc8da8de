/*
 * Edit view model for the Ertrag rows of one Fischereirevier. The constructor hands a
 * StreamValidatorEntnahme to the view's data grid, takes LookupData from the owning document and
 * copies the revier's ErtragSet into EntnahmeSet for the grid. Rows the grid adds get the current
 * year and the revier; removed rows have their revier cleared.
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
   public class EntnahmeEditViewModel : ViewModel<DocumentViewGroup<BewirtschaftungDocument>, IEntnahmeEditView>
   {
      #region Construction

      public EntnahmeEditViewModel(ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IEntnahmeEditView> viewItem, ILocalizationService localizationService, Fischereirevier fischereiRevier):
         base(viewItem)
      {
         Fischereirevier = fischereiRevier;
         Validation = new StreamValidatorEntnahme(new LocalizationProvider(localizationService));
         ViewCore.ValidationRuleProviderDataGrid.ValidationTable = Validation;
         LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;
         EntnahmeSet = new ObservableCollection<Ertrag>();

         // Filled before the handler is attached, so existing rows keep their Jahr and revier
         // instead of being stamped.
         foreach(var ertrag in fischereiRevier.ErtragSet)
         {
            EntnahmeSet.Add(ertrag);
         }

         EntnahmeSet.CollectionChanged += EntnahmeSet_CollectionChanged;

      }
      #endregion

      #region Properties

      public LookupData LookupData { get; private set; }

      public ObservableCollection<Ertrag> EntnahmeSet { get; private set; }
      public Fischereirevier Fischereirevier { get; private set; }

      public StreamValidatorEntnahme Validation { get; private set; }
      #endregion

      #region Event Methods

      private void EntnahmeSet_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         // A Replace fills both lists, so the incoming row is linked and the outgoing one
         // unlinked.
         if (e.NewItems != null)
         {
            foreach(Ertrag ertrag in e.NewItems)
            {
               // Jahr is stored as a string of today's year, overwriting any year the new row
               // already had.
               ertrag.Jahr = System.DateTime.Today.Year.ToString();
               ertrag.Fischereirevier = Fischereirevier;
            }
         }
         if (e.OldItems != null)
         {
            foreach(Ertrag ertrag in e.OldItems)
            {
               // Clears the back reference so the removed row no longer points at this revier.
               ertrag.Fischereirevier = null;
            }
         }
      }

      #endregion
   }
}
