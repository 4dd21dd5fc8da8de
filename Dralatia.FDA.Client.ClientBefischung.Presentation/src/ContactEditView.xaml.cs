/*
 * Code-behind for the contact edit view, exported through MEF as IContactEditView. Once on load,
 * and again whenever keyboard focus is about to leave an element, it pushes the binding group's
 * values to their sources, stores the validation outcome in the view model's IsValid, and has WPF
 * re-query command availability. It also exposes the validation rule provider from its resources
 * and routes IView.DataContext to the element's own DataContext.
 */
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;
using System.Windows;
using System.Windows.Input;
using System.Composition;

namespace Dralatia.FDA.Client.ClientBefischung.Presentation.Views
{
    /// <summary>
    /// Interaktionslogik für ContactEditView.xaml
    /// </summary>
    [Export(typeof(IContactEditView))]
    public partial class ContactEditView : IContactEditView
    {
        public ContactEditView()
        {
            InitializeComponent();
            // The preview event fires before focus moves, so each field exit revalidates the whole
            // form.
            PreviewLostKeyboardFocus += frmGenKontaktEdit_PreviewLostKeyboardFocus;
            Loaded += ContactEditView_Loaded;
        }

        private void ContactEditView_Loaded(object sender, RoutedEventArgs e)
        {
            // UpdateSources returns true only when all validation rules pass, so IsValid reflects
            // the initial values before any editing.
            ViewHelper.GetViewModel<ContactEditViewModel>(this).IsValid = BindingGroup.UpdateSources();
            // Forces CanExecute to be reevaluated so commands pick up the new IsValid immediately.
            CommandManager.InvalidateRequerySuggested();
        }

        private void frmGenKontaktEdit_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void frmGenKontaktEdit_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ViewHelper.GetViewModel<ContactEditViewModel>(this).IsValid = BindingGroup.UpdateSources();
            CommandManager.InvalidateRequerySuggested();
        }

        private void frmGenKontaktEdit_ContentRendered(object sender, System.EventArgs e)
        {
           
        }

        #region IContactEditView Members

        public Dralatia.FDA.Client.MainClient.Common.ValidationRuleProvider ValidationRuleProvider
        {
            // Reads the resource keyed "validationProvider"; a resource of another type makes the
            // cast throw.
            get { return (Dralatia.FDA.Client.MainClient.Common.ValidationRuleProvider)Resources["validationProvider"]; }
        }

        /// <summary>
        /// Explicit implementation so code holding IView sets the same context that the XAML
        /// bindings use.
        /// </summary>
        object IView.DataContext
        {
            get { return DataContext; }
            set { DataContext = value; }
        }

        #endregion
    }
}
