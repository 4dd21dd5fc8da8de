using System.Globalization;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using Dralatia.FDA.Client.MainClient.Common.Converters;
using Dralatia.FDA.Common.Validation;

namespace Dralatia.FDA.Client.MainClient.Common;

/// <summary>
/// Frames the element that VisualTreeNavigator found for a CheckResult in the colour of its level;
/// the frame carries the result's text as its tooltip (only the frame is hit, not the element inside).
/// </summary>
public class ValidationAdorner : Adorner
{
    private readonly CheckResult m_checkResult;

    public ValidationAdorner(UIElement adornedElement, CheckResult checkResult) : base(adornedElement)
    {
        m_checkResult = checkResult;
        ToolTip = checkResult.Text;
    }

    protected override void OnRender(DrawingContext drawingContext)
    {
        var brush = (Brush)new ErrorTemplateBrushConverter().Convert(m_checkResult, typeof(Brush), null, CultureInfo.CurrentCulture);
        drawingContext.DrawRectangle(null, new Pen(brush, 2), new Rect(AdornedElement.RenderSize));
    }
}
