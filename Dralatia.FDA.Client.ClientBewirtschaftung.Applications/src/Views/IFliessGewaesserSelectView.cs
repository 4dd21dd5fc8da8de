/*
 * Declares a view interface that adds no members to IView, so any class that implements IView can
 * implement it.
 */
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Views
{
    public interface IFliessGewaesserSelectView : IView
    {
    }
}
