/*
 * Backs the flowing-water selection of a Bewirtschaftung document. The selection starts as the
 * water of the document's Fischereirevier. The choices are loaded lazily from the context's
 * FliessGewaesserSet, ordered by RouteId rather than by name.
 */
using System.Linq;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Documents;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views;
using System.Collections.ObjectModel;
using Dralatia.FDA.Common.ObjectModel;
using System.Composition;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.ViewModels
{
   [Export]
   public sealed class FliessGewaesserSelectViewModel : ViewModel<DocumentViewGroup<BewirtschaftungDocument>, IFliessGewaesserSelectView>
   {
      #region Fields

      private FliessGewaesser m_selectedRow;
      private ObservableCollection<FliessGewaesser> m_fliessgewaesser;
      #endregion

      #region Construction

      public FliessGewaesserSelectViewModel(ViewItem<DocumentViewGroup<BewirtschaftungDocument>, IFliessGewaesserSelectView> viewItem):
         base(viewItem)
      {
         // A null Fischereirevier on the document throws NullReferenceException while the
         // ViewModel is constructed.
         SelectedRow = viewItem.ViewGroupCore.DocumentCore.Fischereirevier.FliessGewaesser;
      }
      #endregion

      #region Properties

      public FliessGewaesser SelectedRow 
      { 
         get
         {
            return m_selectedRow;
         }
         set
         {
            if (m_selectedRow != value)
            {
               m_selectedRow = value;
               // Raised by string name, so renaming the property means changing this literal too.
               RaisePropertyChanged("SelectedRow");
            }
         }
      }
      public ObservableCollection<FliessGewaesser> Fliessgewaesser
      {
         get
         {
            // Filled once on first access and then cached, so later additions to
            // FliessGewaesserSet do not appear.
            if (m_fliessgewaesser == null)
            {
               m_fliessgewaesser = new ObservableCollection<FliessGewaesser>();

               foreach(var fliessgewaesser in ViewItemCore.ViewGroupCore.DocumentCore.Context.FliessGewaesserSet.OrderBy(x => x.RouteId))
               {
                  m_fliessgewaesser.Add(fliessgewaesser);
               }
            }

            return m_fliessgewaesser;
         }
      }
      #endregion
   }
}
