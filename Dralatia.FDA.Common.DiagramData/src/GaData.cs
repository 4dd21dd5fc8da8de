/*
 * Sorts an AufnahmeInfo's Gildenanteil rows into three label-to-share maps (Stroemungsgilde,
 * Nahrungsgilde, Laichgilde) when the object is built. It then shows each map in one of three
 * ways: as ZedGraph pie slices on a caller's pane, as a rendered image, or as tab-separated text
 * that can go to the clipboard. Only the constructor writes the maps, so every chart and export
 * reflects the rows as they were at construction. Each Get...Diagram method wraps the matching
 * Set... method in a temporary control. Each Export...ToClipboard method copies the output of the
 * matching ...AsString method.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dralatia.FDA.Common.ObjectModel;
using ZedGraph;

namespace Dralatia.FDA.Common.DiagramData
{
    public class GaData
    {
        /// <summary>
        /// Each map is keyed by the gilde's Text, so a label can appear only once per map; the
        /// value is the row's Anteil.
        /// </summary>
        private readonly Dictionary<string, double> m_stroemungsGilde;
        private readonly Dictionary<string, double> m_nahrungsGilde;
        private readonly Dictionary<string, double> m_laichGilde;
        private readonly ILocalizationProvider m_localizationProvider;

        public GaData(ILocalizationProvider localizationProvider, AufnahmeInfo aufnahme)
        {
            m_localizationProvider = localizationProvider;
            m_stroemungsGilde = new Dictionary<string, double>();
            m_nahrungsGilde = new Dictionary<string, double>();
            m_laichGilde = new Dictionary<string, double>();
            // A row without an Anteil is skipped entirely. One row can add an entry to up to three
            // maps. If two rows carry the same Text for the same gilde kind, Dictionary.Add throws
            // an ArgumentException and construction fails.
            foreach (Gildenanteil row in aufnahme.GildenanteilSet)
            {
                if (row.Anteil.HasValue)
                {
                    if (row.Stroemungsgilde != null)
                        m_stroemungsGilde.Add(row.Stroemungsgilde.Text, row.Anteil.Value);
                    if (row.Nahrungsgilde != null)
                        m_nahrungsGilde.Add(row.Nahrungsgilde.Text, row.Anteil.Value);
                    if (row.Laichgilde != null)
                        m_laichGilde.Add(row.Laichgilde.Text, row.Anteil.Value);
                }
            }
        }

        public PieItem[] SetNahrungsgildeDiagram(GraphPane pane)
        {
            // The arrays are sized to the map count, so the loop fills them exactly. Label and
            // value share an index, and slice order follows the dictionary's enumeration order. An
            // empty map gives no slices, but the title and fills are still set.
            double[] values = new double[m_nahrungsGilde.Count];
            string[] labels = new string[m_nahrungsGilde.Count];
            int index = 0;
            foreach (KeyValuePair<string, double> pair in m_nahrungsGilde)
            {
                labels[index] = pair.Key;
                values[index] = pair.Value;
                index++;
            }
            // The returned slices let a caller restyle them further on the same pane.
            PieItem[] slices = pane.AddPieSlices(values, labels);
            pane.Title.Text = m_localizationProvider.GetString("GAData_GildenanteileNahrungsgilde");
            // The 45-degree white-to-goldenrod gradient covers the whole pane. Switching the chart
            // fill off lets that gradient show behind the pie.
            pane.Fill = new Fill(Color.White, Color.Goldenrod, 45F);
            pane.Chart.Fill.Type = FillType.None;
            pane.Legend.Position = LegendPos.InsideTopRight;
            pane.Legend.Fill = new Fill(Color.White, Color.White, 45F);
            return slices;
        }

        /// <summary>
        /// The control exists only to render, and it is disposed on return. AxisChange runs after
        /// the slices are added so the layout is computed before GetImage captures a bitmap of
        /// width by height.
        /// </summary>
        public Image GetNahrungsgildeDiagram(int width, int height)
        {
            using (ZedGraphControl diagram = new ZedGraphControl {Width = width, Height = height})
            {
                SetNahrungsgildeDiagram(diagram.GraphPane);
                diagram.AxisChange();
                return diagram.GetImage();
            }
        }

        /// <summary>
        /// Builds the same kind of pie as SetNahrungsgildeDiagram, but from the Laichgilde map and
        /// with its own localized title.
        /// </summary>
        public PieItem[] SetLaichgildeDiagram(GraphPane pane)
        {
            double[] values = new double[m_laichGilde.Count];
            string[] labels = new string[m_laichGilde.Count];
            int index = 0;
            foreach (KeyValuePair<string, double> pair in m_laichGilde)
            {
                labels[index] = pair.Key;
                values[index] = pair.Value;
                index++;
            }
            PieItem[] slices = pane.AddPieSlices(values, labels);
            pane.Title.Text = m_localizationProvider.GetString("GAData_GildenanteileLaichgilde");
            pane.Fill = new Fill(Color.White, Color.Goldenrod, 45F);
            pane.Chart.Fill.Type = FillType.None;
            pane.Legend.Position = LegendPos.InsideTopRight;
            pane.Legend.Fill = new Fill(Color.White, Color.White, 45F);
            return slices;
        }

        public Image GetLaichgildeDiagram(int width, int height)
        {
            using (ZedGraphControl diagram = new ZedGraphControl {Width = width, Height = height})
            {
                SetLaichgildeDiagram(diagram.GraphPane);
                diagram.AxisChange();
                return diagram.GetImage();
            }
        }

        /// <summary>
        /// Builds the same kind of pie as SetNahrungsgildeDiagram, but from the Stroemungsgilde map
        /// and with its own localized title.
        /// </summary>
        public PieItem[] SetStroemungsgildeDiagram(GraphPane pane)
        {
            double[] values = new double[m_stroemungsGilde.Count];
            string[] labels = new string[m_stroemungsGilde.Count];
            int index = 0;
            foreach (KeyValuePair<string, double> pair in m_stroemungsGilde)
            {
                labels[index] = pair.Key;
                values[index] = pair.Value;
                index++;
            }
            PieItem[] slices = pane.AddPieSlices(values, labels);
            pane.Title.Text = m_localizationProvider.GetString("GAData_GildenanteileStroemungsgilde");
            pane.Fill = new Fill(Color.White, Color.Goldenrod, 45F);
            pane.Chart.Fill.Type = FillType.None;
            pane.Legend.Position = LegendPos.InsideTopRight;
            pane.Legend.Fill = new Fill(Color.White, Color.White, 45F);
            return slices;
        }

        public Image GetStroemungsgildeDiagram(int width, int height)
        {
            using (ZedGraphControl diagram = new ZedGraphControl {Width = width, Height = height})
            {
                SetStroemungsgildeDiagram(diagram.GraphPane);
                diagram.AxisChange();
                return diagram.GetImage();
            }
        }

        public void ExportNahrungsgildeToClipboard()
        {
            // Passing true asks the clipboard to keep the text after the application exits.
            // Clipboard calls need an STA thread.
            Clipboard.SetDataObject(ExportNahrungsgildeDataAsString(), true);
        }

        /// <summary>
        /// Output is a localized title line, a localized column-header line, then one "label TAB
        /// value" line per map entry. For example, an entry with key "A" and value 12.5 becomes
        /// "A\t12.5" plus a newline. Because the double is formatted with the current culture, a
        /// German culture writes "12,5" instead. An empty map yields just the two header lines.
        /// </summary>
        public string ExportNahrungsgildeDataAsString()
        {
            string newLine = Environment.NewLine;
            string delimiter = "\t";

            string data = m_localizationProvider.GetString("GAData_GildenanteileNahrung") + newLine;
            // The column-header resource is shared by all three exports, so changing it affects
            // every export.
            data += m_localizationProvider.GetString("GAData_FischartAnzahl") + newLine;
            foreach (KeyValuePair<string, double> pair in m_nahrungsGilde)
            {
                data += pair.Key + delimiter + pair.Value + newLine;
            }

            return data;
        }

        public void ExportLaichgildeToClipboard()
        {
            Clipboard.SetDataObject(ExportLaichgildeDataAsString(), true);
        }

        /// <summary>
        /// Same format as ExportNahrungsgildeDataAsString, built from the Laichgilde map.
        /// </summary>
        public string ExportLaichgildeDataAsString()
        {
            string newLine = Environment.NewLine;
            string delimiter = "\t";

            string data = m_localizationProvider.GetString("GAData_GildenanteileLaich") + newLine;
            data += m_localizationProvider.GetString("GAData_FischartAnzahl") + newLine;
            foreach (KeyValuePair<string, double> pair in m_laichGilde)
            {
                data += pair.Key + delimiter + pair.Value + newLine;
            }

            return data;
        }

        public void ExportStroemungsgildeToClipboard()
        {
            Clipboard.SetDataObject(ExportStroemungsgildeDataAsString(), true);
        }

        /// <summary>
        /// Same format as ExportNahrungsgildeDataAsString, built from the Stroemungsgilde map.
        /// </summary>
        public string ExportStroemungsgildeDataAsString()
        {
            string newLine = Environment.NewLine;
            string delimiter = "\t";

            string data = m_localizationProvider.GetString("GAData_GildenanteileStroemung") + newLine;
            data += m_localizationProvider.GetString("GAData_FischartAnzahl") + newLine;
            foreach (KeyValuePair<string, double> pair in m_stroemungsGilde)
            {
                data += pair.Key + delimiter + pair.Value + newLine;
            }

            return data;
        }
    }
}
