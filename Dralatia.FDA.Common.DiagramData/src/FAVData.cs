/*
 * Prepares per-species abundance and biomass shares for pie charts and for tab-separated text
 * export. Both constructors fill the same three tables keyed by scientific name: one reads the
 * result rows of a survey queried by id, the other reads the rows attached to a fishing run. The
 * pie methods copy a table into alphabetical order and add one slice per species, coloured by its
 * species code. Depending on the slice count, they hide or push out the labels of small slices,
 * then style the pane. The Get methods render that pane off-screen to an image, and the Export
 * methods turn the same tables into clipboard text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;
using ZedGraph;

namespace Dralatia.FDA.Common.DiagramData
{
    public class FavData
    {
        /// <summary>
        /// Scientific name to abundance share; a row is added only when its share is present.
        /// </summary>
        private readonly Dictionary<string, float> m_abundanz;
        private readonly Dictionary<string, float> m_biomasse;
        private readonly ILocalizationProvider m_localizationProvider;
        /// <summary>
        /// Scientific name to species code, used only to pick the slice colour; it holds every name
        /// that either share table holds, because all three are filled in the same row loop.
        /// </summary>
        private readonly Dictionary<string, string> m_species = new Dictionary<string, string>();

        public FavData(IContext context, ILocalizationProvider localizationProvider, int aufnahmeId)
        {
            m_localizationProvider = localizationProvider;
            m_abundanz = new Dictionary<string, float>();
            m_biomasse = new Dictionary<string, float>();
            foreach (BerAufnahme data in context.BerAufnahmeSet.Where(x => x.IdAufnahme == aufnahmeId))
            {
                if (!m_species.ContainsKey(data.FischArt.WissName))
                {
                    m_species.Add(data.FischArt.WissName, data.FischArt.ArtCode);
                }

                if (data.AbundanzAnteil != null)
                {
                    // Each scientific name may carry a share in at most one row, because
                    // Dictionary.Add throws ArgumentException on a repeated key, while the species
                    // table above skips repeats.
                    m_abundanz.Add(data.FischArt.WissName, (float) data.AbundanzAnteil);
                }
                if (data.BiomasseAnteil != null)
                {
                    m_biomasse.Add(data.FischArt.WissName, (float) data.BiomasseAnteil);
                }
            }
        }

        /// <summary>
        /// Fills the tables the same way as the survey constructor, but from the rows already
        /// attached to the given fishing run rather than from a query.
        /// </summary>
        public FavData(ILocalizationProvider localizationProvider, Befischung befischung)
        {
            m_localizationProvider = localizationProvider;
            m_abundanz = new Dictionary<string, float>();
            m_biomasse = new Dictionary<string, float>();
            foreach (BerBefischung data in befischung.BerBefischungSet)
            {
                if (!m_species.ContainsKey(data.FischArt.WissName))
                {
                    m_species.Add(data.FischArt.WissName, data.FischArt.ArtCode);
                }

                if (data.AbundanzAnteil != null)
                {
                    m_abundanz.Add(data.FischArt.WissName, (float) data.AbundanzAnteil);
                }
                if (data.BiomasseAnteil != null)
                {
                    m_biomasse.Add(data.FischArt.WissName, (float) data.BiomasseAnteil);
                }
            }
        }

        public void ExportAbundanzToClipboard()
        {
            // Passing true keeps the text on the clipboard after the application exits; the
            // Clipboard call needs an STA thread.
            System.Windows.Forms.Clipboard.SetDataObject(ExportAbundanzDataAsString(), true);
        }

        public string ExportAbundanzDataAsString()
        {
            string newLine = Environment.NewLine;
            string tab = "\t";
            // The output is a title line, a header line, then one name-tab-value line per species
            // in the dictionary's enumeration order, not in the chart's alphabetical order; values
            // go through float ToString under the current culture, so the decimal separator
            // follows that culture.
            string clip = m_localizationProvider.GetString("FAVData_Dominanz") + newLine;
            clip += m_localizationProvider.GetString("FAVData_FischartAnzahl") + newLine;
            foreach (KeyValuePair<string, float> item in m_abundanz)
            {
                clip += item.Key + tab + item.Value + newLine;
            }
            return clip;
        }

        public void ExportBiomasseToClipboard()
        {
            // Uses the same clipboard handling as the abundance export.
            System.Windows.Forms.Clipboard.SetDataObject(ExportBiomasseDataAsString(), true);
        }

        public string ExportBiomasseDataAsString()
        {
            string newLine = Environment.NewLine;
            string tab = "\t";
            string clip = m_localizationProvider.GetString("FAVData_Biomasseverteilung") + newLine;
            clip += m_localizationProvider.GetString("FAVData_FischartAnzahl") + newLine;
            foreach (KeyValuePair<string, float> item in m_biomasse)
            {
                clip += item.Key + tab + item.Value + newLine;
            }
            return clip;
        }

        public PieItem[] SetAbundanzDiagram(GraphPane pane)
        {
            List<PieItem> pies = new List<PieItem>();

            // SortedList orders the slices by scientific name with the default string comparer, so
            // slice and legend order are alphabetical regardless of share size.
            SortedList<string, double> sortedShares = new SortedList<string, double>();
            foreach (KeyValuePair<string, float> item in m_abundanz)
            {
                sortedShares.Add(item.Key, item.Value);
            }

            foreach (KeyValuePair<string, double> pair in sortedShares)
            {
                // Each slice starts 0.01 out from the centre and is labelled with its scientific
                // name; its colour comes from the species code.
                PieItem pie = pane.AddPieSlice(pair.Value, Constants.FishColor(m_species[pair.Key]), 0.01, pair.Key);

                pie.LabelDetail.FontSpec.Size = 9;
                pie.LabelDetail.FontSpec.IsItalic = true;
                pie.LabelDetail.FontSpec.Border.IsVisible = false;

                // With ten or more slices, those under 2 lose their label and are pushed outward,
                // and smaller values go further out: 0.3 and 1.05 get 0.1, 1.25 gets 0.08, and
                // 1.45 and 1.9 keep 0.06.
                if (sortedShares.Count >= 10)
                {
                    if (pie.Value < 2)
                    {
                        pie.LabelDetail.IsVisible = false;
                        pie.Displacement = 0.06;
                        if (pie.Value < 1.1)
                        {
                            pie.Displacement = 0.1;
                        }
                        else if (pie.Value < 1.2)
                        {
                            pie.Displacement = 0.09;
                        }
                        else if (pie.Value < 1.3)
                        {
                            pie.Displacement = 0.08;
                        }
                        else if (pie.Value < 1.4)
                        {
                            pie.Displacement = 0.07;
                        }
                    }
                }
                else if (sortedShares.Count >= 5)
                {
                    // With five to nine slices, only slices under 1 lose their label; with fewer
                    // than five slices, every label stays.
                    if (pie.Value < 1)
                    {
                        pie.LabelDetail.IsVisible = false;
                    }
                }

                pies.Add(pie);
            }
            pane.Title.Text = m_localizationProvider.GetString("FAVData_Dominanz");
            pane.Fill = new Fill(System.Drawing.Color.White, System.Drawing.Color.Goldenrod, 45F);
            pane.Chart.Fill.Type = FillType.None;
            pane.Legend.Position = LegendPos.Right;
            pane.Legend.Fill = new Fill(System.Drawing.Color.White, System.Drawing.Color.White, 45F);
            // Legend text shrinks as the slice count grows: fewer than 10 slices gives 12 pt, 10
            // to 19 gives 10 pt, and 20 or more gives 8 pt.
            if (sortedShares.Count < 10)
            {
                pane.Legend.FontSpec.Size = 12;
            }
            else if (sortedShares.Count < 20)
            {
                pane.Legend.FontSpec.Size = 10;
            }
            else
            {
                pane.Legend.FontSpec.Size = 8;
            }

            pane.Legend.FontSpec.IsItalic = true;
            pane.Legend.IsVisible = true;
            return pies.ToArray();
        }

        public System.Drawing.Image GetAbundanzDiagram(int width, int height)
        {
            using (ZedGraphControl control = new ZedGraphControl())
            {
                control.Width = width;
                control.Height = height;
                SetAbundanzDiagram(control.GraphPane);
                // AxisChange lays out the pane after SetAbundanzDiagram has filled it and before
                // GetImage renders; the using block disposes the control once the image is taken.
                control.AxisChange();
                return control.GetImage();
            }
        }

        /// <summary>
        /// Mirrors SetAbundanzDiagram step for step, using the biomass table and title instead, so
        /// any change to the slice or legend rules must be made in both methods.
        /// </summary>
        public PieItem[] SetBiomasseDiagram(GraphPane pane)
        {
            List<PieItem> pies = new List<PieItem>();

            SortedList<string, double> sortedShares = new SortedList<string, double>();
            foreach (KeyValuePair<string, float> item in m_biomasse)
            {
                sortedShares.Add(item.Key, item.Value);
            }

            foreach (KeyValuePair<string, double> pair in sortedShares)
            {
                PieItem pie = pane.AddPieSlice(pair.Value, Constants.FishColor(m_species[pair.Key]), 0.01, pair.Key);

                pie.LabelDetail.FontSpec.Size = 9;
                pie.LabelDetail.FontSpec.IsItalic = true;
                pie.LabelDetail.FontSpec.Border.IsVisible = false;

                if (sortedShares.Count >= 10)
                {
                    if (pie.Value < 2)
                    {
                        pie.LabelDetail.IsVisible = false;
                        pie.Displacement = 0.06;
                        if (pie.Value < 1.1)
                        {
                            pie.Displacement = 0.1;
                        }
                        else if (pie.Value < 1.2)
                        {
                            pie.Displacement = 0.09;
                        }
                        else if (pie.Value < 1.3)
                        {
                            pie.Displacement = 0.08;
                        }
                        else if (pie.Value < 1.4)
                        {
                            pie.Displacement = 0.07;
                        }
                    }
                }
                else if (sortedShares.Count >= 5)
                {
                    if (pie.Value < 1)
                    {
                        pie.LabelDetail.IsVisible = false;
                    }
                }

                pies.Add(pie);
            }
            pane.Title.Text = m_localizationProvider.GetString("FAVData_Biomasseverteilung");
            pane.Fill = new Fill(System.Drawing.Color.White, System.Drawing.Color.Goldenrod, 45F);
            pane.Chart.Fill.Type = FillType.None;
            pane.Legend.Position = LegendPos.Right;
            pane.Legend.Fill = new Fill(System.Drawing.Color.White, System.Drawing.Color.White, 45F);
            if (sortedShares.Count < 10)
            {
                pane.Legend.FontSpec.Size = 12;
            }
            else if (sortedShares.Count < 20)
            {
                pane.Legend.FontSpec.Size = 10;
            }
            else
            {
                pane.Legend.FontSpec.Size = 8;
            }

            pane.Legend.FontSpec.IsItalic = true;
            pane.Legend.IsVisible = true;
            return pies.ToArray();
        }

        public System.Drawing.Image GetBiomasseDiagram(int width, int height)
        {
            // Renders the biomass pane off-screen in the same way as GetAbundanzDiagram.
            using (ZedGraphControl control = new ZedGraphControl())
            {
                control.Width = width;
                control.Height = height;
                SetBiomasseDiagram(control.GraphPane);
                control.AxisChange();
                return control.GetImage();
            }
        }
    }
}
