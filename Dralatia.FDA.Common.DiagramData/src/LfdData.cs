/*
 * Builds per-species length-frequency histograms from fish records and renders them as ZedGraph
 * bar charts. Species entries live in a SortedDictionary, so enumeration and CountFische follow
 * the default string comparer's order of species codes. Each DiagramData keeps two distributions
 * over whole-unit length classes: one fed by Anzahl through AddFish and one fed by BerechnetAnzahl
 * through AddFishExt. SetDiagram and GetDiagram chart only the first; the Ext variants overlay
 * both and size the axes from the larger maxima. Counts can also be exported as tab-separated text
 * per length class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dralatia.FDA.Common.ObjectModel;
using ZedGraph;

namespace Dralatia.FDA.Common.DiagramData
{
    public class LfdData : IEnumerable<LfdData.DiagramData>
    {
        private readonly SortedDictionary<string, DiagramData> m_data;
        private readonly ILocalizationProvider m_localizationProvider;

        public LfdData(ILocalizationProvider localizationProvider)
        {
            m_localizationProvider = localizationProvider;
            m_data = new SortedDictionary<string, DiagramData>();
        }

        /// <summary>
        /// Collects every fish of every pass in every fishing of every habitat; records without a
        /// length contribute nothing.
        /// </summary>
        public LfdData(ILocalizationProvider localizationProvider, AufnahmeInfo aufnahme)
        {
            m_localizationProvider = localizationProvider;
            m_data = new SortedDictionary<string, DiagramData>();
            foreach (Habitat habitat in aufnahme.HabitatSet)
                foreach (Befischung befischung in habitat.BefischungSet)
                    foreach (Durchgang durchgang in befischung.DurchgangSet)
                        foreach (Fisch row in durchgang.FischSet)
                            AddFish(row);
        }

        public LfdData(ILocalizationProvider localizationProvider, Befischung befischung)
        {
            m_localizationProvider = localizationProvider;
            m_data = new SortedDictionary<string, DiagramData>();
            foreach (Durchgang durchgang in befischung.DurchgangSet)
                foreach (Fisch row in durchgang.FischSet)
                    AddFish(row);
        }

        #region IEnumerable<LfdData.DiagramData> Members

        public IEnumerator<DiagramData> GetEnumerator()
        {
            foreach (KeyValuePair<string, DiagramData> pair in m_data)
            {
                yield return pair.Value;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        public void Clear()
        {
            m_data.Clear();
        }

        /// <summary>
        /// For a row with a length, adds Anzahl copies to the measured distribution and
        /// BerechnetAnzahl copies to the Ext distribution of its species. Example: Anzahl 2 and
        /// BerechnetAnzahl 3 at 14.2 add 2 to class 15 and 3 to Ext class 15. Whichever loop first
        /// adds a fish creates the species entry, so an entry can hold only Ext data.
        /// </summary>
        public void AddFish(Fisch row)
        {
            string code = row.FischArt.SpeciesCode;

            for (int i=0;i<row.Anzahl;i++)
                if (row.Laenge.HasValue)
                {
                    if (m_data.ContainsKey(code))
                    {
                        m_data[code].AddFish(row.Laenge.Value);
                    }
                    else
                    {
                        DiagramData data = new DiagramData(m_localizationProvider, code);
                        data.AddFish(row.Laenge.Value);
                        m_data.Add(code, data);
                    }
                }
            // A null BerechnetAnzahl skips the Ext loop; zero or negative values run it no times.
            if (row.BerechnetAnzahl != null)
                for (int i = 0; i < row.BerechnetAnzahl.Value; i++)
                {
                    if (row.Laenge.HasValue)
                    {
                        if (m_data.ContainsKey(code))
                        {
                            m_data[code].AddFishExt(row.Laenge.Value);
                        }
                        else
                        {
                            DiagramData data = new DiagramData(m_localizationProvider, code);
                            data.AddFishExt(row.Laenge.Value);
                            m_data.Add(code, data);
                        }
                    }
                }
        }

        /// <summary>
        /// Unlike the LgrData indexer, an unknown code throws KeyNotFoundException here; check
        /// Contains first.
        /// </summary>
        public DiagramData this[string code]
        {
            get { return m_data[code]; }
        }

        public int CountDiagrams
        {
            get { return m_data.Count; }
        }

        /// <summary>
        /// Sums Count for each species, which leaves out fish added through AddFishExt.
        /// </summary>
        public int CountFische
        {
            get
            {
                int count = 0;
                foreach (DiagramData data in this) count += (data.Count);
                return count;
            }
        }

        public bool Contains(string code)
        {
            return m_data.ContainsKey(code);
        }

        #region DiagramData

        /// <summary>
        /// Keeps the raw measured lengths plus two maps from length class to number of fish, and
        /// the largest length and largest class count seen in each map; nothing is ever removed.
        /// </summary>
        public class DiagramData
        {
            private readonly List<float> m_list;
            private float m_maxFishLength;
            private float m_maxFishLengthExt;
            private int m_maxFishPerLength;
            private int m_maxFishPerLengthExt;
            private readonly SortedDictionary<int, int> m_fishPerLength;
            private readonly SortedDictionary<int, int> m_fishPerLengthExt;
            private readonly ILocalizationProvider m_localizationProvider;

            internal DiagramData(ILocalizationProvider localizationProvider, string code)
            {
                m_localizationProvider = localizationProvider;
                FischArt = code;
                Title = FischArt;
                m_list = new List<float>();
                m_fishPerLength = new SortedDictionary<int, int>();
                m_fishPerLengthExt = new SortedDictionary<int, int>();
            }

            /// <summary>
            /// Records a measured fish: stores the length for Count, raises the length maximum,
            /// increments its class and raises the largest class count.
            /// </summary>
            public void AddFish(float length)
            {
                m_list.Add(length);

                if (m_maxFishLength < length) m_maxFishLength = length;

                // Adds 0.5 and rounds midpoints away from zero, which for non-negative lengths
                // gives the whole part plus 1. For example, 12.0 becomes 12.5 and rounds to 13,
                // 12.99 becomes 13.49 and rounds to 13, and 13.0 becomes 13.5 and rounds to 14.
                // Class k thus holds lengths from k-1 up to but not including k.
                int lengthClass = (int)Math.Round(length + 0.5, MidpointRounding.AwayFromZero);
                if (m_fishPerLength.ContainsKey(lengthClass))
                {
                    m_fishPerLength[lengthClass]++;
                }
                else
                {
                    m_fishPerLength.Add(lengthClass, 1);
                }

                // Checked after the increment, so the updated count is the one compared.
                if (m_fishPerLength[lengthClass] > m_maxFishPerLength)
                    m_maxFishPerLength = m_fishPerLength[lengthClass];
            }

            /// <summary>
            /// Same binning as AddFish, into the separate Ext map, but the length is not added to
            /// the list, so these fish are missing from Count and from the fish number shown on the
            /// chart.
            /// </summary>
            public void AddFishExt(float length)
            {
                if (m_maxFishLengthExt < length) m_maxFishLengthExt = length;

                int lengthClass = (int)Math.Round(length + 0.5, MidpointRounding.AwayFromZero);
                if (m_fishPerLengthExt.ContainsKey(lengthClass))
                {
                    m_fishPerLengthExt[lengthClass]++;
                }
                else
                {
                    m_fishPerLengthExt.Add(lengthClass, 1);
                }

                if (m_fishPerLengthExt[lengthClass] > m_maxFishPerLengthExt)
                    m_maxFishPerLengthExt = m_fishPerLengthExt[lengthClass];
            }

            /// <summary>
            /// Uses only the measured maxima; SetDiagramExt passes combined maxima to the private
            /// overload instead.
            /// </summary>
            public void SetAxis(XAxis xAxis, YAxis yAxis)
            {
                SetAxis(xAxis, yAxis, m_maxFishLength, m_maxFishPerLength);
            }

            /// <summary>
            /// Bands compare with &lt;, so a longest fish of exactly 20 already gets 0 to 60, and a
            /// largest class count of exactly 10 gets 0 to 30.
            /// </summary>
            private void SetAxis(XAxis xAxis, YAxis yAxis, float maxFishLength, int maxFishPerLength)
            {
                xAxis.Scale.Min = 0;
                if (maxFishLength < 20)
                {
                    xAxis.Scale.Max = 20;
                    xAxis.Scale.MajorStep = 1;
                    xAxis.Scale.MinorStep = 1;
                }
                else if (maxFishLength < 60)
                {
                    xAxis.Scale.Max = 60;
                    xAxis.Scale.MajorStep = 5;
                    xAxis.Scale.MinorStep = 1;
                }
                else if (maxFishLength < 100)
                {
                    xAxis.Scale.Max = 100;
                    xAxis.Scale.MajorStep = 5;
                    xAxis.Scale.MinorStep = 1;
                }
                else if (maxFishLength < 150)
                {
                    xAxis.Scale.Max = 150;
                    xAxis.Scale.MajorStep = 5;
                    xAxis.Scale.MinorStep = 1;
                }
                else
                {
                    // Rounds up to the next multiple of 10 above the maximum plus 1: 153.2 becomes
                    // 154.2, remainder 4.2, axis maximum 160; 159 becomes 160, remainder 0, axis
                    // maximum 170.
                    maxFishLength++;
                    float rest = maxFishLength%10;
                    xAxis.Scale.Max = maxFishLength + 10 - rest;
                    xAxis.Scale.MajorStep = 10;
                    xAxis.Scale.MinorStep = 5;
                }

                xAxis.Title.Text = m_localizationProvider.GetString("LFDData_Laengecm");

                //YAchse
                yAxis.Scale.Min = 0;
                if (maxFishPerLength < 10)
                {
                    yAxis.Scale.Max = 10;
                    yAxis.Scale.MajorStep = 1;
                    yAxis.Scale.MinorStep = 1;
                }
                else if (maxFishPerLength < 30)
                {
                    yAxis.Scale.Max = 30;
                    yAxis.Scale.MajorStep = 2;
                    yAxis.Scale.MinorStep = 1;
                }
                else if (maxFishPerLength < 50)
                {
                    yAxis.Scale.Max = 50;
                    yAxis.Scale.MajorStep = 5;
                    yAxis.Scale.MinorStep = 1;
                }
                else if (maxFishPerLength < 100)
                {
                    yAxis.Scale.Max = 100;
                    yAxis.Scale.MajorStep = 10;
                    yAxis.Scale.MinorStep = 2;
                }
                else
                {
                    // Same rounding for counts: 123 becomes 124, remainder 4, axis maximum 130;
                    // 129 becomes 130 and gives 140.
                    maxFishPerLength++;
                    int rest = maxFishPerLength%10;
                    yAxis.Scale.Max = maxFishPerLength + 10 - rest;
                    yAxis.Scale.MajorStep = 10;
                    yAxis.Scale.MinorStep = 5;
                }
                yAxis.MajorGrid.IsVisible = true;
                yAxis.Title.Text = m_localizationProvider.GetString("LFDData_Anzahl");
            }

            /// <summary>
            /// Draws the measured distribution as one bar series; the fish total shown is Count.
            /// </summary>
            public void SetDiagram(GraphPane pane)
            {
                pane.Title.Text = Title;
                pane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45F);
                pane.Fill = new Fill(Color.White, Color.FromArgb(227, 172, 53), 45F);
                BarItem bar = pane.AddBar("", PointList, Color.DarkBlue);
                bar.Bar.Fill = new Fill(Color.LightBlue, Color.DarkBlue);
                TextObj text =
                    new TextObj(m_localizationProvider.GetString("LFDData_AnzahlderFische") + Count.ToString(),
                                0.84F, 0.15F, CoordType.PaneFraction)
                        {FontSpec = {StringAlignment = StringAlignment.Far}};
                pane.GraphObjList.Add(text);
                SetAxis(pane.XAxis, pane.YAxis);
            }

            /// <summary>
            /// Renders off screen via a temporary control that is disposed after use; AxisChange
            /// runs between SetDiagram and GetImage.
            /// </summary>
            public Image GetDiagram(int width, int height)
            {
                using (ZedGraphControl diagram = new ZedGraphControl {Width = width, Height = height})
                {
                    SetDiagram(diagram.GraphPane);
                    diagram.AxisChange();
                    return diagram.GetImage();
                }
            }

            /// <summary>
            /// Adds the Ext distribution as a second, yellow bar series after the measured one and
            /// sizes both axes from the larger of each pair of maxima. The fish total still counts
            /// only measured fish.
            /// </summary>
            public void SetDiagramExt(GraphPane pane)
            {
                pane.Title.Text = Title;
                pane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45F);
                pane.Fill = new Fill(Color.White, Color.FromArgb(227, 172, 53), 45F);
                BarItem bar = pane.AddBar("", PointList, Color.DarkBlue);
                bar.Bar.Fill = new Fill(Color.LightBlue, Color.DarkBlue);

                BarItem barExt = pane.AddBar("", PointListExt, Color.Yellow);
                barExt.Bar.Fill = new Fill(Color.LightYellow, Color.Yellow);

                TextObj text =
                    new TextObj(m_localizationProvider.GetString("LFDData_AnzahlderFische") + Count.ToString(),
                                0.84F, 0.15F, CoordType.PaneFraction)
                        {FontSpec = {StringAlignment = StringAlignment.Far}};
                pane.GraphObjList.Add(text);
                SetAxis(pane.XAxis, pane.YAxis, Math.Max(m_maxFishLength, m_maxFishLengthExt), Math.Max(m_maxFishPerLength, m_maxFishPerLengthExt));
            }

            public Image GetDiagramExt(int width, int height)
            {
                using (ZedGraphControl diagram = new ZedGraphControl {Width = width, Height = height})
                {
                    SetDiagramExt(diagram.GraphPane);
                    diagram.AxisChange();
                    return diagram.GetImage();
                }
            }

            public void ExportToClipboard()
            {
                Clipboard.SetDataObject(ExportDataAsString(), true);
            }

            /// <summary>
            /// Writes one line per occupied measured class in ascending order: code, class minus 1
            /// and count, tab-separated. Example: lengths 12.3 and 12.8 share class 13 and give a
            /// line with 12 and 2.
            /// </summary>
            public string ExportDataAsString()
            {
                string newLine = Environment.NewLine;
                string delimiter = "\t";

                string data = "";
                foreach (KeyValuePair<int, int> pair in m_fishPerLength)
                {
                    data += FischArt + delimiter + (pair.Key - 1) + delimiter + pair.Value + newLine;
                }

                return data;
            }

            /// <summary>
            /// Writes the same rows as ExportDataAsString, with the Ext count appended as a fourth
            /// column only where that class also has Ext fish. Classes that hold only Ext fish
            /// produce no row, so rows can differ in column count.
            /// </summary>
            public string ExportDataAsStringExt()
            {
                string newLine = Environment.NewLine;
                string delimiter = "\t";

                StringBuilder builder = new StringBuilder();

                foreach (KeyValuePair<int, int> pair in m_fishPerLength)
                {
                    builder.Append(FischArt);
                    builder.Append(delimiter);
                    builder.Append((pair.Key - 1));
                    builder.Append(delimiter);
                    builder.Append(pair.Value);

                    if (m_fishPerLengthExt.ContainsKey(pair.Key))
                    {
                        builder.Append(delimiter);
                        builder.Append(m_fishPerLengthExt[pair.Key]);
                    }

                    builder.Append(newLine);
                }

                return builder.ToString();
            }

            #region Properties

            public string FischArt { get; private set; }

            public string Title { get; set; }

            public int Count
            {
                get { return m_list.Count; }
            }

            /// <summary>
            /// Lists every class from 0 up to the longest fish plus 2, including empty ones, and
            /// plots class k at x = k - 0.5, the middle of its length range. Example: a longest
            /// fish of 12.3 sits in class 13; the loop runs i = 0 to 14, so the bar for class 13 is
            /// drawn at 12.5 and the one at 13.5 has height zero.
            /// </summary>
            private PointPairList PointList
            {
                get
                {
                    var pointList = new PointPairList();
                    for (int i = 0; i < m_maxFishLength + 2; i++)
                    {
                        try
                        {
                            pointList.Add(i - 0.5, m_fishPerLength[i]);
                        }
                        catch (KeyNotFoundException)
                        {
                            // Classes with no fish are added as zero-height points, so the x
                            // positions stay continuous.
                            pointList.Add(i - 0.5, 0);
                        }
                    }
                    return pointList;
                }
            }

            /// <summary>
            /// Same layout for the Ext map, but it runs up to the larger of the two length maxima,
            /// so both series cover the same x range.
            /// </summary>
            private PointPairList PointListExt
            {
                get
                {
                    var pointList = new PointPairList();
                    for (int i = 0; i < Math.Max(m_maxFishLength, m_maxFishLengthExt) + 2; i++)
                    {
                        try
                        {
                            pointList.Add(i - 0.5, m_fishPerLengthExt[i]);
                        }
                        catch (KeyNotFoundException)
                        {
                            pointList.Add(i - 0.5, 0);
                        }
                    }
                    return pointList;
                }
            }

            #endregion
        }

        #endregion
    }
}
