/*
 * Wraps delegates as a WPF ICommand. Parameterless delegates are adapted to take the command
 * parameter and ignore it. Listeners of CanExecuteChanged are notified both when
 * RaiseCanExecuteChanged is called and whenever WPF's CommandManager asks commands to requery.
 */
using System.Windows.Input;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// A command that calls the given delegates; without a canExecute delegate it can always execute.
/// </summary>
public class DelegateCommand : ICommand
{
    private readonly Action<object> m_execute;
    private readonly Func<object, bool> m_canExecute;

    public DelegateCommand(Action execute) : this(execute, null)
    {
    }

    /// <summary>
    /// A null delegate stays null instead of being wrapped, so a null execute still reaches the
    /// check in the main constructor and throws.
    /// </summary>
    public DelegateCommand(Action execute, Func<bool> canExecute)
        : this(execute == null ? null : _ => execute(), canExecute == null ? null : _ => canExecute())
    {
    }

    public DelegateCommand(Action<object> execute) : this(execute, null)
    {
    }

    public DelegateCommand(Action<object> execute, Func<object, bool> canExecute)
    {
        m_execute = execute ?? throw new ArgumentNullException(nameof(execute));
        m_canExecute = canExecute;
    }

    private EventHandler m_canExecuteChanged;

    /// <summary>Raised by RaiseCanExecuteChanged and, as WPF's own commands, whenever CommandManager requeries.</summary>
    public event EventHandler CanExecuteChanged
    {
        // Each handler is stored twice: in m_canExecuteChanged for explicit raises and on
        // RequerySuggested for requeries.
        add
        {
            m_canExecuteChanged += value;
            System.Windows.Input.CommandManager.RequerySuggested += value;
        }
        remove
        {
            m_canExecuteChanged -= value;
            System.Windows.Input.CommandManager.RequerySuggested -= value;
        }
    }

    public bool CanExecute(object parameter) => m_canExecute == null || m_canExecute(parameter);

    public void Execute(object parameter)
    {
        // Calling Execute while CanExecute returns false does nothing and reports nothing.
        if (CanExecute(parameter))
        {
            m_execute(parameter);
        }
    }

    /// <summary>
    /// Reaches only the handlers stored in m_canExecuteChanged; RequerySuggested is not raised from
    /// here.
    /// </summary>
    public void RaiseCanExecuteChanged() => m_canExecuteChanged?.Invoke(this, EventArgs.Empty);
}
