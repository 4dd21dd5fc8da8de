/*
 * Pairs one check result with the document it was found in, both fixed at construction, so a
 * validation list entry can refer back to its source document.
 */
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.ClientBefischung.Applications
{
    public class ValidationResultItem
    {
        public CheckResult CheckResult { get; private set; }

        public IDocument Document { get; private set; }

        public ValidationResultItem(IDocument document, CheckResult checkResult)
        {
            this.CheckResult = checkResult;
            this.Document = document;
        }
    }
}
