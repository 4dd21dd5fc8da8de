/*
 * Extends IModalOkCancelModalView and IView, adding only a read-only WPF ResourceDictionary named
 * Resources, nothing else.
 */
using Dralatia.Avalon.ExtensionFramework.Views;
using System.Windows;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Views;

public interface ISelectLeitBildView : IModalOkCancelModalView, IView {
    ResourceDictionary Resources { get; }
}
