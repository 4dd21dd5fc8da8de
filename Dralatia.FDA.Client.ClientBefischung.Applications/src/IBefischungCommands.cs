/*
 * Contract that collects the Befischung client's DelegateCommands as get-only properties.
 * Consumers can bind, execute or refresh each command but cannot swap it for another instance. The
 * interface only declares which commands exist; what each one does, and when it may run, is set by
 * the implementing class. Blank lines split the declarations into groups but carry no meaning in
 * code.
 */
using Dralatia.Avalon.ExtensionFramework;

namespace Dralatia.FDA.Client.ClientBefischung.Applications;

public interface IBefischungCommands
{
    DelegateCommand NoCommand { get; }
    DelegateCommand SwitchQualitativCommand { get; }
    DelegateCommand ShowFliessgewaesserSelectCommand { get; }
    DelegateCommand SwitchToBefischungGesamtCommand { get; }
    DelegateCommand SwitchToBefischungStreifenCommand { get; }
    DelegateCommand SwitchToBefischungTeilstreckenCommand { get; }

    DelegateCommand ShowHabitatEditCommand { get; }
    DelegateCommand ShowBefischungEditCommand { get; }
    DelegateCommand ShowVoreinstufungEditCommand  { get; }
    DelegateCommand ShowAdaptLeitbildCommand { get; }
    DelegateCommand EnableAdaptLeitbildCommand { get; }
    DelegateCommand DeleteAdaptLeitbildCommand { get; }
    DelegateCommand ShowOekomorphologieCommand { get; }
    DelegateCommand EnableOekomorphologieCommand { get; }
    DelegateCommand DeleteOekomorphologieCommand { get; }

    DelegateCommand SwitchToNewStreckeCommand { get; }
    DelegateCommand ShowStreckeEditCommand { get; }
    DelegateCommand ShowAufnahmeEditCommand { get; }
    DelegateCommand ShowAufnahmeAnhaengeCommand { get; }
    DelegateCommand ValidationErrorNavigateCommand { get; }

    DelegateCommand ShowFischeEditViewCommand { get; }
    DelegateCommand ShowBeifaengeEditViewCommand { get; }
    DelegateCommand ShowBefischungDetailsEditViewCommand { get; }

    DelegateCommand CommitCommand { get; }

    DelegateCommand AddImageCommand { get; }
    DelegateCommand RemoveImageCommand { get; }
    DelegateCommand AddPdfCommand { get; }
    DelegateCommand RemovePdfCommand { get; }
    DelegateCommand ShowLaengenFrequenzDiagramCommand { get; }
    DelegateCommand ShowLaengenGewichtsRelationDiagramCommand { get; }
}
