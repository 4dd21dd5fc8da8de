namespace Dralatia.Avalon.ExtensionFramework.Services;

public interface IEnvironmentService
{
    /// <summary>
    /// The file passed on the command line, or null.
    /// </summary>
    string StartupFilePath { get; }

    string ApplicationPath { get; }
}
