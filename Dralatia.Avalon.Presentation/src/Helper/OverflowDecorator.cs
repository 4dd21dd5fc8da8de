/*
 * Shortens a path string until its child fits the space the layout offers. On each measure pass
 * the decorator copies Value into ConvertedValue and measures the child with unlimited room. While
 * the child is still too large, ConvertedValue is replaced by a shorter form that keeps the path's
 * first component and its tail, with "..." standing in for the removed middle components.
 * IsOverflowed reports whether any shortening was needed.
 */
namespace Dralatia.Avalon.Presentation.Helper
{
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Controls;
    using System.Windows;

    public class OverflowDecorator : Decorator
    {
        /// <summary>
        /// AffectsMeasure makes every change of Value re-run MeasureOverride, which restarts
        /// shortening from the full text.
        /// </summary>
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value",
            typeof(string),
            typeof(OverflowDecorator),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty IsOverflowedProperty = DependencyProperty.RegisterAttached(
            "IsOverflowed",
            typeof(bool),
            typeof(OverflowDecorator),
            new UIPropertyMetadata(false));

        public static readonly DependencyProperty ConvertedValueProperty = DependencyProperty.Register(
            "ConvertedValue",
            typeof(string),
            typeof(OverflowDecorator),
            new UIPropertyMetadata(null));

        public bool IsOverflowed
        {
            get { return (bool)GetValue(IsOverflowedProperty); }
            set { SetValue(IsOverflowedProperty, value); }
        }

        public string Value
        {
            get { return (string)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public string ConvertedValue
        {
            get { return (string)GetValue(ConvertedValueProperty); }
            set { SetValue(ConvertedValueProperty, value); }
        }

        protected override System.Windows.Size MeasureOverride(System.Windows.Size constraint)
        {
            if (Child != null)
            {
                // Starting from the full Value on every pass lets the text grow back when more
                // space becomes available. The comparison avoids setting the property when it
                // already holds that text.
                if (ConvertedValue != this.Value)
                {
                    ConvertedValue = this.Value;
                }

                IsOverflowed = false;
                while (true)
                {
                    // Measuring with unlimited room gives the child's natural size for the current
                    // text, not a size already clipped to the constraint.
                    var infiniteSpace = new Size(double.PositiveInfinity, double.PositiveInfinity);
                    Child.Measure(infiniteSpace);
                    if (Child.DesiredSize.Width <= constraint.Width && Child.DesiredSize.Height <= constraint.Height)
                    {
                        break;
                    }
                    IsOverflowed = true;
                    if (string.IsNullOrEmpty(ConvertedValue))
                    {
                        break;
                    }

                    var reducedValue = ReducePath(ConvertedValue);
                    // The loop relies on the child's size following ConvertedValue. When
                    // ReducePath can shorten no further, the text is left as it is and still
                    // overflows.
                    if (reducedValue == ConvertedValue)
                    {
                        break;
                    }

                    ConvertedValue = reducedValue;
                }

                // a last measure to update the constraint
                Child.Measure(constraint);
                return Child.DesiredSize;
            }
            else
            {
                // empty decorator
                return new System.Windows.Size(0, 0);
            }
        }

        private string ReducePath(string path)
        {
            // Tokens come off the stack from the root toward the file name. For C:\a\b\c.txt the
            // parts become C:\, ..., b and c.txt, and the result is C:\...\b\c.txt.
            var tokens = GetPathToken(path);
            bool addEllipsis = true;
            bool lastTokenReached = true;
            var pathParts = new List<string>();

            do
            {
                string token = tokens.Pop();
                if (lastTokenReached)
                {
                    pathParts.Add(token);
                    lastTokenReached = false;
                    continue;
                }

                // Ellipses left by an earlier reduction are skipped, so the next real component is
                // the one replaced and each pass removes one more.
                if (token == ".." || token == "...")
                    continue;

                if (addEllipsis)
                {
                    pathParts.Add("...");
                    addEllipsis = false;
                    continue;
                }

                pathParts.Add(token);
            }
            while (tokens.Count > 0);

            var builder = string.Empty;
            int index = 0;
            foreach (var part in pathParts)
            {
                // No separator goes before the first two parts, because a root such as C:\ carries
                // its own trailing backslash and the ellipsis is appended directly to it.
                if (index > 1 && (index < builder.Length - 1))
                {
                    builder += @"\";
                }

                builder += part;
                index++;
            }

            return builder;
        }

        private Stack<string> GetPathToken(string path)
        {
            var components = new Stack<string>();

            while (!string.IsNullOrEmpty(path))
            {
                // Each step splits off the last component and continues with its parent. Pushing
                // in that order leaves the leftmost component on top of the stack.
                var filename = Path.GetFileName(path);
                if (!string.IsNullOrEmpty(filename))
                {
                    components.Push(filename);
                }
                else
                {
                    // Means there was a ending backslash
                    components.Push(Path.GetPathRoot(path));
                }

                path = Path.GetDirectoryName(path);
            }

            return components;
        }
    }
}
