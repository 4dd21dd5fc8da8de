/*
 * Extends the WPF data binding with one settable string property, which stays null until it is
 * assigned.
 */
namespace Dralatia.FDA.Common.Validation
{
    public class ValBinding : System.Windows.Data.Binding
    {
        public ValBinding()
        {
        }

        public string FDAValidationString { get; set; } = null;
    }
}
