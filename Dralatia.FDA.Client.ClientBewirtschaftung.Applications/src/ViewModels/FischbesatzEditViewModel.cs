/*
 * Edit view model for the Besatzdaten rows of one Fischereirevier. It wires a
 * StreamValidatorBesatzdaten into the view's data grid, takes LookupData from the owning document
 * and copies the revier's BesatzdatenSet into its own collection. Rows added to it are dated today
 * and linked to the revier; removed rows are unlinked.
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
   public class FischbesatzEditViewModel : ViewModel<DocumentViewGroup<BewirtschaftungDocument>, IFischbesatzEditView>
   {
      #region Construction

      public FischbesatzEditViewModel(ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IFischbesatzEditView> viewItem, ILocalizationService localizationService, Fischereirevier fischereiRevier):
         base(viewItem)
      {
         Fischereirevier = fischereiRevier;
          Validation = new StreamValidatorBesatzdaten(new LocalizationProvider(localizationService));
         ViewCore.ValidationRuleProviderDataGrid.ValidationTable = Validation;
         LookupData = viewItem.ViewGroupCore.DocumentCore.LookupData;
         BesatzdatenSet = new ObservableCollection<Besatzdaten>();

         // Reads the property assigned at the start of the constructor, which holds the same
         // revier as the parameter.
         foreach(var besatzdaten in Fischereirevier.BesatzdatenSet)
         {
            BesatzdatenSet.Add(besatzdaten);
         }

         // Subscribed after filling, so the loaded rows keep their original Datum.
         BesatzdatenSet.CollectionChanged += BesatzdatenSet_CollectionChanged;
      }
      #endregion

      #region Properties

      public LookupData LookupData { get; private set; }

      public ObservableCollection<Besatzdaten> BesatzdatenSet { get; private set; }
      public Fischereirevier Fischereirevier { get; private set; }

       public StreamValidatorBesatzdaten Validation { get; private set; }
      #endregion

      #region Event Methods

      private void BesatzdatenSet_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         if (e.NewItems != null)
         {
            foreach(Besatzdaten besatzdaten in e.NewItems)
            {
               // DateTime.Today has no time part, so a new row's Datum is midnight of the current
               // day.
               besatzdaten.Datum = System.DateTime.Today;
               besatzdaten.Fischereirevier = Fischereirevier;
            }
         }

         if (e.OldItems != null)
         {
            foreach(Besatzdaten besatzdaten in e.OldItems)
            {
               // Clearing the reference detaches the removed row from this revier.
               besatzdaten.Fischereirevier = null;
            }
         }
      }
      #endregion
   }
}
