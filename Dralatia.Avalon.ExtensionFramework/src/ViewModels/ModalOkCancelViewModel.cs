using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework.Views;

namespace Dralatia.Avalon.ExtensionFramework.ViewModels;

/// <summary>
/// The view model of a modal dialog. OK closes it with true while the data annotations of the
/// view model's properties are met, cancel closes it with false; the errors are shown through
/// <see cref="IDataErrorInfo"/>.
/// </summary>
public abstract class ModalOkCancelViewModel<TView> : ViewModel<TView>, IDataErrorInfo where TView : IModalOkCancelModalView
{
    private ICommand m_okCommand;
    private bool? m_dialogResult;

    protected ModalOkCancelViewModel(TView view) : base(view)
    {
        m_okCommand = new DelegateCommand(() => Close(true), () => Validator.TryValidateObject(this, new ValidationContext(this), null, true));
        CancelCommand = new DelegateCommand(() => Close(false));
    }

    public ICommand OkCommand
    {
        get => m_okCommand;
        set
        {
            if (m_okCommand != value)
            {
                m_okCommand = value;
                RaisePropertyChanged();
            }
        }
    }

    public ICommand CancelCommand { get; protected set; }

    string IDataErrorInfo.Error => null;

    string IDataErrorInfo.this[string columnName]
    {
        get
        {
            var property = GetType().GetProperty(columnName);
            var results = new List<ValidationResult>();
            if (property == null || Validator.TryValidateProperty(property.GetValue(this), new ValidationContext(this) { MemberName = columnName }, results))
            {
                return null;
            }

            return results[0].ErrorMessage;
        }
    }

    /// <summary>
    /// Shows the dialog and returns how it was closed: null when the user closed the window itself.
    /// </summary>
    public bool? ShowDialog(object owner)
    {
        m_dialogResult = null;
        ViewCore.ShowDialog(owner);
        return m_dialogResult;
    }

    protected virtual void Close(bool? dialogResult)
    {
        m_dialogResult = dialogResult;
        ViewCore.Close();
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        (OkCommand as DelegateCommand)?.RaiseCanExecuteChanged();
    }
}

/// <summary>
/// The view model of a modal question: yes closes it with true, no with false, cancel with null.
/// </summary>
public abstract class ModalYesNoModelViewModel<TView> : ModalOkCancelViewModel<TView> where TView : IModalOkCancelModalView
{
    protected ModalYesNoModelViewModel(TView view) : base(view)
    {
        YesCommand = new DelegateCommand(() => Close(true));
        NoCommand = new DelegateCommand(() => Close(false));
        CancelCommand = new DelegateCommand(() => Close(null));
    }

    public ICommand YesCommand { get; }

    public ICommand NoCommand { get; }
}
