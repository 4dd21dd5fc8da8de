/*
 * Declares INetzBefischungDetailsBase, an IView contract with a read-only ValidationRuleProvider
 * and a parameterless UpdateSources method, plus seven interfaces that derive from it. The derived
 * interfaces add no members, so each one differs from the others only by its type.
 */
using Dralatia.Avalon.ExtensionFramework.Views;
using Dralatia.FDA.Client.MainClient.Common;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Views
{
    public interface INetzBefischungDetailsBase : IView
    {
        ValidationRuleProvider ValidationRuleProvider { get; }

        void UpdateSources();
    }

    /// <summary>
    /// None of these adds members, so code holding only the base type can reach
    /// ValidationRuleProvider and UpdateSources on any of them.
    /// </summary>
    public interface INetzStellnetzDetailsEditView : INetzBefischungDetailsBase { }
    public interface INetzDriftnetzDetailsEditView : INetzBefischungDetailsBase { }
    public interface INetzUferzugnetzDetailsEditView : INetzBefischungDetailsBase { }
    public interface INetzBodenschleppNetzDetailsEditView : INetzBefischungDetailsBase { }
    public interface INetzDaubelDetailsEditView : INetzBefischungDetailsBase { }
    public interface INetzReuseDetailsEditView : INetzBefischungDetailsBase { }
    public interface INetzElektrBodenschleppNetzDetailsEditView : INetzBefischungDetailsBase { }
}
