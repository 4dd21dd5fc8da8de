using System.Composition.Hosting;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// The application's composition container, reachable through <see cref="Current"/>.
/// </summary>
public class MefContainer
{
    public MefContainer(ContainerConfiguration configuration)
    {
        CompositionHost = configuration.CreateContainer();
    }

    public static MefContainer Current { get; set; }

    public CompositionHost CompositionHost { get; }
}
