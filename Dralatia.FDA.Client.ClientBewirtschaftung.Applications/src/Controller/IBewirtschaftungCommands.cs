/*
 * Exposes one DelegateCommand per view to show: the flowing-water selection and the Revier,
 * Fischbesatz, Entnahme and Fangkarten editors.
 */
using Dralatia.Avalon.ExtensionFramework;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Controller
{
    public interface IBewirtschaftungCommands
    {
        DelegateCommand ShowFliessgewaesserSelectCommand { get; }
        DelegateCommand ShowRevierEditCommand { get; }
        DelegateCommand ShowFischbesatzEditCommand { get; }
        DelegateCommand ShowEntnahmeEditCommand { get; }
        DelegateCommand ShowFangkartenEditCommand { get; }
    }
}
