using Dralatia.Avalon.ExtensionFramework;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications;

/// <summary>
/// One row of the Befischung grid: the Befischung and the method chosen for it.
/// </summary>
public class BefischungItem : DataModel, IValidationViewModel
{
    private Befischung m_befischung;
    private MethodItem m_methodItem;

    /// <summary>
    /// A new grid row; BefischungEditViewModel gives it a new Befischung.
    /// </summary>
    public BefischungItem()
    {
        IsNewBefischung = true;
    }

    public BefischungItem(Befischung befischung)
    {
        m_befischung = befischung;
    }

    public bool IsNewBefischung { get; }

    public Befischung Befischung
    {
        get => m_befischung;
        set
        {
            if (!ReferenceEquals(m_befischung, value))
            {
                m_befischung = value;
                RaisePropertyChanged();
            }
        }
    }

    public MethodItem MethodItem
    {
        get => m_methodItem;
        set
        {
            if (!ReferenceEquals(m_methodItem, value))
            {
                m_methodItem = value;
                RaisePropertyChanged();
            }
        }
    }

    public bool IsViewModelForObject(object entity)
    {
        return ReferenceEquals(Befischung, entity);
    }
}
