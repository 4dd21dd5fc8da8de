/*
 * Supplies one shared object for all Befischung editor commands: the constructor wraps each
 * private handler in a DelegateCommand, and most handlers cast their parameter to the current
 * BefischungSelectedViewItem and then switch its view or change its Document. The Fische,
 * Beifaenge and method-details editors open as extra main views, and each gets a yellow contextual
 * menu whose commit button runs CommitCommand with that editor's view model.
 * m_befischungViewManager.DialogViewItemList records every such open editor against the reference
 * of the object it edits, so a repeated request reactivates the open view instead of creating a
 * second one. A successful commit removes that record. Validation errors reach Navigate, which
 * picks the target view from the type of CheckResult.Table, shows it and searches its visual tree
 * for the failing field.
 */
using System;
using System.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Controller;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Presentation;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Controller
{
  /// <summary>
  /// Exported under IBefischungCommands and marked Shared, so the composition container hands the
  /// same instance to every importer. All commands and the dialog bookkeeping therefore act on one
  /// controller.
  /// </summary>
  [Export(typeof(IBefischungCommands))]
  [Shared]
  public class BefischungCommandsController : ControllerBase, IBefischungCommands
  {
    /// <summary>
    /// The service fields are assigned once in the importing constructor and never replaced, so
    /// every handler works with the same shell, view, message and presentation services.
    /// </summary>
    readonly ILocalizationService m_localizationService;
    /// <summary>
    /// Holds the two lists this controller reads and writes: ViewModelList, used to find the
    /// BefischungSelectedViewItem whose Document matches, and DialogViewItemList, the registry of
    /// open sub-editors.
    /// </summary>
    readonly IBefischungViewManager m_befischungViewManager;
    readonly IShellService m_shellService;
    readonly IViewService m_viewService;
    readonly IMessageService m_messageService;
    readonly IPresentationService m_presentationService;
    /// <summary>
    /// Each ExportFactory produces a new view each time CreateExport is called. The factories are
    /// kept, rather than views being imported directly, because a new view is needed every time a
    /// dialog is opened after the previous one was committed.
    /// </summary>
    private readonly ExportFactory<IFischeEditView> m_fischeEditViewFactory;
    private readonly ExportFactory<IBeifaengeEditView> m_beifaengeEditViewFactory;
    private readonly ExportFactory<IEBefischungDetailsEditView> m_eBefischungDetailsEditViewFactory;
    private readonly ExportFactory<IHydroakustikDetailsEditView> m_hydroakustikDetailsEditViewFactory;
    /// <summary>
    /// The seven Netz... factories all yield views typed as INetzBefischungDetailsBase; the switch
    /// in OnShowBefischungDetailsEditViewCommand picks one by Befischungsmethode.
    /// </summary>
    private readonly ExportFactory<INetzStellnetzDetailsEditView> m_netzStellnetzDetailsEditViewFactory;
    private readonly ExportFactory<INetzDriftnetzDetailsEditView> m_netzDriftnetzDetailsEditViewFactory;
    private readonly ExportFactory<INetzUferzugnetzDetailsEditView> m_netzUferzugnetzDetailsEditViewFactory;
    private readonly ExportFactory<INetzBodenschleppNetzDetailsEditView> m_netzBodenschleppNetzDetailsEditViewFactory;
    private readonly ExportFactory<INetzDaubelDetailsEditView> m_netzDaubelDetailsEditViewFactory;
    private readonly ExportFactory<INetzReuseDetailsEditView> m_netzReuseDetailsEditViewFactory;
    private readonly ExportFactory<INetzElektrBodenschleppNetzDetailsEditView> m_netzElektrBodenschleppNetzDetailsEditViewFactory;
    private readonly ExportFactory<IAndereMethodeDetailsEditView> m_andereMethodeDetailsEditViewFactory;
    /// <summary>
    /// The two diagram window factories feed the modal diagram view models, which are created anew
    /// on every execution of the diagram commands.
    /// </summary>
    private readonly ExportFactory<ILaengenFrequenzWindow> m_laengenFrequenzWindowFactory;
    private readonly ExportFactory<ILaengenGewichtsRelationWindow> m_laengenGewichtsRelationWindowFactory;

    /// <summary>
    /// Bound to OnNoCommandExecuted, which only shows a fixed message; it can serve as a
    /// placeholder binding for menu entries without their own handler.
    /// </summary>
    public DelegateCommand NoCommand { get; }

    public DelegateCommand ShowFliessgewaesserSelectCommand { get; }

    public DelegateCommand ShowStreckeEditCommand { get; }

    public DelegateCommand ShowAufnahmeEditCommand { get; }

    public DelegateCommand ShowAufnahmeAnhaengeCommand { get; }

    public DelegateCommand ShowHabitatEditCommand { get; }

    public DelegateCommand ShowBefischungEditCommand { get; }

    public DelegateCommand ShowVoreinstufungEditCommand { get; }

    public DelegateCommand ShowOekomorphologieCommand { get; }

    /// <summary>
    /// Enable... and Delete... commands come in pairs with Show...: the Enable variant reads the
    /// checkbox state already written to the BefischungSelectedViewItem and dispatches to Show or
    /// Delete.
    /// </summary>
    public DelegateCommand EnableOekomorphologieCommand { get; }

    public DelegateCommand DeleteOekomorphologieCommand { get; }

    public DelegateCommand ShowAdaptLeitbildCommand { get; }

    public DelegateCommand EnableAdaptLeitbildCommand { get; }

    public DelegateCommand DeleteAdaptLeitbildCommand { get; }

    /// <summary>
    /// Toggles the document's CheckMode between the reduced qualitative check and the full check,
    /// driven by IsQualitativChecked.
    /// </summary>
    public DelegateCommand SwitchQualitativCommand { get; }

    public DelegateCommand ShowLaengenFrequenzDiagramCommand { get; }

    public DelegateCommand ShowLaengenGewichtsRelationDiagramCommand { get; }

    public DelegateCommand AddImageCommand { get; }

    public DelegateCommand RemoveImageCommand { get; }

    public DelegateCommand AddPdfCommand { get; }

    public DelegateCommand RemovePdfCommand { get; }

    /// <summary>
    /// The three SwitchToBefischung... commands belong to a radio group; each either applies its
    /// BefischungType or re-asserts its own flag, as explained at their handlers.
    /// </summary>
    public DelegateCommand SwitchToBefischungGesamtCommand { get; }

    public DelegateCommand SwitchToBefischungStreifenCommand { get; }

    public DelegateCommand SwitchToBefischungTeilstreckenCommand { get; }

    public DelegateCommand SwitchToNewStreckeCommand { get; }

    /// <summary>
    /// Built with OnCanCommitCommand as its second delegate, which asks the IDialogView passed as
    /// parameter whether it can commit.
    /// </summary>
    public DelegateCommand CommitCommand { get; }

    /// <summary>
    /// Parameter is a ValidationResultItem; the handler finds the matching editor by document
    /// reference and hands its CheckResult to Navigate.
    /// </summary>
    public DelegateCommand ValidationErrorNavigateCommand { get; }

    /// <summary>
    /// The three Show...EditView commands take a Befischung entity, not a
    /// BefischungSelectedViewItem, as their parameter. Navigate also executes them directly with
    /// the Befischung behind a failing entity.
    /// </summary>
    public DelegateCommand ShowFischeEditViewCommand { get; }

    public DelegateCommand ShowBeifaengeEditViewCommand { get; }

    public DelegateCommand ShowBefischungDetailsEditViewCommand { get; }

    /// <summary>
    /// Called by the composition container. It only stores the dependencies and builds the
    /// commands, so the command properties are never null once the instance exists.
    /// </summary>
    [ImportingConstructor]
    public BefischungCommandsController(IShellService shellService, IPresentationService presentationService, IViewService viewService, IMessageService messageService, ILocalizationService localizationService,
      IBefischungViewManager befischungViewManager, ExportFactory<IFischeEditView> fischeEditViewFactory, ExportFactory<IBeifaengeEditView> beifaengeEditViewFactory,
      ExportFactory<IEBefischungDetailsEditView> eBefischungDetailsEditViewFactory,
      ExportFactory<IHydroakustikDetailsEditView> hydroakustikDetailsEditViewFactory,
      ExportFactory<INetzStellnetzDetailsEditView> netzStellnetzDetailsEditViewFactory,
      ExportFactory<INetzDriftnetzDetailsEditView> netzDriftnetzDetailsEditViewFactory,
      ExportFactory<INetzUferzugnetzDetailsEditView> netzUferzugnetzDetailsEditViewFactory,
      ExportFactory<INetzBodenschleppNetzDetailsEditView> netzBodenschleppNetzDetailsEditViewFactory,
      ExportFactory<INetzDaubelDetailsEditView> netzDaubelDetailsEditViewFactory,
      ExportFactory<INetzReuseDetailsEditView> netzReuseDetailsEditViewFactory,
      ExportFactory<INetzElektrBodenschleppNetzDetailsEditView> netzElektrBodenschleppNetzDetailsEditViewFactory,
      ExportFactory<IAndereMethodeDetailsEditView> andereMethodeDetailsEditViewFactory,
      ExportFactory<ILaengenFrequenzWindow> laengenFrequenzWindowFactory,
      ExportFactory<ILaengenGewichtsRelationWindow> laengenGewichtsRelationWindowFactory)
    {
      m_shellService = shellService;
      m_viewService = viewService;
      m_messageService = messageService;
      m_presentationService = presentationService;
      m_localizationService = localizationService;
      m_befischungViewManager = befischungViewManager;
      m_fischeEditViewFactory = fischeEditViewFactory;
      m_beifaengeEditViewFactory = beifaengeEditViewFactory;
      m_eBefischungDetailsEditViewFactory = eBefischungDetailsEditViewFactory;
      m_hydroakustikDetailsEditViewFactory = hydroakustikDetailsEditViewFactory;
      m_netzStellnetzDetailsEditViewFactory = netzStellnetzDetailsEditViewFactory;
      m_netzDriftnetzDetailsEditViewFactory = netzDriftnetzDetailsEditViewFactory;
      m_netzUferzugnetzDetailsEditViewFactory = netzUferzugnetzDetailsEditViewFactory;
      m_netzBodenschleppNetzDetailsEditViewFactory = netzBodenschleppNetzDetailsEditViewFactory;
      m_netzDaubelDetailsEditViewFactory = netzDaubelDetailsEditViewFactory;
      m_netzReuseDetailsEditViewFactory = netzReuseDetailsEditViewFactory;
      m_netzElektrBodenschleppNetzDetailsEditViewFactory = netzElektrBodenschleppNetzDetailsEditViewFactory;
      m_andereMethodeDetailsEditViewFactory = andereMethodeDetailsEditViewFactory;
      m_laengenFrequenzWindowFactory = laengenFrequenzWindowFactory;
      m_laengenGewichtsRelationWindowFactory = laengenGewichtsRelationWindowFactory;

      //Commands werden hier definiert
      NoCommand = new DelegateCommand(OnNoCommandExecuted);
      // Each command is built once here and never replaced, so bindings made to these properties
      // stay valid for the controller's lifetime.
      ShowFliessgewaesserSelectCommand = new DelegateCommand(OnShowFliessgewaesserSelectCommand);
      ShowStreckeEditCommand = new DelegateCommand(OnShowStreckeEditCommand);
      ShowAufnahmeEditCommand = new DelegateCommand(OnShowAufnahmeEditCommand);
      ShowAufnahmeAnhaengeCommand = new DelegateCommand(OnShowAufnahmeAnhaengeCommand);
      ShowHabitatEditCommand = new DelegateCommand(OnShowHabitatEditCommand);
      ShowBefischungEditCommand = new DelegateCommand(OnShowBefischungEditCommand);
      ShowVoreinstufungEditCommand = new DelegateCommand(OnShowVoreinstufungEditCommand);
      ShowOekomorphologieCommand = new DelegateCommand(OnShowOekomorphologieCommand);
      EnableOekomorphologieCommand = new DelegateCommand(OnEnableOekomorphologieCommand);
      DeleteOekomorphologieCommand = new DelegateCommand(OnDeleteOekomorphologieCommand);
      ShowAdaptLeitbildCommand = new DelegateCommand(OnShowAdaptLeitbildCommand);
      EnableAdaptLeitbildCommand = new DelegateCommand(OnEnableAdaptLeitbildCommand);
      DeleteAdaptLeitbildCommand = new DelegateCommand(OnDeleteAdaptLeitbildCommand);
      // The two diagram commands and the two remove commands are the only ones besides
      // CommitCommand built with a second delegate, which returns a bool for the same parameter.
      ShowLaengenFrequenzDiagramCommand = new DelegateCommand(OnShowLaengenFrequenzDiagramCommand, OnCanShowLaengenFrequenzDiagramCommand);
      ShowLaengenGewichtsRelationDiagramCommand = new DelegateCommand(OnShowLaengenGewichtsRelationDiagramCommand, OnCanShowLaengenGewichtsRelationDiagramCommand);
      SwitchQualitativCommand = new DelegateCommand(OnSwitchQualitativExecuted);
      AddImageCommand = new DelegateCommand(OnAddImageExecuted);
      // OnCanRemoveImageExecuted and OnCanRemovePdfExecuted check the type of the selected
      // attachment, so an image can't be removed through the PDF command and the reverse.
      RemoveImageCommand = new DelegateCommand(OnRemoveImageExecuted, OnCanRemoveImageExecuted);
      AddPdfCommand = new DelegateCommand(OnAddPdfExecuted);
      RemovePdfCommand = new DelegateCommand(OnRemovePdfExecuted, OnCanRemovePdfExecuted);
      SwitchToBefischungGesamtCommand = new DelegateCommand(BefischungGesamtCommand);
      SwitchToBefischungStreifenCommand = new DelegateCommand(BefischungStreifenCommand);
      SwitchToBefischungTeilstreckenCommand = new DelegateCommand(BefischungTeilstreckenCommand);
      SwitchToNewStreckeCommand = new DelegateCommand(NewStreckeCommand);
      ValidationErrorNavigateCommand = new DelegateCommand(OnValidationErrorNavigateCommand);
      ShowFischeEditViewCommand = new DelegateCommand(OnShowFischeEditViewCommand);
      ShowBeifaengeEditViewCommand = new DelegateCommand(OnShowBeifaengeEditViewCommand);
      ShowBefischungDetailsEditViewCommand = new DelegateCommand(OnShowBefischungDetailsEditViewCommand);
      // CommitCommand is the one command shared by every sub-editor menu; which editor it commits
      // is decided only by the CommandParameter set on each commit button.
      CommitCommand = new DelegateCommand(OnCommitCommand, OnCanCommitCommand);
    }

    /// <summary>
    /// The attachment handlers reach the AufnahmeAnhaengeViewModel through the view of
    /// AufnahmeAnhaengeViewItem and delegate the work to it. This controller keeps no attachment
    /// state of its own.
    /// </summary>
    private void OnAddPdfExecuted(object commandParameter)
    {
      BefischungSelectedViewItem selectedViewItem = (BefischungSelectedViewItem) commandParameter;

      ViewHelper.GetViewModel<AufnahmeAnhaengeViewModel>(selectedViewItem.AufnahmeAnhaengeViewItem.View).AddPdf();
    }

    /// <summary>
    /// Returns true only when the selected attachment is an AufnahmePdfAnhangViewModel. With no
    /// selection, SelectedItem fails the type test and the result is false.
    /// </summary>
    private bool OnCanRemovePdfExecuted(object commandParameter)
    {
      BefischungSelectedViewItem selectedViewItem = (BefischungSelectedViewItem) commandParameter;

      // The 'is' test is false for null and for image attachments, so both leave the PDF remove
      // command disabled.
      return ViewHelper.GetViewModel<AufnahmeAnhaengeViewModel>(selectedViewItem.AufnahmeAnhaengeViewItem.View).SelectedItem is
        AufnahmeAnhaengeViewModel.AufnahmePdfAnhangViewModel;
    }

    private void OnRemovePdfExecuted(object commandParameter)
    {
      BefischungSelectedViewItem selectedViewItem = (BefischungSelectedViewItem) commandParameter;

      ViewHelper.GetViewModel<AufnahmeAnhaengeViewModel>(selectedViewItem.AufnahmeAnhaengeViewItem.View).RemovePdf();
    }

    private void OnAddImageExecuted(object commandParameter)
    {
      BefischungSelectedViewItem selectedViewItem = (BefischungSelectedViewItem) commandParameter;

      ViewHelper.GetViewModel<AufnahmeAnhaengeViewModel>(selectedViewItem.AufnahmeAnhaengeViewItem.View).AddImage();
    }

    /// <summary>
    /// Mirror of OnCanRemovePdfExecuted for images: true only when the selected item is an
    /// AufnahmeImageAnhangViewModel.
    /// </summary>
    private bool OnCanRemoveImageExecuted(object commandParameter)
    {
      BefischungSelectedViewItem selectedViewItem = (BefischungSelectedViewItem) commandParameter;
      return ViewHelper.GetViewModel<AufnahmeAnhaengeViewModel>(selectedViewItem.AufnahmeAnhaengeViewItem.View).SelectedItem is
        AufnahmeAnhaengeViewModel.AufnahmeImageAnhangViewModel;
    }

    private void OnRemoveImageExecuted(object commandParameter)
    {
      BefischungSelectedViewItem selectedViewItem = (BefischungSelectedViewItem) commandParameter;

      ViewHelper.GetViewModel<AufnahmeAnhaengeViewModel>(selectedViewItem.AufnahmeAnhaengeViewItem.View).RemoveImage();
    }

    /// <summary>
    /// The bound IsQualitativChecked value is already updated when this runs, so the handler only
    /// maps it onto the document.
    /// </summary>
    private void OnSwitchQualitativExecuted(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      // Example: IsQualitativChecked true sets CheckModeKind.MinQualitativDaten; false sets
      // CheckModeKind.Alles.
      befischungSelectedViewItem.Document.CheckMode = befischungSelectedViewItem.IsQualitativChecked ? CheckModeKind.MinQualitativDaten : CheckModeKind.Alles;
    }

    /// <summary>
    /// Parameterless handler: unlike the others, it ignores any command parameter and only shows a
    /// fixed notice through the message service.
    /// </summary>
    void OnNoCommandExecuted()
    {
      MessageServiceExtensions.ShowMessage(m_messageService, "No Command implemented.");
    }

    /// <summary>
    /// The simple Show...Command handlers share one shape: cast the parameter, open a BusyIndicator
    /// scope, set the wait text and call SetView with one of the item's prebuilt view items.
    /// </summary>
    void OnShowFliessgewaesserSelectCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem) commandParameter;

      // The BusyIndicator is disposed when the using block ends, even if SetView throws, so the
      // busy state covers exactly the view switch.
      using (new BusyIndicator(m_shellService))
      {
        // BusyMessage is set after the indicator is created, and the localized "General_Wait" text
        // is shown while SetView runs.
        m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");

        befischungSelectedViewItem.SetView(befischungSelectedViewItem.FliessgewaesserSelectViewItem);
      }
    }

    void OnShowStreckeEditCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      using (new BusyIndicator(m_shellService))
      {
        m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");

        befischungSelectedViewItem.SetView(befischungSelectedViewItem.StreckeEditViewItem);
      }
    }

    void OnShowAufnahmeEditCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      using (new BusyIndicator(m_shellService))
      {
        m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");

        befischungSelectedViewItem.SetView(befischungSelectedViewItem.AufnahmeEditViewItem);
      }
    }

    /// <summary>
    /// Runs after the Leitbild checkbox has changed IsLeitbildEnabled. Example: checking the box
    /// makes it true and routes to the Show path, which may ask to create a LeitbildKatalog;
    /// unchecking routes to the Delete path.
    /// </summary>
    void OnEnableAdaptLeitbildCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      // Both branches may reset IsLeitbildEnabled if the user declines the question, which moves
      // the checkbox back to its earlier state.
      if (befischungSelectedViewItem.IsLeitbildEnabled)
      {
        OnShowAdaptLeitbildCommand(commandParameter);
      }
      else
      {
        OnDeleteAdaptLeitbildCommand(commandParameter);
      }
    }

    /// <summary>
    /// Opens the Leitbild editor and creates the LeitbildKatalog on first use. The view model's
    /// Leitbild decides whether one already exists.
    /// </summary>
    void OnShowAdaptLeitbildCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;
      AdaptLeitbildEditViewModel viewmodel = ViewHelper.GetViewModel<AdaptLeitbildEditViewModel>(befischungSelectedViewItem.AdaptLeitbildViewItem.View);

      // No Leitbild yet: the user must confirm before a new catalogue is attached to the document.
      if (viewmodel.Leitbild == null)
      {
        if (!MessageServiceExtensions.ShowYesNoQuestion(m_messageService, m_localizationService.GetString("BefischungController_Msg_AddAdaptLeitbild")))
        {
          // Answering No clears the flag again, so the checkbox does not stay checked without a
          // Leitbild behind it.
          befischungSelectedViewItem.IsLeitbildEnabled = false;
          return;
        }

        // The new catalogue gets the document's FliessGewaesser and is linked both into
        // StreckeDetail and into the view model, so the document and the editor point at the same
        // object.
        LeitbildKatalog leitbildKatalog = new LeitbildKatalog();
        leitbildKatalog.FliessGewaesser = befischungSelectedViewItem.Document.StreckeInfo.FliessGewaesser;
        befischungSelectedViewItem.Document.StreckeInfo.StreckeDetail.Leitbild = leitbildKatalog;
        viewmodel.Leitbild = leitbildKatalog;
        befischungSelectedViewItem.IsLeitbildEnabled = true;
      }

      // After a confirmed creation this flag is true. When a Leitbild already existed, the view is
      // shown only if the flag is already set, so the show command does nothing while the feature
      // is disabled.
      if (befischungSelectedViewItem.IsLeitbildEnabled)
      {
        befischungSelectedViewItem.SetView(befischungSelectedViewItem.AdaptLeitbildViewItem);
      }
    }

    /// <summary>
    /// Removes the Leitbild after confirmation. It is a no-op when the view model holds none, so
    /// unchecking an empty feature asks nothing.
    /// </summary>
    void OnDeleteAdaptLeitbildCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;
      AdaptLeitbildEditViewModel viewmodel = ViewHelper.GetViewModel<AdaptLeitbildEditViewModel>(befischungSelectedViewItem.AdaptLeitbildViewItem.View);

      if (viewmodel.Leitbild == null)
      {
        return;
      }

      // Answering No sets the flag back to true, which re-checks the box because the Leitbild is
      // kept.
      if (!MessageServiceExtensions.ShowYesNoQuestion(m_messageService, m_localizationService.GetString("BefischungController_Msg_RemoveAdaptLeitbild")))
      {
        befischungSelectedViewItem.IsLeitbildEnabled = true;
        return;
      }

      // The catalogue is taken from the document, not from the view model, before the links are
      // cleared, so Delete acts on the instance the document held.
      LeitbildKatalog leitbildKatalog = befischungSelectedViewItem.Document.StreckeInfo.StreckeDetail.Leitbild;
      // The FliessGewaesser link and both references to the catalogue are cleared first; Delete is
      // called only after nothing in the document or the editor points to it.
      leitbildKatalog.FliessGewaesser = null;
      viewmodel.Leitbild = null;
      befischungSelectedViewItem.Document.StreckeInfo.StreckeDetail.Leitbild = null;
      leitbildKatalog.Delete();

      befischungSelectedViewItem.IsLeitbildEnabled = false;

      // After a removal the user lands on the Fliessgewaesser selection view, because the Leitbild
      // view has nothing left to show.
      befischungSelectedViewItem.SetView(befischungSelectedViewItem.FliessgewaesserSelectViewItem);
    }

    void OnShowHabitatEditCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      using (new BusyIndicator(m_shellService))
      {
        m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");

        befischungSelectedViewItem.SetView(befischungSelectedViewItem.HabitatEditViewItem);
      }
    }

    void OnShowBefischungEditCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      using (new BusyIndicator(m_shellService))
      {
        m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");

        befischungSelectedViewItem.SetView(befischungSelectedViewItem.BefischungEditViewItem);
      }
    }

    void OnShowVoreinstufungEditCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      using (new BusyIndicator(m_shellService))
      {
        m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");

        befischungSelectedViewItem.SetView(befischungSelectedViewItem.VoreinstufungEditViewItem);
      }
    }

    void OnShowAufnahmeAnhaengeCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      using (new BusyIndicator(m_shellService))
      {
        m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");

        befischungSelectedViewItem.SetView(befischungSelectedViewItem.AufnahmeAnhaengeViewItem);
      }
    }

    /// <summary>
    /// Same dispatch as OnEnableAdaptLeitbildCommand, driven by IsOekomorphologieEnabled. The flag
    /// already holds the new checkbox state when this runs.
    /// </summary>
    void OnEnableOekomorphologieCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      if (befischungSelectedViewItem.IsOekomorphologieEnabled)
      {
        OnShowOekomorphologieCommand(commandParameter);
      }
      else
      {
        OnDeleteOekomorphologieCommand(commandParameter);
      }
    }

    /// <summary>
    /// Opens the Oekomorphologie editor and creates the object on first use after a Yes/No
    /// question. Unlike the Leitbild path, it always sets the flag and shows the view once an
    /// object exists.
    /// </summary>
    void OnShowOekomorphologieCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;
      OekomorphologieEditViewModel viewmodel = ViewHelper.GetViewModel<OekomorphologieEditViewModel>(befischungSelectedViewItem.OekomorphologieEditViewItem.View);

      if (viewmodel.Oekomorphologie == null)
      {
        if (!MessageServiceExtensions.ShowYesNoQuestion(m_messageService, m_localizationService.GetString("BefischungController_Msg_AddOekomorphologie")))
        {
          befischungSelectedViewItem.IsOekomorphologieEnabled = false;
          return;
        }

        // The new object is linked to the document's AufnahmeInfo through its Aufnahme property
        // and handed to the view model. Here the controller does not assign it to AufnahmeInfo
        // itself.
        Oekomporphologie oekomporphologie = new Oekomporphologie();
        oekomporphologie.Aufnahme = befischungSelectedViewItem.Document.AufnahmeInfo;
        viewmodel.Oekomorphologie = oekomporphologie;
      }

      // Reached both after a confirmed creation and when an object already existed, so the
      // checkbox is forced on whenever the editor is shown.
      befischungSelectedViewItem.IsOekomorphologieEnabled = true;

      befischungSelectedViewItem.SetView(befischungSelectedViewItem.OekomorphologieEditViewItem);
    }

    /// <summary>
    /// Removes the Oekomorphologie after confirmation; returns at once if the view model holds
    /// none.
    /// </summary>
    void OnDeleteOekomorphologieCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;
      OekomorphologieEditViewModel viewmodel = ViewHelper.GetViewModel<OekomorphologieEditViewModel>(befischungSelectedViewItem.OekomorphologieEditViewItem.View);

      if (viewmodel.Oekomorphologie == null)
      {
        return;
      }

      // Declining keeps the object and sets the flag back to true, which re-checks the box.
      if (!MessageServiceExtensions.ShowYesNoQuestion(m_messageService, m_localizationService.GetString("BefischungController_Msg_RemoveOekomophologie")))
      {
        befischungSelectedViewItem.IsOekomorphologieEnabled = true;
        return;
      }

      // The instance is read from AufnahmeInfo before that link is set to null, so the same object
      // that the document held is the one deleted.
      Oekomporphologie oekomporphologie = befischungSelectedViewItem.Document.AufnahmeInfo.Oekomporphologie;
      befischungSelectedViewItem.Document.AufnahmeInfo.Oekomporphologie = null;
      viewmodel.Oekomorphologie = null;

      // Delete runs only after the document and the view model no longer refer to the object.
      oekomporphologie.Delete();

      befischungSelectedViewItem.IsOekomorphologieEnabled = false;

      // As in the Leitbild removal, the view falls back to the Fliessgewaesser selection.
      befischungSelectedViewItem.SetView(befischungSelectedViewItem.FliessgewaesserSelectViewItem);
    }

    /// <summary>
    /// Only acts when IsNewStrecke is false. Setting it to true then notifies the bound radio
    /// button again.
    /// </summary>
    void NewStreckeCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      if (!befischungSelectedViewItem.IsNewStrecke)
      {
        // Folgende Zeile löst den PropertyChanged Event nochmals aus.
        // Der ist nötig, da ansonsten der RadioButten ausgegraut bliebt
        befischungSelectedViewItem.IsNewStrecke = true;
      }
    }

    /// <summary>
    /// Example: if the Gesamt radio button is already marked,
    /// SetBefischungType(BefischungType.Gesamt) applies the type. If it is not, setting
    /// IsBefischungGesamt to true only re-raises the change notification, as the German comment
    /// below describes.
    /// </summary>
    void BefischungGesamtCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      if (befischungSelectedViewItem.IsBefischungGesamt)
      {
        befischungSelectedViewItem.SetBefischungType(BefischungType.Gesamt);
      }
      else
      {
        // Folgende Zeile löst den PropertyChanged Event nochmals aus.
        // Der ist nötig, da ansonsten der RadioButten ausgegraut bliebt
        befischungSelectedViewItem.IsBefischungGesamt = true;
      }
    }

    /// <summary>
    /// Same pattern as BefischungGesamtCommand, for BefischungType.Streifen and the
    /// IsBefischungStreifen flag.
    /// </summary>
    void BefischungStreifenCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      if (befischungSelectedViewItem.IsBefischungStreifen)
      {
        befischungSelectedViewItem.SetBefischungType(BefischungType.Streifen);
      }
      else
      {
        // Folgende Zeile löst den PropertyChanged Event nochmals aus.
        // Der ist nötig, da ansonsten der RadioButten ausgegraut bliebt
        befischungSelectedViewItem.IsBefischungStreifen = true;
      }
    }

    /// <summary>
    /// Same pattern for partial sections: the flag IsBefischungTeilstrecken maps to
    /// BefischungType.Teil.
    /// </summary>
    void BefischungTeilstreckenCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      if (befischungSelectedViewItem.IsBefischungTeilstrecken)
      {
        befischungSelectedViewItem.SetBefischungType(BefischungType.Teil);
      }
      else
      {
        // Folgende Zeile löst den PropertyChanged Event nochmals aus.
        // Der ist nötig, da ansonsten der RadioButten ausgegraut bliebt
        befischungSelectedViewItem.IsBefischungTeilstrecken = true;
      }
    }

    /// <summary>
    /// Finds the editor whose Document is the same reference as the failing result's document.
    /// Equal content in another document does not match.
    /// </summary>
    void OnValidationErrorNavigateCommand(object commandParameter)
    {
      ValidationResultItem validationResultItem = (ValidationResultItem) commandParameter;

      // First throws InvalidOperationException if no BefischungSelectedViewItem holds that
      // document, so the result's document must still be open in the manager.
      BefischungSelectedViewItem befischungSelectedViewItem = m_befischungViewManager.ViewModelList.First(x =>
        ReferenceEquals(x.Document, validationResultItem.Document));

      Navigate(befischungSelectedViewItem, validationResultItem.CheckResult);
    }

    /// <summary>
    /// Opens or reactivates the Fische editor for one Befischung, after three precondition checks
    /// that each show a localized message and return without opening anything.
    /// </summary>
    private void OnShowFischeEditViewCommand(object commandParameter)
    {
      Befischung befischung = (Befischung)commandParameter;

      // Fangzahl vorhanden?
      if (befischung.FangNull)
      {
        m_messageService.ShowMessage(m_shellService.ActiveShellView, m_localizationService.GetString("FischeEditViewModel_Msg_FangNull"));
        return;
      }

      // GetMethode is read here, but the null check below tests the Methode property. Both are
      // used: Methode for presence, methode for the type comparisons.
      Befischungsmethode methode = befischung.GetMethode();

      // Befischungsmethode gesetzt?
      if (befischung.Methode == null)
      {
        m_messageService.ShowMessage(m_shellService.ActiveShellView, m_localizationService.GetString("FischeEditViewModel_Msg_MethodeNichtGesetzt"));
        return;
      }

      // Netze?
      if ((methode != Befischungsmethode.EBefischung) &&
        (methode != Befischungsmethode.FangWiederfang) &&
        (methode != Befischungsmethode.Bodenschleppnetz) &&
        (methode != Befischungsmethode.Reuse) &&
        (methode != Befischungsmethode.Uferzugnetz) &&
        (methode != Befischungsmethode.Schnorcheln) &&
        (methode != Befischungsmethode.Legleinen) &&
        (methode != Befischungsmethode.Hydroakustik))
      {
        // Netz details are required for every method outside the eight listed above. Example:
        // Stellnetz with NetzBefischungDetails null stops here with the NetzTypNichtGesetzt
        // message, while Reuse skips this check.
        if (befischung.NetzBefischungDetails == null)
        {
          m_messageService.ShowMessage(m_shellService.ActiveShellView, m_localizationService.GetString("FischeEditViewModel_Msg_NetzTypNichtGesetzt"));
          return;
        }
      }

      // The busy scope covers both reactivating an existing editor and building a new one with its
      // menu.
      using (new BusyIndicator(m_shellService))
      {
        m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");

        // An editor is reused only when it edits this same Befischung reference and its view is an
        // IFischeEditView. The same Befischung may also have a Beifaenge editor in the list
        // without matching here.
        DialogViewItem existingViewItem = m_befischungViewManager.DialogViewItemList.FirstOrDefault(x => ReferenceEquals(x.ObjectItem, befischung) &&
                                                                                                         x.ViewItem.View is IFischeEditView);
        if (existingViewItem != null)
        {
          // Reactivating returns to the open editor with its unsaved edits; no new view model is
          // created.
          m_viewService.SetActiveMainView(existingViewItem.ViewItem);
        }
        else
        {
          // The currently active main view becomes the parent of the new view item, so this must
          // run before SetActiveMainView switches to the new editor.
          ViewItem browserViewItem = ViewHelper.GetViewModel(m_viewService.ActiveViewServiceGroupItem.ActiveMainView.View).ViewItem;

          // CreateExport().Value yields the view that is placed into the new view item below.
          IFischeEditView view = m_fischeEditViewFactory.CreateExport().Value;
          ViewItem<DocumentViewGroup<BefischungDocument>, IFischeEditView> viewItem =
            new ViewItem<DocumentViewGroup<BefischungDocument>, IFischeEditView>(browserViewItem, view, m_localizationService.GetString("BefischungController_View_FischeEditView"));
          // The view model is built with the view item and the Befischung; it is also the
          // parameter of the commit button below, which is how CommitCommand knows which editor to
          // commit.
          FischeEditViewModel viewModel = new FischeEditViewModel(viewItem, m_localizationService, m_messageService, m_shellService, befischung);

          // Registering before AddView means that a second request finds this editor in the list
          // and only reactivates it.
          m_befischungViewManager.DialogViewItemList.Add(new DialogViewItem(befischung, viewItem));
          m_viewService.AddView(viewItem);
          m_viewService.SetActiveMainView(viewItem);

          // Each editor gets its own MenuTab and MenuGroup; nothing is shared between editors, so
          // committing one does not disturb another's menu.
          MenuTab menuTab = new MenuTab
          {
            Header = m_localizationService.GetString("BefischungController_Tab_Fische")
          };

          IMenuGroup menuGroup = new MenuGroup
          {
            Header = m_localizationService.GetString("BefischungController_Group_Fische")
          };

          menuTab.AddMenuGroup(menuGroup);

          // The commit button binds the shared CommitCommand to this editor's view model.
          // OnCommitCommand casts that parameter to IDialogView.
          IMenuButton commitButton = new MenuButton
          {
            Header = m_localizationService.GetString("General_Commit_Header"),
            ToolTipTitle = m_localizationService.GetString("General_Commit_Header"),
            ToolTipDescription = m_localizationService.GetString("General_Commit_ToolTipDescription"),
            Icon = m_localizationService.GetObject("Commit.ico"),
            Command = CommitCommand,
            CommandParameter = viewModel
          };

          menuGroup.AddMenuItem(commitButton);

          // The contextual group is shown in yellow and selected as soon as it becomes visible, so
          // opening the editor brings its commit tab to the front.
          IMenuContextualGroup contextualMenuGroup = new MenuContextualGroup
          {
            Header = m_localizationService.GetString("BefischungController_ContextualTab_Fische"),
            Background = Brushes.Yellow,
            BorderBrush = Brushes.Yellow,
            IsSelectedWhenBecomesVisible = true
          };

          contextualMenuGroup.AddMenuTab(menuTab);

          // The menu is attached to this view item, and its tab is set as the view's default tab.
          m_presentationService.AddViewContextualMenuGroup(viewItem, contextualMenuGroup);
          m_presentationService.SetDefaultMenuTab(viewItem, menuTab);
        }
      }
    }

    /// <summary>
    /// Same flow as the Fische editor but without precondition checks. The parameter is converted
    /// with 'as', so a non-Befischung parameter gives null instead of a cast exception.
    /// </summary>
    private void OnShowBeifaengeEditViewCommand(object commandParameter)
    {
      Befischung befischung = commandParameter as Befischung;

      using (new BusyIndicator(m_shellService))
      {
        m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");

        // Reuse is keyed on the same Befischung reference together with an IBeifaengeEditView
        // view, so a Fische editor for the same Befischung is not taken.
        DialogViewItem existingViewItem = m_befischungViewManager.DialogViewItemList.FirstOrDefault(x => ReferenceEquals(x.ObjectItem, befischung) &&
                                                                                                         x.ViewItem.View is IBeifaengeEditView);
        if (existingViewItem != null)
        {
          m_viewService.SetActiveMainView(existingViewItem.ViewItem);
        }
        else
        {
          // The parent comes from ViewItemCore of the active view's BefischungEditViewModel. This
          // requires that the active main view carries a BefischungEditViewModel.
          BefischungEditViewModel befischungEditViewModel = ViewHelper.GetViewModel<BefischungEditViewModel>(m_viewService.ActiveViewServiceGroupItem.ActiveMainView.View);
          
          IBeifaengeEditView view = m_beifaengeEditViewFactory.CreateExport().Value;
          // The localized Beifaenge title is passed as the view item's label.
          ViewItem<DocumentViewGroup<BefischungDocument>, IBeifaengeEditView> viewItem =
            new ViewItem<DocumentViewGroup<BefischungDocument>, IBeifaengeEditView>(befischungEditViewModel.ViewItemCore, view, m_localizationService.GetString("BefischungController_View_BeifaengeEditView"));
          BeifaengeEditViewModel viewModel = new BeifaengeEditViewModel(viewItem, m_localizationService, m_messageService, m_shellService, befischung);

          m_befischungViewManager.DialogViewItemList.Add(new DialogViewItem(befischung, viewItem));
          m_viewService.AddView(viewItem);
          m_viewService.SetActiveMainView(viewItem);

          MenuTab menuTab = new MenuTab
          {
            Header = m_localizationService.GetString("BefischungController_Tab_Beifaenge")
          };

          IMenuGroup menuGroup = new MenuGroup
          {
            Header = m_localizationService.GetString("BefischungController_Group_Beifaenge")
          };

          menuTab.AddMenuGroup(menuGroup);

          IMenuButton commitButton = new MenuButton
          {
            Header = m_localizationService.GetString("General_Commit_Header"),
            ToolTipTitle = m_localizationService.GetString("General_Commit_Header"),
            ToolTipDescription = m_localizationService.GetString("General_Commit_ToolTipDescription"),
            Icon = m_localizationService.GetObject("Commit.ico"),
            Command = CommitCommand,
            CommandParameter = viewModel
          };

          menuGroup.AddMenuItem(commitButton);

          IMenuContextualGroup contextualMenuGroup = new MenuContextualGroup
          {
            Header = m_localizationService.GetString("BefischungController_ContextualTab_Beifaenge"),
            Background = Brushes.Yellow,
            BorderBrush = Brushes.Yellow,
            IsSelectedWhenBecomesVisible = true
          };

          contextualMenuGroup.AddMenuTab(menuTab);

          m_presentationService.AddViewContextualMenuGroup(viewItem, contextualMenuGroup);
          m_presentationService.SetDefaultMenuTab(viewItem, menuTab);
        }
      }
    }

    /// <summary>
    /// Opens the method-specific details editor. The Befischungsmethode picks the view type, the
    /// details object it edits and the registry key; the shared menu setup follows after the
    /// branches.
    /// </summary>
    void OnShowBefischungDetailsEditViewCommand(object commandParameter)
    {
      Befischung befischung = (Befischung)commandParameter;

      // Example: EBefischung or FangWiederfang leads to the EBefischungDetails editor, Legleinen
      // to AndereMethodenDetails, Schnorcheln to a message only, and an unlisted method to the
      // BefischungsartWaehlen message.
      Befischungsmethode methode = befischung.GetMethode();

      if (befischung.Methode == null)
      {
        m_messageService.ShowMessage(m_shellService.ActiveShellView, m_localizationService.GetString("BefischungController_Msg_MethodeNichtGesetzt"));
        return;
      }

      // The active view group is cast to DocumentViewGroup<BefischungDocument>; its Document is
      // used to find the matching BefischungSelectedViewItem.
      DocumentViewGroup<BefischungDocument> viewGroup = (DocumentViewGroup<BefischungDocument>) m_viewService.ActiveViewServiceGroupItem.ViewGroup;

      // First throws if no open item holds this document. The found item's BefischungEditViewItem
      // becomes the parent of the new details view.
      BefischungSelectedViewItem befischungSelectedViewItem = m_befischungViewManager.ViewModelList.First(x => ReferenceEquals(x.Document, viewGroup.Document));
      // viewItem and viewModel are assigned in every branch that falls through to the menu block;
      // the remaining branches return first, so both are set when used below.
      ViewItem viewItem;
      IDialogView viewModel;

      // Every branch that opens an editor first searches the registry by the details object's
      // reference and the view type, and returns after reactivating an existing editor.
      if ((methode == Befischungsmethode.EBefischung) || (methode == Befischungsmethode.FangWiederfang))
      {
        // The registry key is the EBefischungDetails object, not the Befischung. Navigate relies
        // on this when it looks up the editor by checkResult.Entity.
        DialogViewItem existingViewItem = m_befischungViewManager.DialogViewItemList.FirstOrDefault(x => ReferenceEquals(befischung.EBefischungDetails, x.ObjectItem) &&
                                                                                                         x.ViewItem.View is IEBefischungDetailsEditView);
        if (existingViewItem != null)
        {
          m_viewService.SetActiveMainView(existingViewItem.ViewItem);
          return;
        }

        IEBefischungDetailsEditView view = m_eBefischungDetailsEditViewFactory.CreateExport().Value;
        ViewItem<DocumentViewGroup<BefischungDocument>, IEBefischungDetailsEditView> viewItemLocale =
          new ViewItem<DocumentViewGroup<BefischungDocument>, IEBefischungDetailsEditView>(befischungSelectedViewItem.BefischungEditViewItem, view,
                                                                        m_localizationService.GetString("BefischungController_View_EBefischungDetails"));

        EBefischungDetailsEditViewModel viewModelLocale = new EBefischungDetailsEditViewModel(viewItemLocale, m_localizationService, befischung.EBefischungDetails);

        m_befischungViewManager.DialogViewItemList.Add(new DialogViewItem(befischung.EBefischungDetails, viewItemLocale));
        viewItem = viewItemLocale;
        viewModel = viewModelLocale;
      }
      else if (methode == Befischungsmethode.Hydroakustik)
      {
        // The Hydroakustik branch also keys on befischung.EBefischungDetails and edits that
        // object. It uses the literal title "_Hydroakustik" rather than a localized string.
        DialogViewItem existingViewItem = m_befischungViewManager.DialogViewItemList.FirstOrDefault(x => ReferenceEquals(befischung.EBefischungDetails, x.ObjectItem) &&
                                                                                                         x.ViewItem.View is IHydroakustikDetailsEditView);
        if (existingViewItem != null)
        {
          m_viewService.SetActiveMainView(existingViewItem.ViewItem);
          return;
        }

        IHydroakustikDetailsEditView view = m_hydroakustikDetailsEditViewFactory.CreateExport().Value;
        ViewItem<DocumentViewGroup<BefischungDocument>, IHydroakustikDetailsEditView> viewItemLocale =
          new ViewItem<DocumentViewGroup<BefischungDocument>, IHydroakustikDetailsEditView>(befischungSelectedViewItem.BefischungEditViewItem, view,
                                                                        "_Hydroakustik");

        HydroakustikDetailsEditViewModel viewModelLocale = new HydroakustikDetailsEditViewModel(viewItemLocale, m_localizationService, befischung.EBefischungDetails);

        m_befischungViewManager.DialogViewItemList.Add(new DialogViewItem(befischung.EBefischungDetails, viewItemLocale));
        viewItem = viewItemLocale;
        viewModel = viewModelLocale;
      }

      else if ((methode == Befischungsmethode.Stellnetz) ||
               (methode == Befischungsmethode.Reuse) ||
               (methode == Befischungsmethode.Driftnetz) ||
               (methode == Befischungsmethode.Uferzugnetz) ||
               (methode == Befischungsmethode.Bodenschleppnetz) ||
               (methode == Befischungsmethode.Daubel) ||
               (methode == Befischungsmethode.ElektrBodenschleppnetz))
      {
        // Any view implementing INetzBefischungDetailsBase for the same NetzBefischungDetails
        // matches. This is a single reuse check for all seven net types.
        DialogViewItem existingViewItem = m_befischungViewManager.DialogViewItemList.FirstOrDefault(x => ReferenceEquals(x.ObjectItem, befischung.NetzBefischungDetails) &&
                                                                                                         x.ViewItem.View is INetzBefischungDetailsBase);
        if (existingViewItem != null)
        {
          m_viewService.SetActiveMainView(existingViewItem.ViewItem);
          return;
        }

        // Only the seven methods admitted by the enclosing condition can reach this switch, so the
        // default branch that throws is hit only if the condition and the switch disagree.
        INetzBefischungDetailsBase view;
        switch (methode)
        {
          case Befischungsmethode.Stellnetz:
            view = m_netzStellnetzDetailsEditViewFactory.CreateExport().Value;
            break;
          case Befischungsmethode.Driftnetz:
            view = m_netzDriftnetzDetailsEditViewFactory.CreateExport().Value;
            break;
          case Befischungsmethode.Uferzugnetz:
            view = m_netzUferzugnetzDetailsEditViewFactory.CreateExport().Value;
            break;
          case Befischungsmethode.Bodenschleppnetz:
            view = m_netzBodenschleppNetzDetailsEditViewFactory.CreateExport().Value;
            break;
          case Befischungsmethode.Daubel:
            view = m_netzDaubelDetailsEditViewFactory.CreateExport().Value;
            break;
          case Befischungsmethode.Reuse:
            view = m_netzReuseDetailsEditViewFactory.CreateExport().Value;
            break;
          case Befischungsmethode.ElektrBodenschleppnetz:
            view = m_netzElektrBodenschleppNetzDetailsEditViewFactory.CreateExport().Value;
            break;
          default:
            throw new Exception("Befischungsmethode wird nicht unterstützt!");
        }

        // All net variants share one NetzBefischungDetailsEditViewModel over
        // NetzBefischungDetails; only the view class differs per method.
        ViewItem<DocumentViewGroup<BefischungDocument>, INetzBefischungDetailsBase> viewItemLocale =
          new ViewItem<DocumentViewGroup<BefischungDocument>, INetzBefischungDetailsBase>(befischungSelectedViewItem.BefischungEditViewItem, view,
                                                                      m_localizationService.GetString("BefischungController_View_NetzBefischungDetails"));

        NetzBefischungDetailsEditViewModel viewModelLocale = new NetzBefischungDetailsEditViewModel(viewItemLocale, m_localizationService, befischung.NetzBefischungDetails);

        m_befischungViewManager.DialogViewItemList.Add(new DialogViewItem(befischung.NetzBefischungDetails, viewItemLocale));

        viewItem = viewItemLocale;
        viewModel = viewModelLocale;
      }
      else if (methode == Befischungsmethode.Legleinen)
      {
        // Legleinen maps to the AndereMethodeDetails editor, keyed on
        // befischung.AndereMethodenDetails.
        DialogViewItem existingViewItem = m_befischungViewManager.DialogViewItemList.FirstOrDefault(x => ReferenceEquals(x.ObjectItem, befischung.AndereMethodenDetails) &&
                                                                                                         x.ViewItem.View is IAndereMethodeDetailsEditView);
        if (existingViewItem != null)
        {
          m_viewService.SetActiveMainView(existingViewItem.ViewItem);
          return;
        }

        IAndereMethodeDetailsEditView view = m_andereMethodeDetailsEditViewFactory.CreateExport().Value;
        ViewItem<DocumentViewGroup<BefischungDocument>, IAndereMethodeDetailsEditView> viewItemLocal =
          new ViewItem<DocumentViewGroup<BefischungDocument>, IAndereMethodeDetailsEditView>(befischungSelectedViewItem.BefischungEditViewItem, view,
                                                                          m_localizationService.GetString("BefischungController_View_AndereMethodeDetails"));

        AndereMethodeDetailsEditViewModel viewModelLocale = new AndereMethodeDetailsEditViewModel(viewItemLocal, m_localizationService, befischung.AndereMethodenDetails);

        m_befischungViewManager.DialogViewItemList.Add(new DialogViewItem(befischung.AndereMethodenDetails, viewItemLocal));
        viewItem = viewItemLocal;
        viewModel = viewModelLocale;
      }
      else if (methode == Befischungsmethode.Schnorcheln)
      {
        // Schnorcheln has no details editor; only an information message appears and no view or
        // registry entry is created.
        m_messageService.ShowMessage(m_shellService.ActiveShellView, m_localizationService.GetString("BefischungController_Msg_NoDetailsSchnorcheln"));
        return;
      }
      else
      {
        // Any method outside the branches above ends here. The else also covers the case where
        // GetMethode returns a value with no editor.
        m_messageService.ShowMessage(m_shellService.ActiveShellView, m_localizationService.GetString("BefischungController_Msg_BefischungsartWaehlen"));
        return;
      }

      // Only this final stage runs under a BusyIndicator. The branch selection and the registry
      // entry happen before it, outside the busy scope.
      using (new BusyIndicator(m_shellService))
      {
        m_shellService.BusyMessage = m_localizationService.GetString("General_Wait");

        // AddView and SetActiveMainView run after the registry entry was added, so the dialog is
        // findable by Navigate as soon as this handler returns.
        m_viewService.AddView(viewItem);
        m_viewService.SetActiveMainView(viewItem);

        MenuTab menuTab = new MenuTab
        {
          Header = m_localizationService.GetString("BefischungController_Tab_Details")
        };

        IMenuGroup menuGroup = new MenuGroup
        {
          Header = m_localizationService.GetString("BefischungController_Group_Details")
        };

        menuTab.AddMenuGroup(menuGroup);

        IMenuButton commitButton = new MenuButton
        {
          Header = m_localizationService.GetString("General_Commit_Header"),
          ToolTipTitle = m_localizationService.GetString("General_Commit_Header"),
          ToolTipDescription = m_localizationService.GetString("General_Commit_ToolTipDescription"),
          Icon = m_localizationService.GetObject("Commit.ico"),
          Command = CommitCommand,
          CommandParameter = viewModel
        };

        menuGroup.AddMenuItem(commitButton);

        IMenuContextualGroup contextualMenuGroup = new MenuContextualGroup
        {
          Header = m_localizationService.GetString("BefischungController_ContextualTab_Details"),
          Background = Brushes.Yellow,
          BorderBrush = Brushes.Yellow,
          IsSelectedWhenBecomesVisible = true
        };

        contextualMenuGroup.AddMenuTab(menuTab);

        m_presentationService.AddViewContextualMenuGroup(viewItem, contextualMenuGroup);
        m_presentationService.SetDefaultMenuTab(viewItem, menuTab);
      }
    }

    /// <summary>
    /// Runs from an editor's commit button. If Commit returns false, the editor and its registry
    /// entry stay, so the user can correct and retry.
    /// </summary>
    void OnCommitCommand(object commandParameter)
    {
      IDialogView dialogView = (IDialogView)commandParameter;
      // Commit decides success; removal happens only on true.
      if (dialogView.Commit())
      {
        // The view is removed before its registry entry. Both are matched by the same ViewItem
        // reference, so the next open request builds a fresh editor.
        m_viewService.RemoveView(dialogView.ViewItem);
        // FirstOrDefault plus the null check allow a committed view that was never registered
        // without throwing.
        DialogViewItem dialogViewItem = m_befischungViewManager.DialogViewItemList.FirstOrDefault(x=>ReferenceEquals(x.ViewItem, dialogView.ViewItem));
        if (dialogViewItem != null)
        {
          m_befischungViewManager.DialogViewItemList.Remove(dialogViewItem);
        }
      }
    }

    /// <summary>
    /// Asks the dialog itself whether it can commit; the controller adds no further conditions.
    /// </summary>
    bool OnCanCommitCommand(object commandParameter)
    {
      IDialogView dialogView = (IDialogView)commandParameter;
      return dialogView.CanCommit();
    }

    /// <summary>
    /// Builds a fresh window and view model from the document's AufnahmeInfo each time and shows it
    /// as a dialog owned by the active shell view.
    /// </summary>
    private void OnShowLaengenFrequenzDiagramCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      LaengenFrequenzViewModel viewModel = new LaengenFrequenzViewModel(m_laengenFrequenzWindowFactory.CreateExport().Value, m_localizationService, befischungSelectedViewItem.Document.AufnahmeInfo);
      viewModel.ShowDialog(m_shellService.ActiveShellView);
    }

    /// <summary>
    /// Enabled only while the document reports HasFische, so the diagram is not opened for a
    /// document without fish.
    /// </summary>
    private bool OnCanShowLaengenFrequenzDiagramCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      return befischungSelectedViewItem.Document.HasFische;
    }

    /// <summary>
    /// Same as the Laengen-Frequenz diagram, with the length-weight relation window and view model.
    /// </summary>
    private void OnShowLaengenGewichtsRelationDiagramCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      LaengenGewichtsRelationViewModel viewModel = new LaengenGewichtsRelationViewModel(m_laengenGewichtsRelationWindowFactory.CreateExport().Value, m_localizationService, befischungSelectedViewItem.Document.AufnahmeInfo);
      viewModel.ShowDialog(m_shellService.ActiveShellView);
    }

    /// <summary>
    /// Same HasFische gate as the frequency diagram.
    /// </summary>
    private bool OnCanShowLaengenGewichtsRelationDiagramCommand(object commandParameter)
    {
      BefischungSelectedViewItem befischungSelectedViewItem = (BefischungSelectedViewItem)commandParameter;

      return befischungSelectedViewItem.Document.HasFische;
    }
    /// <summary>
    /// Chooses the target view from the runtime type of checkResult.Table, shows it, and asks
    /// VisualTreeNavigator to find the failing field. A Table type not listed leaves
    /// navigationSucceeded false and the no-target message appears.
    /// </summary>
    private void Navigate(BefischungSelectedViewItem befischungSelectedViewItem, CheckResult checkResult)
    {
      // Stays false unless a branch runs and VisualTreeNavigator.Navigate reports success; the
      // message at the end depends on it.
      bool navigationSucceeded = false;

      // The first seven branches switch a view that is always present on
      // BefischungSelectedViewItem and search that view's visual tree.
      if (checkResult.Table is StreamValidatorStrecke)
      {
        befischungSelectedViewItem.SetView(befischungSelectedViewItem.StreckeEditViewItem);

        // Order matters: the view is switched first, DoEvents runs, and only then is the visual
        // tree of that view searched for the field named by checkResult.
        DispatcherHelper.DoEvents();
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)befischungSelectedViewItem.StreckeEditViewItem.View, checkResult);
      }
      else if (checkResult.Table is StreamValidatorAufnahme)
      {
        befischungSelectedViewItem.SetView(befischungSelectedViewItem.AufnahmeEditViewItem);

        DispatcherHelper.DoEvents();
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)befischungSelectedViewItem.AufnahmeEditViewItem.View, checkResult);
      }
      else if ((checkResult.Table is StreamValidatorHabitattyp) || (checkResult.Table is StreamValidatorHabitattypList))
      {
        befischungSelectedViewItem.SetView(befischungSelectedViewItem.HabitatEditViewItem);

        DispatcherHelper.DoEvents();
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)befischungSelectedViewItem.HabitatEditViewItem.View, checkResult);
      }
      else if (checkResult.Table is StreamValidatorOekomorphologie)
      {
        befischungSelectedViewItem.SetView(befischungSelectedViewItem.OekomorphologieEditViewItem);

        DispatcherHelper.DoEvents();
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)befischungSelectedViewItem.OekomorphologieEditViewItem.View, checkResult);
      }
      else if (checkResult.Table is StreamValidatorLeitbildkatalog)
      {
        befischungSelectedViewItem.SetView(befischungSelectedViewItem.AdaptLeitbildViewItem);

        DispatcherHelper.DoEvents();
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)befischungSelectedViewItem.AdaptLeitbildViewItem.View, checkResult);
      }
      else if ((checkResult.Table is StreamValidatorBewAltersstruktur) || (checkResult.Table is StreamValidatorVorbewertung))
      {
        befischungSelectedViewItem.SetView(befischungSelectedViewItem.VoreinstufungEditViewItem);

        DispatcherHelper.DoEvents();
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)befischungSelectedViewItem.VoreinstufungEditViewItem.View, checkResult);
      }
      else if (checkResult.Table is StreamValidatorBefischung)
      {
        befischungSelectedViewItem.SetView(befischungSelectedViewItem.BefischungEditViewItem);

        DispatcherHelper.DoEvents();
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)befischungSelectedViewItem.BefischungEditViewItem.View, checkResult);
      }
      else if (checkResult.Table is StreamValidatorEBefischungDetails)
      {
        // For detail entities, the owning Befischung is read from the failing entity and the
        // details command is executed through its public command, which opens or reactivates the
        // matching editor.
        EBefischungDetails eBefischungDetails = (EBefischungDetails)checkResult.Entity;

        ShowBefischungDetailsEditViewCommand.Execute(eBefischungDetails.Befischung);

        DispatcherHelper.DoEvents();
        // First expects the registry to hold an entry keyed by the failing entity itself. The
        // details handler registers exactly the details object, so the lookup succeeds when that
        // handler opened or reused an editor.
        DialogViewItem dialogViewItem = m_befischungViewManager.DialogViewItemList.First(x => ReferenceEquals(x.ObjectItem, checkResult.Entity));
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)dialogViewItem.ViewItem.View, checkResult);
      }
      else if (checkResult.Table is StreamValidatorNetzBefischungDetails)
      {
        NetzBefischungDetails netzBefischungDetails = (NetzBefischungDetails)checkResult.Entity;

        ShowBefischungDetailsEditViewCommand.Execute(netzBefischungDetails.Befischung);
        DispatcherHelper.DoEvents();
        DialogViewItem dialogViewItem = m_befischungViewManager.DialogViewItemList.First(x => ReferenceEquals(x.ObjectItem, checkResult.Entity));
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)dialogViewItem.ViewItem.View, checkResult);
      }
      else if (checkResult.Table is StreamValidatorAndereMethodenDetails)
      {
        AndereMethodenDetails andereMethodenDetails = (AndereMethodenDetails)checkResult.Entity;

        ShowBefischungDetailsEditViewCommand.Execute(andereMethodenDetails.Befischung);
        DispatcherHelper.DoEvents();
        DialogViewItem dialogViewItem = m_befischungViewManager.DialogViewItemList.First(x => ReferenceEquals(x.ObjectItem, checkResult.Entity));
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)dialogViewItem.ViewItem.View, checkResult);
      }
      else if (checkResult.Table is StreamValidatorFische)
      {
        Fisch fisch = (Fisch)checkResult.Entity;

        // Fische results are entities of type Fisch, but the editor is keyed by the owning
        // Befischung, so the lookup below uses fisch.Befischung together with the IFischeEditView
        // type.
        ShowFischeEditViewCommand.Execute(fisch.Befischung);

        DispatcherHelper.DoEvents();
        // The view type must be tested as well, because a Beifaenge editor for the same Befischung
        // also sits in the registry under that reference.
        DialogViewItem dialogViewItem = m_befischungViewManager.DialogViewItemList.First(x => ReferenceEquals(x.ObjectItem, fisch.Befischung) &&
                                                                                              x.ViewItem.View is IFischeEditView);
        navigationSucceeded = VisualTreeNavigator.Navigate((DependencyObject)dialogViewItem.ViewItem.View, checkResult);
      }

      // Every path that did not find a target, including an unknown Table type, ends with the
      // localized NoTargetFound message.
      if (!navigationSucceeded)
      {
        MessageServiceExtensions.ShowMessage(m_messageService, m_localizationService.GetString("BefischungSelectedViewItem_Msg_NoTargetFound"));
      }
    }
  }
}
