// Stand-in for Fluent.Ribbon's RibbonWindow (the package is not served here): a plain WPF window.
using System.Windows;
using System.Windows.Markup;

[assembly: XmlnsDefinition("urn:fluent-ribbon", "Fluent")]

namespace Fluent;

public class RibbonWindow : Window
{
}
