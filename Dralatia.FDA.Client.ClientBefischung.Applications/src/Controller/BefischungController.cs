/*
 * Ties each opened BefischungDocument to its own view item and ribbon menus, and undoes that link
 * when the document closes. When the document service reports a new document of that type, a fresh
 * BefischungSelectedViewItem is taken from the export factory and loaded with the document. It
 * then gets one main menu tab and three contextual menu groups, and is appended to the view
 * manager's ViewModelList; the controller also starts listening to the document context's
 * ObjectStateChanged event. On removal the handler is detached and the matching view item leaves
 * the list. While a document is open, deleting an entity closes any dialog view the view manager
 * holds for that entity.
 */
using System.Composition;
using System.Linq;
using System.Windows.Media;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Controller;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Presentation;
using Dralatia.Avalon.ExtensionFramework.Services;
using Meshmakers.Common.Shared;
using Dralatia.FDA.Client.ClientBefischung.Applications.Documents;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Controller
{
    /// <summary>
    /// Exported as a shared DocumentControllerBase, so one instance serves every
    /// BefischungDocument. It keeps no per-document fields; all per-document state lives in the
    /// view items and in the view manager's lists.
    /// </summary>
    [Export(typeof (DocumentControllerBase))]
    [Shared]
    public class BefischungController : DocumentControllerBase
    {
        /// <summary>
        /// Each CreateExport call yields a new view item, so every added document gets its own
        /// instance rather than sharing one.
        /// </summary>
        private readonly ExportFactory<BefischungSelectedViewItem> m_befischungSelectedViewItemFactory;
        /// <summary>
        /// Supplies every command bound in CreateMenu; each menu item passes its document's view
        /// item as CommandParameter, which is the only thing telling these commands which document
        /// they act on.
        /// </summary>
        private readonly IBefischungCommands m_befischungCommands;
        /// <summary>
        /// Used only to close the dialog view of an entity once that entity is deleted.
        /// </summary>
        private readonly IViewService m_viewService;
        /// <summary>
        /// Receives the menu tabs and contextual groups built in CreateMenu and links them to the
        /// view items they belong to.
        /// </summary>
        private readonly IPresentationService m_presentationService;
        /// <summary>
        /// Resolves every header and tooltip by key through GetString, and every icon by file name
        /// through GetObject.
        /// </summary>
        private readonly ILocalizationService m_localizationService;
        /// <summary>
        /// Holds the two lists this controller keeps in step: ViewModelList with one entry per open
        /// document, and DialogViewItemList, which is only read and pruned here.
        /// </summary>
        private readonly IBefischungViewManager m_befischungViewManager;

        /// <summary>
        /// MEF builds the controller through this constructor; documentService goes to the base
        /// class, which raises the document added, removed and active-changed callbacks below.
        /// </summary>
        [ImportingConstructor]
        public BefischungController(ExportFactory<BefischungSelectedViewItem> befischungSelectedViewItemFactory,
            IBefischungCommands befischungCommands, IDocumentService documentService, IPresentationService presentationService,
            IViewService viewService, ILocalizationService localizationService, IBefischungViewManager befischungViewManager)
            :base(documentService)
        {
            m_befischungSelectedViewItemFactory = befischungSelectedViewItemFactory;
            m_befischungCommands = befischungCommands;
            m_viewService = viewService;
            m_presentationService = presentationService;
            m_localizationService = localizationService;
            m_befischungViewManager = befischungViewManager;
        }

        /// <summary>
        /// Nothing to set up: all work happens per document in OnDocumentAdded.
        /// </summary>
        public override void Initialize()
        {
        }


        /// <summary>
        /// Nothing to release here; per-document cleanup is done in OnDocumentRemoved.
        /// </summary>
        public override void Shutdown()
        {
        }

        /// <summary>
        /// Runs for every document the document service adds; only BefischungDocument instances are
        /// handled, any other type passes through untouched.
        /// </summary>
        protected override void OnDocumentAdded(IDocument document)
        {
            if (document is BefischungDocument befischungDocument)
            {
                // Value of a fresh export is the new view item for this document alone.
                var befischungViewItem = m_befischungSelectedViewItemFactory.CreateExport().Value;
                // The view item is loaded with its document before its menus are built and before
                // it becomes visible in the manager's list.
                befischungViewItem.LoadDocument(befischungDocument);

                // Menus are created per document, so each document owns separate tab and button
                // objects whose DataContext and CommandParameter point at its own view item.
                CreateMenu(befischungViewItem);
                // From here on, state changes of entities in this document's context reach
                // context_ObjectStateChanged. The ! only silences the nullable-signature warning
                // for the handler and has no run-time effect.
                befischungDocument.Context.ObjectStateChanged +=
                    context_ObjectStateChanged!;
                // Added last, once the view item is loaded and its menus exist.
                m_befischungViewManager.ViewModelList.Add(befischungViewItem);
            }

        }

        /// <summary>
        /// Mirrors OnDocumentAdded: detaches the handler and drops the view item created for this
        /// document.
        /// </summary>
        protected override void OnDocumentRemoved(IDocument document)
        {
            if (document is BefischungDocument befischungDocument)
            {
                // Removal finds the handler because the same method on the same shared instance
                // was subscribed; without it the context would keep calling back into this
                // controller after the document is gone.
                befischungDocument.Context.ObjectStateChanged -=
                    context_ObjectStateChanged!;
                // Matching is by reference to the document. First throws when no view item
                // matches, so this relies on OnDocumentAdded having added one for every
                // BefischungDocument.
                var befischungViewItem =
                    m_befischungViewManager.ViewModelList.First(x => x.Document == befischungDocument);

                m_befischungViewManager.ViewModelList.Remove(befischungViewItem);
            }
        }

        /// <summary>
        /// Switching the active document needs no work here.
        /// </summary>
        protected override void OnActiveDocumentChanged(IDocument? activeDocument)
        {
        }

        /// <summary>
        /// Fires for any entity state change in the context of any open BefischungDocument, since
        /// every added document subscribes this same handler.
        /// </summary>
        private void context_ObjectStateChanged(object sender, ObjectStateChangedEventArgs e)
        {
            // The lookup runs for every event, before the state is checked; FirstOrDefault returns
            // only the first dialog view whose ObjectItem is the changed entity, or null when
            // there is none.
            var view = m_befischungViewManager.DialogViewItemList.FirstOrDefault(x => x.ObjectItem == e.Entity);
            // Both conditions must hold. For example, a Modified entity with an open dialog keeps
            // it, and a Deleted entity with no dialog does nothing; only Deleted plus a matching
            // dialog closes it.
            if (view != null && e.ObjectState == ObjectState.Deleted)
            {
                // The view is closed first, then its entry is dropped, so the manager no longer
                // tracks a dialog for an entity that no longer exists.
                m_viewService.RemoveView(view.ViewItem);
                m_befischungViewManager.DialogViewItemList.Remove(view);
            }
        }

        /// <summary>
        /// Builds the main tab and three contextual groups for one view item and registers them
        /// with the presentation service at the end. Items whose state follows the document get the
        /// view item as DataContext and read it through binding paths; every item passes it as
        /// CommandParameter.
        /// </summary>
        void CreateMenu(BefischungSelectedViewItem selectViewItem)
        {
            #region Befischung

            // Each name in ReduceOrder matches the Name given to one of the six groups below, so
            // renaming a group means changing this string too.
            var tab = new MenuTab {Header = m_localizationService.GetString("BefischungController_Tab_Befischung"), ReduceOrder = "GroupView,GroupDiagrams,GroupOptionalData,GroupFishingType,GroupTemplate,GroupModusEingabe" };

            // Only the groups of this main tab get a Name; the groups of the contextual tabs
            // further down have none and appear in no ReduceOrder.
            IMenuGroup group = new MenuGroup {Name = "GroupModusEingabe", Header = m_localizationService.GetString("BefischungController_Group_ModusDateneingabe")};
            tab.AddMenuGroup(group);
           
            // The checked state is not stored in the button: IsCheckedBindingPath reads
            // IsQualitativChecked from the DataContext, so the button reflects whatever the view
            // item reports.
            var toggleButton = new MenuToogleButtonItem
            {
                Header = m_localizationService.GetString("BefischungController_Qualitativ_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_Qualitativ_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_Qualitativ_ToolTipDescription"),
                Icon = m_localizationService.GetObject("MinStandardQuDaten.ico"),
                IsCheckedBindingPath = "IsQualitativChecked",
                DataContext = selectViewItem,
                Command = m_befischungCommands.SwitchQualitativCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(toggleButton);

            // The variable is reused for each new item; this one takes its checked state from
            // IsLeitfadenKonform on the same view item.
            toggleButton = new MenuToogleButtonItem
            {
                Header = m_localizationService.GetString("BefischungController_LeitfadenKonform_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_LeitfadenKonform_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_LeitfadenKonform_ToolTipDescription"),
                Icon = m_localizationService.GetObject("Conform.ico"),
                IsCheckedBindingPath = "IsLeitfadenKonform",
                DataContext = selectViewItem,
                Command = m_befischungCommands.SwitchQualitativCommand,
                CommandParameter = selectViewItem

            };
            group.AddMenuItem(toggleButton);

            // Second group, holding the section-template controls; its Name appears in
            // ReduceOrder.
            group = new MenuGroup {Name="GroupTemplate", Header = m_localizationService.GetString("BefischungController_Group_Streckenvorlage")};
            tab.AddMenuGroup(group);

            // A plain MenuButton carries no checked state, only a command, so it just opens the
            // waterbody selection for this view item.
            var menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_FliessgewaesserSelect_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_FliessgewaesserSelect_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_FliessgewaesserSelect_ToolTipDescription"),
                Icon = m_localizationService.GetObject("WaterbodiesSelection.ico"),
                DataContext = selectViewItem,
                Command = m_befischungCommands.ShowFliessgewaesserSelectCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(menuButton);

            // Checked state comes from IsNewStrecke on the view item.
            toggleButton = new MenuToogleButtonItem
            {
                Header = m_localizationService.GetString("BefischungController_StreckeNeu_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_StreckeNeu_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_StreckeNeu_ToolTipDescription"),
                Icon = m_localizationService.GetObject("Strecke_Neu.ico"),
                IsCheckedBindingPath = "IsNewStrecke",
                DataContext = selectViewItem,
                Command = m_befischungCommands.SwitchToNewStreckeCommand,
                CommandParameter = selectViewItem

            };
            group.AddMenuItem(toggleButton);

            // List, selected entry, label of each entry and enabled state all come from binding
            // paths on the view item, and the item is enabled only while AreStreckenAvailable is
            // true.
            var dropDownMenuItem = new MenuDropDownMenuItem()
            {
                Header = m_localizationService.GetString("BefischungController_StreckeSelect_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_StreckeSelect_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_StreckeSelect_ToolTipDescription"),
                Icon = m_localizationService.GetObject("Strecke_Select.ico"),
                ItemsSourceBindingPath = "StreckenTemplateList",
                SelectedItemBindingPath = "SelectedStreckenTemplate",
                DisplayNameBindingPath = "DisplayName",
                IsEnabledBindingPath = "AreStreckenAvailable",
                DataContext = selectViewItem,
                Command = m_befischungCommands.NoCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(dropDownMenuItem);

            // Three toggles follow, one per fishing type, each bound to its own flag. Which of
            // them appears checked is decided by the view item's flags, not by the menu.
            group = new MenuGroup {Name="GroupFishingType", Header = m_localizationService.GetString("BefischungController_Group_Befischungsart")};
            tab.AddMenuGroup(group);

            toggleButton = new MenuToogleButtonItem
            {
                Header = m_localizationService.GetString("BefischungController_BefischungsartGesamt_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_BefischungsartGesamt_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_BefischungsartGesamt_ToolTipDescription"),
                Icon = m_localizationService.GetObject("Whole.ico"),
                IsCheckedBindingPath = "IsBefischungGesamt",
                DataContext = selectViewItem,
                Command = m_befischungCommands.SwitchToBefischungGesamtCommand,
                CommandParameter = selectViewItem

            };
            // Registered under GroupFishingType, since group was reassigned at the group's
            // creation above.
            group.AddMenuItem(toggleButton);

            toggleButton = new MenuToogleButtonItem
            {
                Header = m_localizationService.GetString("BefischungController_BefischungsartTeilstrecken_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_BefischungsartTeilstrecken_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_BefischungsartTeilstrecken_ToolTipDescription"),
                Icon = m_localizationService.GetObject("WholeInSections.ico"),
                IsCheckedBindingPath = "IsBefischungTeilstrecken",
                DataContext = selectViewItem,
                Command = m_befischungCommands.SwitchToBefischungTeilstreckenCommand,
                CommandParameter = selectViewItem

            };
            group.AddMenuItem(toggleButton);

            toggleButton = new MenuToogleButtonItem
            {
                Header = m_localizationService.GetString("BefischungController_BefischungsartStreifen_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_BefischungsartStreifen_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_BefischungsartStreifen_ToolTipDescription"),
                Icon = m_localizationService.GetObject("Stripes.ico"),
                IsCheckedBindingPath = "IsBefischungStreifen",
                DataContext = selectViewItem,
                Command = m_befischungCommands.SwitchToBefischungStreifenCommand,
                CommandParameter = selectViewItem

            };
            group.AddMenuItem(toggleButton);

            // Buttons in this group open the edit views. Three of them carry an
            // IsVisibleBindingPath and appear only while the matching flag on the view item is
            // true.
            group = new MenuGroup{Name="GroupView", Header = m_localizationService.GetString("BefischungController_Group_Ansicht")};
            tab.AddMenuGroup(group);

            // No binding path is set here, so this button is always shown.
            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_Strecke_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_Strecke_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_Strecke_ToolTipDescription"),
                Icon = m_localizationService.GetObject("View.ico"),
                DataContext = selectViewItem,
                Command = m_befischungCommands.ShowStreckeEditCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(menuButton);

            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_Aufnahme_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_Aufnahme_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_Aufnahme_ToolTipDescription"),
                Icon = m_localizationService.GetObject("SurveyData.ico"),
                DataContext = selectViewItem,
                Command = m_befischungCommands.ShowAufnahmeEditCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(menuButton);

            // Visible only while IsLeitbildEnabled is true, the same property the optional-data
            // toggle in GroupOptionalData shows as its checked state.
            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_AdaptLeitbild_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_AdaptLeitbild_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_AdaptLeitbild_ToolTipDescription"),
                Icon = m_localizationService.GetObject("View.ico"),
                DataContext = selectViewItem,
                IsVisibleBindingPath = "IsLeitbildEnabled",
                Command = m_befischungCommands.ShowAdaptLeitbildCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(menuButton);

            // Opens the attachments view; AufnahmeAnhaengeViewItem is the view that gets the blue
            // contextual group at the end of this method.
            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_AufnahmeAnhaenge_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_AufnahmeAnhaenge_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_AufnahmeAnhaenge_ToolTipDescription"),
                Icon = m_localizationService.GetObject("Image.ico"),
                DataContext = selectViewItem,
                Command = m_befischungCommands.ShowAufnahmeAnhaengeCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(menuButton);

            // Visibility follows IsOekomorphologieEnabled, which the second optional-data toggle
            // displays as checked or unchecked.
            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_Oekomorphologie_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_Oekomorphologie_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_Oekomorphologie_ToolTipDescription"),
                Icon = m_localizationService.GetObject("View.ico"),
                DataContext = selectViewItem,
                IsVisibleBindingPath = "IsOekomorphologieEnabled",
                Command = m_befischungCommands.ShowOekomorphologieCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(menuButton);

            // Visibility follows IsHabitatEnabled on the view item.
            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_Habitat_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_Habitat_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_Habitat_ToolTipDescription"),
                Icon = m_localizationService.GetObject("View.ico"),
                IsVisibleBindingPath = "IsHabitatEnabled",
                DataContext = selectViewItem,
                Command = m_befischungCommands.ShowHabitatEditCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(menuButton);

            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_Befischung_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_Befischung_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_Befischung_ToolTipDescription"),
                Icon = m_localizationService.GetObject("FishData.ico"),
                DataContext = selectViewItem,
                Command = m_befischungCommands.ShowBefischungEditCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(menuButton);

            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_Voreinstufung_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_Voreinstufung_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_Voreinstufung_ToolTipDescription"),
                Icon = m_localizationService.GetObject("PreClassification.ico"),
                DataContext = selectViewItem,
                Command = m_befischungCommands.ShowVoreinstufungEditCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(menuButton);

            // Toggles here enable the optional data parts; their checked paths are the same
            // properties that drive the visibility of the matching GroupView buttons.
            group = new MenuGroup {Name="GroupOptionalData", Header = m_localizationService.GetString("BefischungController_Group_OptionaleDaten")};
            tab.AddMenuGroup(group);

            // Checked state is read from IsLeitbildEnabled, so this toggle and the visibility of
            // the AdaptLeitbild view button always follow the same property.
            toggleButton = new MenuToogleButtonItem
            {
                Header = m_localizationService.GetString("BefischungController_OptionaleDatenAdaptLeitbild_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_OptionaleDatenAdaptLeitbild_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_OptionaleDatenAdaptLeitbild_ToolTipDescription"),
                Icon = m_localizationService.GetObject("Optional_Leitbild.ico"),
                IsCheckedBindingPath = "IsLeitbildEnabled",
                DataContext = selectViewItem,
                Command = m_befischungCommands.EnableAdaptLeitbildCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(toggleButton);

            // Checked state is read from IsOekomorphologieEnabled, tying it to the visibility of
            // the Oekomorphologie view button.
            toggleButton = new MenuToogleButtonItem
            {
                Header = m_localizationService.GetString("BefischungController_OptionaleDatenOekomorphologie_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_OptionaleDatenOekomorphologie_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_OptionaleDatenOekomorphologie_ToolTipDescription"),
                Icon = m_localizationService.GetObject("Optional_Oekomorph.ico"),
                IsCheckedBindingPath = "IsOekomorphologieEnabled",
                DataContext = selectViewItem,
                Command = m_befischungCommands.EnableOekomorphologieCommand,
                CommandParameter = selectViewItem

            };
            group.AddMenuItem(toggleButton);

            // Last group of the main tab; its two buttons open the length-frequency and
            // length-weight diagrams for this view item.
            group = new MenuGroup {Name="GroupDiagrams", Header = m_localizationService.GetString("BefischungController_Group_Diagramme")};
            tab.AddMenuGroup(group);

            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_LaengenFrequenz_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_LaengenFrequenz_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_LaengenFrequenz_ToolTipDescription"),
                Icon = m_localizationService.GetObject("Balkendiagram.ico"),
                DataContext = selectViewItem,
                Command = m_befischungCommands.ShowLaengenFrequenzDiagramCommand,
                CommandParameter = selectViewItem
            };
            group.AddMenuItem(menuButton);
            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_LaengenGewichtsRelation_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_LaengenGewichtsRelation_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_LaengenGewichtsRelation_ToolTipDescription"),
                Icon = m_localizationService.GetObject("LGR.ico"),
                DataContext = selectViewItem,
                Command = m_befischungCommands.ShowLaengenGewichtsRelationDiagramCommand,
                CommandParameter = selectViewItem
            };

            // Completes the main tab; everything below belongs to contextual tabs.
            group.AddMenuItem(menuButton);
            #endregion

            #region Anhänge

            // Tab for the attachments view. Its items bind no state, so they get no DataContext,
            // only a command and the view item as parameter.
            var tabAufnahmeAnhaenge = new MenuTab
            {
                Header = m_localizationService.GetString("BefischungController_Tab_AufnahmeAnhaenge")
            };
            // Groups image commands; a second group below holds the PDF commands.
            var groupAufnahmeAnhaengePictures = new MenuGroup
            {
                Header = m_localizationService.GetString("BefischungController_Group_AufnahmeAnhaenge_Pictures")
            };
            tabAufnahmeAnhaenge.AddMenuGroup(groupAufnahmeAnhaengePictures);

            // The same variable is reused for all four attachment buttons; each is added to its
            // group right after creation, before being overwritten.
            var menuAufnahmeAnhaengebutton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_AddImage_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_AddImage_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_AddImage_ToolTipDescription"),
                Icon = m_localizationService.GetObject("ImageAdd.ico"),
                Command = m_befischungCommands.AddImageCommand,
                CommandParameter = selectViewItem
            };
            groupAufnahmeAnhaengePictures.AddMenuItem(menuAufnahmeAnhaengebutton);

            menuAufnahmeAnhaengebutton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_RemoveImage_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_RemoveImage_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_RemoveImage_ToolTipDescription"),
                Icon = m_localizationService.GetObject("ImageRemove.ico"),
                Command = m_befischungCommands.RemoveImageCommand,
                CommandParameter = selectViewItem
            };
            groupAufnahmeAnhaengePictures.AddMenuItem(menuAufnahmeAnhaengebutton);

            // Second group of the attachments tab, added after the picture group.
            var groupAufnahmeAnhaengePdf = new MenuGroup
            {
                Header = m_localizationService.GetString("BefischungController_Group_AufnahmeAnhaenge_Pdf")
            };
            tabAufnahmeAnhaenge.AddMenuGroup(groupAufnahmeAnhaengePdf);

            // Its tooltip key has no underscore before ToolTipDescription, unlike the other keys
            // in this method.
            menuAufnahmeAnhaengebutton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_AddPdf_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_AddPdf_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_AddPdfToolTipDescription"),
                Icon = m_localizationService.GetObject("PdfAdd.ico"),
                Command = m_befischungCommands.AddPdfCommand,
                CommandParameter = selectViewItem
            };
            groupAufnahmeAnhaengePdf.AddMenuItem(menuAufnahmeAnhaengebutton);

            menuAufnahmeAnhaengebutton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_RemovePdf_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_RemovePdf_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_RemovePdf_ToolTipDescription"),
                Icon = m_localizationService.GetObject("PdfRemove.ico"),
                Command = m_befischungCommands.RemovePdfCommand,
                CommandParameter = selectViewItem
            };
            groupAufnahmeAnhaengePdf.AddMenuItem(menuAufnahmeAnhaengebutton);

            // Colored blue to set it apart from the two yellow contextual groups below; it carries
            // only the attachments tab.
            IMenuContextualGroup aufnahmeAnhaengeContextualGroup = new MenuContextualGroup()
            {
                Header = m_localizationService.GetString("BefischungController_ContextualTab_AufnahmeAnhaenge"),
                Background = Brushes.Blue,
                BorderBrush = Brushes.Blue
            };
            // The tab joins this contextual group here; it is linked to a view only at the end of
            // the method.
            aufnahmeAnhaengeContextualGroup.AddMenuTab(tabAufnahmeAnhaenge);

            #endregion

            #region AdaptLeitbild

            // Tab shown with the AdaptLeitbild view, with a single group and a single delete
            // button.
            var tabAdaptLeitbild = new MenuTab
            {
                Header = m_localizationService.GetString("BefischungController_Tab_AdaptLeitbild")
            };

            IMenuGroup groupAdaptLeitbild = new MenuGroup
            {
                Header = m_localizationService.GetString("BefischungController_Group_AdaptLeitbild")
            };
            tabAdaptLeitbild.AddMenuGroup(groupAdaptLeitbild);

            // The menuButton variable from the main tab is reused; the main tab's buttons were
            // already added to their groups, so reassigning it does not affect them.
            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_RemoveAdaptLeitbild_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_RemoveAdaptLeitbild_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_RemoveAdaptLeitbild_TooltipDescription"),
                Icon = m_localizationService.GetObject("Delete.ico"),
                Command = m_befischungCommands.DeleteAdaptLeitbildCommand,
                CommandParameter = selectViewItem
            };
            groupAdaptLeitbild.AddMenuItem(menuButton);

            // Yellow contextual group wrapping only the AdaptLeitbild tab.
            IMenuContextualGroup leitbildContextualGroup = new MenuContextualGroup()
            {
                Header = m_localizationService.GetString("BefischungController_ContextualTab_AdaptLeitbild"),
                Background = Brushes.Yellow,
                BorderBrush = Brushes.Yellow
            };
            leitbildContextualGroup.AddMenuTab(tabAdaptLeitbild);

            #endregion

            #region Oekomorpholige

            // Tab shown with the Oekomorphologie edit view, built the same way as the
            // AdaptLeitbild tab.
            var tabOekom = new MenuTab
            {
                Header = m_localizationService.GetString("BefischungController_Tab_Oekomorpholige")
            };

            IMenuGroup groupOekom = new MenuGroup
            {
                Header = m_localizationService.GetString("BefischungController_Group_Oekomorpholige")
            };
            tabOekom.AddMenuGroup(groupOekom);

            // Removes the ecomorphology data through DeleteOekomorphologieCommand for this view
            // item.
            menuButton = new MenuButton
            {
                Header = m_localizationService.GetString("BefischungController_RemoveOekomorpholige_Header"),
                ToolTipTitle = m_localizationService.GetString("BefischungController_RemoveOekomorpholige_Header"),
                ToolTipDescription = m_localizationService.GetString("BefischungController_RemoveOekomorpholige_TooltipDescription"),
                Icon = m_localizationService.GetObject("Delete.ico"),
                Command = m_befischungCommands.DeleteOekomorphologieCommand,
                CommandParameter = selectViewItem
            };
            groupOekom.AddMenuItem(menuButton);

            // Its header uses the same localization key as the tab itself, not a ContextualTab
            // key.
            IMenuContextualGroup oekomContextualGroup = new MenuContextualGroup()
            {
                Header = m_localizationService.GetString("BefischungController_Tab_Oekomorpholige"),
                Background = Brushes.Yellow,
                BorderBrush = Brushes.Yellow
            };
            oekomContextualGroup.AddMenuTab(tabOekom);

            #endregion

            // Main tab goes on the view item's view group, and it is the default tab whenever the
            // waterbody selection view is active.
            m_presentationService.AddViewGroupMenuTab(selectViewItem.ViewGroup, tab);
            m_presentationService.SetDefaultMenuTab(selectViewItem.FliessgewaesserSelectViewItem, tab);

            // Each contextual group is linked to one view and made that view's default tab, so it
            // belongs to that view rather than to the whole view group.
            m_presentationService.AddViewContextualMenuGroup(selectViewItem.AufnahmeAnhaengeViewItem, aufnahmeAnhaengeContextualGroup);
            m_presentationService.SetDefaultMenuTab(selectViewItem.AufnahmeAnhaengeViewItem, tabAufnahmeAnhaenge);

            m_presentationService.AddViewContextualMenuGroup(selectViewItem.OekomorphologieEditViewItem, oekomContextualGroup);
            m_presentationService.SetDefaultMenuTab(selectViewItem.OekomorphologieEditViewItem, tabOekom);

            m_presentationService.AddViewContextualMenuGroup(selectViewItem.AdaptLeitbildViewItem, leitbildContextualGroup);
            m_presentationService.SetDefaultMenuTab(selectViewItem.AdaptLeitbildViewItem, tabAdaptLeitbild);
        }
    }
}
