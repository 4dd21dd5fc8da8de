/*
 * Internal contract exposing three boolean Befischung type flags, with change notification through
 * INotifyPropertyChanged.
 */
using System.ComponentModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications;

internal interface IBefischungTypeHandler : INotifyPropertyChanged
{
    bool IsBefischungGesamt { get; }
    bool IsBefischungTeilstrecken { get; }
    bool IsBefischungStreifen { get; }
}
