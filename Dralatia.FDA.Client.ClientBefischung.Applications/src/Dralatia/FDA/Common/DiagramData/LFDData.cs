/*
 * Groups surveyed fish by species code into length-frequency histograms and turns each one into a
 * ZedGraph bar chart, an image or tab-separated text. LfdData is filled from a whole AufnahmeInfo
 * or from one Befischung. Every fish record goes through AddFish to the DiagramData for its
 * species, which is created on first use. Each DiagramData bins lengths into whole-centimetre
 * classes and keeps measured and calculated counts in separate tables. The measured maxima it
 * tracks drive both the axis scaling and the number of bars, and the image methods fill a pane
 * before ZedGraph applies the axes and renders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Dralatia.FDA.Common.ObjectModel;
using Meshmakers.Common.Shared.Localization;
using ZedGraph;

namespace Dralatia.FDA.Common.DiagramData
{
    public class LfdData : IEnumerable<LfdData.DiagramData>
    {
        /// <summary>
        /// Keyed by SpeciesCode and sorted with the default string comparer, so enumeration, and
        /// with it chart order, follows the codes.
        /// </summary>
        private readonly SortedDictionary<string, DiagramData> m_data;

        private readonly ILocalizationProvider m_localizationProvider;

        public LfdData(ILocalizationProvider localizationProvider)
        {
            m_localizationProvider = localizationProvider;
            m_data = new SortedDictionary<string, DiagramData>();
        }

        /// <summary>
        /// Walks every habitat, fishing, pass and fish of the survey, so all passes of all fishings
        /// are pooled into one histogram per species.
        /// </summary>
        public LfdData(ILocalizationProvider localizationProvider, AufnahmeInfo aufnahme)
        {
            m_localizationProvider = localizationProvider;
            m_data = new SortedDictionary<string, DiagramData>();

            foreach (var rowHabitat in aufnahme.HabitatSet)
            {
                foreach (var rowBefischung in rowHabitat.BefischungSet)
                {
                    foreach (var rowDurchgang in rowBefischung.DurchgangSet)
                    {
                        foreach (var fischRow in rowDurchgang.FischSet)
                        {
                            AddFish(fischRow);
                        }
                    }
                }
            }
        }

        public LfdData(ILocalizationProvider localizationProvider, Befischung befischung)
        {
            m_localizationProvider = localizationProvider;
            m_data = new SortedDictionary<string, DiagramData>();

            foreach (var rowDurchgang in befischung.DurchgangSet)
            {
                foreach (var fischRow in rowDurchgang.FischSet)
                {
                    AddFish(fischRow);
                }
            }
        }


        #region IEnumerable<DiagramData> Members

        public IEnumerator<DiagramData> GetEnumerator()
        {
            foreach (var entryPair in m_data)
            {
                yield return entryPair.Value;
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        public void Clear()
        {
            m_data.Clear();
        }

        /// <summary>
        /// Adds the record once per individual: Anzahl copies of its length go to the measured
        /// table and BerechnetAnzahl copies to the calculated table of the species' DiagramData. A
        /// record without a length adds nothing, not even an empty diagram. A species seen only
        /// through calculated counts still gets a diagram, but its Count stays 0.
        /// </summary>
        public void AddFish(Fisch row)
        {
            var code = row.FischArt.SpeciesCode;

            for (var n = 0; n < row.Anzahl; n++)
            {
                if (row.Laenge != null)
                {
                    if (m_data.ContainsKey(code))
                    {
                        m_data[code].AddFish((float)row.Laenge);
                    }
                    else
                    {
                        var diagramm = new DiagramData(m_localizationProvider, code);
                        diagramm.AddFish((float)row.Laenge);
                        m_data.Add(code, diagramm);
                    }
                }
            }

            // BerechnetAnzahl is nullable, and null means no calculated fish; Anzahl is always
            // looped.
            if (row.BerechnetAnzahl != null)
            {
                for (var n = 0; n < row.BerechnetAnzahl; n++)
                {
                    if (row.Laenge != null)
                    {
                        if (m_data.ContainsKey(code))
                        {
                            m_data[code].AddFishExt((float)row.Laenge);
                        }
                        else
                        {
                            var diagramm = new DiagramData(m_localizationProvider, code);
                            diagramm.AddFishExt((float)row.Laenge);
                            m_data.Add(code, diagramm);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Throws KeyNotFoundException for a code that has no diagram, so call Contains first.
        /// </summary>
        public DiagramData this[string code] => m_data[code];

        #region properties

        public int CountDiagrams => m_data.Count;

        /// <summary>
        /// Sums measured fish over all species; calculated counts are not included.
        /// </summary>
        public int CountFische
        {
            get
            {
                var fische = 0;
                foreach (var diagram in this)
                {
                    fische += diagram.Count;
                }

                return fische;
            }
        }

        #endregion

        public bool Contains(string code)
        {
            return m_data.ContainsKey(code);
        }

        #region DiagramData

        /// <summary>
        /// One species' histogram. Measured and calculated lengths are binned by the same rule but
        /// kept apart, and only the measured data feed the maxima used for the axes and the bar
        /// range.
        /// </summary>
        public class DiagramData
        {
            private readonly string m_fischArt;
            /// <summary>
            /// Raw measured lengths, kept so that Count reflects every individual added.
            /// </summary>
            private readonly List<float> m_list;
            /// <summary>
            /// Largest measured length so far. It starts at 0, so a diagram with only calculated
            /// fish keeps 0 here.
            /// </summary>
            private float m_maxFishLength;
            /// <summary>
            /// Highest count in any single measured length class; it sets the y-axis range.
            /// </summary>
            private int m_maxFishPerLength;

            private int m_maxFishPerLengthExt;

            //key ist die ganzzahlige Länge - Werte sind Anzahl
            private readonly SortedDictionary<int, int> m_fishPerLength;

            /// <summary>
            /// Same layout as m_fishPerLength, holding the calculated fish added through
            /// AddFishExt.
            /// </summary>
            private readonly SortedDictionary<int, int> m_fishPerLengthExt;

            private readonly ILocalizationProvider m_localizationProvider;

            internal DiagramData(ILocalizationProvider localizationProvider, string code)
            {
                m_localizationProvider = localizationProvider;
                m_fischArt = code;
                Title = m_fischArt;
                m_list = new List<float>();
                m_fishPerLength = new SortedDictionary<int, int>();
                m_fishPerLengthExt = new SortedDictionary<int, int>();
            }

            public string FischArt => m_fischArt;

            public string Title { get; set; }

            public int Count => m_list.Count;

            public void AddFish(float length)
            {
                m_list.Add(length);
                if (m_maxFishLength < length)
                    m_maxFishLength = length;

                // For non-negative lengths the class key is the whole-centimetre floor plus one.
                // For example, 12.3 becomes 12.8 and rounds to 13, 12.0 becomes 12.5 and rounds
                // away from zero to 13, and 11.9 becomes 12.4 and rounds to 12. Key k therefore
                // holds lengths in [k-1, k), which is why exports print Key - 1 and bars are
                // centred at k - 0.5.
                var lenK = (int)Math.Round(length + 0.5, MidpointRounding.AwayFromZero);

                if (m_fishPerLength.ContainsKey(lenK))
                {
                    m_fishPerLength[lenK]++;
                }
                else
                {
                    m_fishPerLength.Add(lenK, 1);
                }

                // The maximum only ever rises, so it stays valid without rescanning the table.
                if (m_fishPerLength[lenK] > m_maxFishPerLength)
                    m_maxFishPerLength = m_fishPerLength[lenK];
            }

            /// <summary>
            /// Bins like AddFish but touches neither the raw list nor the measured maxima, so
            /// calculated fish change neither Count nor the axis ranges.
            /// </summary>
            public void AddFishExt(float length)
            {
                var lenK = (int)Math.Round(length + 0.5, MidpointRounding.AwayFromZero);

                if (m_fishPerLengthExt.ContainsKey(lenK))
                {
                    m_fishPerLengthExt[lenK]++;
                }
                else
                {
                    m_fishPerLengthExt.Add(lenK, 1);
                }

                if (m_fishPerLengthExt[lenK] > m_maxFishPerLengthExt)
                    m_maxFishPerLengthExt = m_fishPerLengthExt[lenK];
            }

            /// <summary>
            /// Picks fixed axis ranges from the measured maxima. Each threshold is strict, so a
            /// maximum length of exactly 20 moves to the 0–60 range.
            /// </summary>
            public void SetAxis(XAxis xAxis, YAxis yAxis)
            {
                //x Achse
                xAxis.Scale.Min = 0;
                if (m_maxFishLength < 20)
                {
                    xAxis.Scale.Max = 20;
                    xAxis.Scale.MajorStep = 1;
                    xAxis.Scale.MinorStep = 1;
                }
                else if (m_maxFishLength < 60)
                {
                    xAxis.Scale.Max = 60;
                    xAxis.Scale.MajorStep = 5;
                    xAxis.Scale.MinorStep = 1;
                }
                else if (m_maxFishLength < 100)
                {
                    xAxis.Scale.Max = 100;
                    xAxis.Scale.MajorStep = 5;
                    xAxis.Scale.MinorStep = 1;
                }
                else if (m_maxFishLength < 150)
                {
                    xAxis.Scale.Max = 150;
                    xAxis.Scale.MajorStep = 5;
                    xAxis.Scale.MinorStep = 1;
                }
                else
                {
                    // Beyond 150 cm the maximum is raised by one and rounded up to the next
                    // multiple of ten: 153.2 becomes 154.2, the remainder is 4.2, and the maximum
                    // is 160. The field keeps its value, so a second call gives the same axis.
                    var maxFishLength = m_maxFishLength + 1;
                    var div = maxFishLength % 10;
                    xAxis.Scale.Max = maxFishLength + 10 - div;
                    xAxis.Scale.MajorStep = 10;
                    xAxis.Scale.MinorStep = 5;
                }
                xAxis.Title.Text = m_localizationProvider.GetString("LFDData_Laengecm");

                //y Achse
                yAxis.Scale.Min = 0;
                if (m_maxFishPerLength < 10)
                {
                    yAxis.Scale.Max = 10;
                    yAxis.Scale.MajorStep = 1;
                    yAxis.Scale.MinorStep = 1;
                }
                else if (m_maxFishPerLength < 30)
                {
                    yAxis.Scale.Max = 30;
                    yAxis.Scale.MajorStep = 2;
                    yAxis.Scale.MinorStep = 1;
                }
                else if (m_maxFishPerLength < 50)
                {
                    yAxis.Scale.Max = 50;
                    yAxis.Scale.MajorStep = 5;
                    yAxis.Scale.MinorStep = 1;
                }
                else if (m_maxFishPerLength < 100)
                {
                    yAxis.Scale.Max = 100;
                    yAxis.Scale.MajorStep = 10;
                    yAxis.Scale.MinorStep = 2;
                }
                else
                {
                    // Counts are rounded the same way: 123 becomes 124, the remainder is 4, and
                    // the maximum is 130; 129 becomes 130, the remainder is 0, and the maximum is
                    // 140. The field keeps its value here too.
                    var maxFishPerLength = m_maxFishPerLength + 1;
                    var div = maxFishPerLength % 10;
                    yAxis.Scale.Max = maxFishPerLength + 10 - div;
                    yAxis.Scale.MajorStep = 10;
                    yAxis.Scale.MinorStep = 5;
                }

                yAxis.MajorGrid.IsVisible = true;
                yAxis.Title.Text = m_localizationProvider.GetString("LFDData_Anzahl");
            }

            /// <summary>
            /// Draws the measured histogram into the given pane. On a pane that already holds
            /// curves, this adds another bar series rather than replacing them.
            /// </summary>
            public void SetDiagram(GraphPane pane)
            {
                pane.Title.Text = Title;
                pane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow,
                             45.0f);
                pane.Fill = new Fill(Color.White,
                        Color.FromArgb(227, 172, 53), 45.0f);

                var myPoint = PointList;
                var myBar = pane.AddBar("", myPoint, Color.DarkBlue);
                myBar.Bar.Fill = new Fill(Color.LightBlue,
                                 Color.DarkBlue);


                // The label is anchored 84% across and 15% down the pane and right-aligned, so the
                // text ends at that point. Count is the measured total only.
                var text = new TextObj(m_localizationProvider.GetString("LFDData_AnzahlderFische") + Count.ToString(), 0.84f, 0.15f,
                                       CoordType.PaneFraction)
                {
                    FontSpec =
                    {
                        StringAlignment = StringAlignment.Far
                    }
                };
                pane.GraphObjList.Add(text);

                SetAxis(pane.XAxis, pane.YAxis);
            }

            /// <summary>
            /// Renders off-screen: a ZedGraphControl that is never shown supplies the pane and the
            /// image size. AxisChange must follow SetDiagram so ZedGraph lays out the scales before
            /// GetImage draws.
            /// </summary>
            public Image GetDiagram(int width, int height)
            {
                using (var bmp = new ZedGraphControl())
                {
                    //größe
                    bmp.Width = width;
                    bmp.Height = height;

                    SetDiagram(bmp.GraphPane);

                    bmp.AxisChange();

                    return bmp.GetImage();
                }
            }

            /// <summary>
            /// Works like SetDiagram but adds the calculated counts as a second, yellow bar series
            /// at the same class centres. SetAxis still scales only from the measured maxima.
            /// </summary>
            public void SetDiagramExt(GraphPane pane)
            {
                pane.Title.Text = Title;
                pane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow,
                             45.0f);
                pane.Fill = new Fill(Color.White,
                        Color.FromArgb(227, 172, 53), 45.0f);

                var myPoint = PointList;
                var myBar = pane.AddBar("", myPoint, Color.DarkBlue);
                myBar.Bar.Fill = new Fill(Color.LightBlue,
                                 Color.DarkBlue);

                myPoint = PointListExt;
                var myBarExt = pane.AddBar("", myPoint, Color.Yellow);
                myBarExt.Bar.Fill = new Fill(Color.LightYellow,
                                 Color.Yellow);


                var text = new TextObj(m_localizationProvider.GetString("LFDData_AnzahlderFische") + Count.ToString(), 0.84f, 0.15f,
                                       CoordType.PaneFraction)
                {
                    FontSpec =
                    {
                        StringAlignment = StringAlignment.Far
                    }
                };
                pane.GraphObjList.Add(text);

                SetAxis(pane.XAxis, pane.YAxis);
            }

            public Image GetDiagramExt(int width, int height)
            {
                using (var bmp = new ZedGraphControl())
                {
                    //größe
                    bmp.Width = width;
                    bmp.Height = height;

                    SetDiagramExt(bmp.GraphPane);

                    bmp.AxisChange();

                    return bmp.GetImage();
                }
            }

            /// <summary>
            /// Passing true keeps the text on the clipboard after the application exits. Windows
            /// Forms clipboard access needs an STA thread.
            /// </summary>
            public void ExportToClipboard()
            {
                System.Windows.Forms.Clipboard.SetDataObject(ExportDataAsString(), true);
            }

            /// <summary>
            /// Writes one line per measured length class in ascending order: species code, lower
            /// class bound (Key - 1) and count. A fish of 12.3 cm is reported under 12, and classes
            /// with no fish are not written.
            /// </summary>
            public string ExportDataAsString()
            {
                var cr = Environment.NewLine;
                var tab = "\t";

                var ret = "";
                foreach (var entryPair in m_fishPerLength)
                {
                    ret += m_fischArt + tab + (entryPair.Key - 1) + tab + entryPair.Value + cr;
                }

                return ret;
            }

            /// <summary>
            /// Writes the same rows as ExportDataAsString, with the calculated count as a fourth
            /// column when that class also has one. Rows come from the measured table, so classes
            /// that hold only calculated fish are not exported, and rows without a calculated count
            /// have three columns.
            /// </summary>
            public string ExportDataAsStringExt()
            {
                var cr = Environment.NewLine;
                var tab = "\t";

                var ret = new System.Text.StringBuilder();
                foreach (var entryPair in m_fishPerLength)
                {
                    ret.Append(m_fischArt);
                    ret.Append(tab);
                    ret.Append(entryPair.Key - 1);
                    ret.Append(tab);
                    ret.Append(entryPair.Value);

                    if (m_fishPerLengthExt.ContainsKey(entryPair.Key))
                    {
                        ret.Append(tab);
                        ret.Append(m_fishPerLengthExt[entryPair.Key]);
                    }
                    ret.Append(cr);
                }

                return ret.ToString();
            }
            #region Properties
            /// <summary>
            /// Builds one bar per class key, from 0 to the last key below m_maxFishLength + 2,
            /// placed at key - 0.5, the middle of the class. A maximum of 12.3 gives keys 0 to 14.
            /// Missing classes become zero-height bars through the caught KeyNotFoundException.
            /// </summary>
            private PointPairList PointList
            {
                get
                {
                    var myPL = new PointPairList();
                    for (var i = 0; i < (m_maxFishLength) + 2; i++)
                    {
                        try
                        {
                            myPL.Add(i - 0.5, m_fishPerLength[i]);
                        }
                        catch (KeyNotFoundException)
                        {
                            myPL.Add(i - 0.5, 0);
                        }
                    }

                    return myPL;
                }
            }

            /// <summary>
            /// Uses the same x positions and key range as PointList, filled from the calculated
            /// table, so the two series line up class for class.
            /// </summary>
            private PointPairList PointListExt
            {
                get
                {
                    var myPL = new PointPairList();
                    for (var i = 0; i < (m_maxFishLength) + 2; i++)
                    {
                        try
                        {
                            myPL.Add(i - 0.5, m_fishPerLengthExt[i]);
                        }
                        catch (KeyNotFoundException)
                        {
                            myPL.Add(i - 0.5, 0);
                        }
                    }

                    return myPL;
                }
            }
            #endregion
        }

        #endregion
    }
}
