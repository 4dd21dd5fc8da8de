/*
 * Builds a clustered bar chart of catch counts per species for one survey, with one bar series per
 * flow guild. The constructor reads the survey's rows once, sorted by descending count and then
 * species code, and fills shared tables: species to column index, guild code to label, guild to
 * its counts, and guild order. SetDiagram turns those tables into bars and axis settings on a pane
 * the caller supplies, and GetDiagram runs it on an off-screen control to render an image.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;
using ZedGraph;

namespace Dralatia.FDA.Common.DiagramData
{
    public class ArtRangKurveData
    {
        /// <summary>
        /// Guild code to its species counts; only rows that have both a guild and a count reach
        /// this table.
        /// </summary>
        private readonly Dictionary<int, List<DataItem>> m_data = new Dictionary<int, List<DataItem>>();
        /// <summary>
        /// Species code to its x-axis column index, assigned in order of first appearance in the
        /// sorted rows, so the most numerous species gets 0.
        /// </summary>
        private readonly Dictionary<string, int> m_species = new Dictionary<string, int>();
        private readonly Dictionary<int, string> m_gilden = new Dictionary<int, string>();
        /// <summary>
        /// Guild codes in the order their first counted row was met; SetDiagram draws the series in
        /// this order.
        /// </summary>
        private readonly List<int> m_sorting = new List<int>();
        private readonly ILocalizationProvider m_localizationProvider;

        public ArtRangKurveData(IContext context, ILocalizationProvider localizationProvider, int aufnahmeId)
        {
            m_localizationProvider = localizationProvider;

            // Daten holen, sortieren
            foreach (ArtRangKurveView data in context.ArtRangKurveViewSet.Where(x => x.IdAufnahme == aufnahmeId).OrderByDescending(x => x.AnzahlIndividuen).ThenBy(x => x.SpeciesCode))
            {
                // Artenliste aktualisieren
                if (!m_species.ContainsKey(data.SpeciesCode))
                {
                    // Rows without a guild or a count still claim a column, so such a species
                    // shows as an empty slot on the axis.
                    m_species.Add(data.SpeciesCode, m_species.Count);
                }

                // Gildenliste aktualisieren
                if (data.Stroemungsgilde_Code != null)
                {
                    if (!m_gilden.ContainsKey((int) data.Stroemungsgilde_Code))
                    {
                        m_gilden.Add((int) data.Stroemungsgilde_Code, data.Stroemungsgilde_Text);
                    }
                }

                // Normale Säule einsortieren
                if (data.Stroemungsgilde_Code != null)
                {
                    if (data.AnzahlIndividuen != null)
                    {
                        if (m_data.ContainsKey((int) data.Stroemungsgilde_Code))
                        {
                            m_data[(int) data.Stroemungsgilde_Code].Add(new DataItem(data.SpeciesCode, (int) data.AnzahlIndividuen));
                        }
                        else
                        {
                            m_sorting.Add((int) data.Stroemungsgilde_Code);
                            List<DataItem> items = new List<DataItem>
                                                   {
                                                       new DataItem(data.SpeciesCode, (int) data.AnzahlIndividuen)
                                                   };
                            m_data.Add((int) data.Stroemungsgilde_Code, items);
                        }
                    }
                }
            }
        }

        private struct DataItem
        {
            public DataItem(string speciesCode, int anzahl)
            {
                SpeciesCode = speciesCode;
                Anzahl = anzahl;
            }

            public string SpeciesCode { get; }
            public int Anzahl { get; }
        }

        public BarItem[] SetDiagram(GraphPane pane)
        {
            List<BarItem> barItems = new List<BarItem>();

            foreach (int gildeCode in m_sorting)
            {
                List<DataItem> distribution = m_data[gildeCode];
                List<double> items = new List<double>();

                // Erzeuge array von 0 mit Länge Fischarten
                for (int i = 0; i < m_species.Count; i++)
                {
                    items.Add(0);
                }

                // Trage Ergebnisse ein
                foreach (DataItem item in distribution)
                {
                    // Example: rows A 50 guild 1, B 30 guild 2, C 30 guild 1 give columns A=0,
                    // B=1, C=2, so guild 1 yields [50, 0, 30] and guild 2 yields [0, 30, 0].
                    int id = m_species[item.SpeciesCode];
                    items[id] = item.Anzahl;
                }

                BarItem bar = pane.AddBar(m_gilden[gildeCode], null, items.ToArray(), System.Drawing.Color.White);
                bar.Bar.Fill = new Fill(Constants.GildenColor(gildeCode), null, FillType.Solid);
                barItems.Add(bar);
            }

            pane.Title.Text = "";
            pane.XAxis.Title.Text = "";
            pane.XAxis.MajorGrid.IsVisible = false;
            // Text-axis labels sit at positions 1 to n, so this range leaves half a step of margin
            // on the left; for 12 species it is 0.5 to 13.
            pane.XAxis.Scale.Min = 0.5;
            pane.XAxis.Scale.Max = m_species.Count + 1;
            pane.XAxis.Scale.MajorStep = 1;
            pane.XAxis.Scale.MinorStep = 1;
            pane.XAxis.Scale.TextLabels = m_species.Keys.ToArray();
            pane.XAxis.Type = AxisType.Text;
            pane.XAxis.MajorTic.Size = 1;
            pane.XAxis.MajorTic.IsBetweenLabels = true;
            pane.XAxis.Scale.FontSpec.Angle = 90;

            pane.YAxis.Title.Text = m_localizationProvider.GetString("ArtRangKurveData_FangzahlInd");
            pane.YAxis.Scale.Min = 0.0;
            // Cluster places each guild's bar for a species side by side within that species'
            // slot.
            pane.BarSettings.Type = BarType.Cluster;
            pane.Fill = new Fill(System.Drawing.Color.White);
            pane.Legend.IsVisible = true;
            pane.Legend.Position = LegendPos.Right;
            return barItems.ToArray();
        }

        public System.Drawing.Image GetDiagram(int width, int height)
        {
            using (ZedGraphControl control = new ZedGraphControl())
            {
                control.Width = width;
                control.Height = height;
                SetDiagram(control.GraphPane);
                // AxisChange must follow SetDiagram so the scales are recomputed from the new bars
                // before GetImage renders.
                control.AxisChange();
                return control.GetImage();
            }
        }
    }
}
