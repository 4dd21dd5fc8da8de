/*
 * Extends IModalOkCancelModalView and IView, adding only AddTab, which takes a header string and
 * any content object.
 */
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Views;

public interface ILaengenFrequenzWindow : IModalOkCancelModalView, IView {
    void AddTab(string header, object content);
}
