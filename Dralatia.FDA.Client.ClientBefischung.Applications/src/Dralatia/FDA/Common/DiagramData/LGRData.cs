/*
 * Collects measured length and weight pairs per species and draws them as ZedGraph scatter charts,
 * optionally with a linear length-weight relation. LgrData is filled from a whole AufnahmeInfo or
 * from one Befischung. Fish records go through AddFish first, and then the calculated coefficients
 * are attached through SetBerAufnahme or SetBerBefischung. That order matters, because the
 * coefficient setters only reach species that already have a DiagramData and skip the rest. Each
 * DiagramData tracks its largest length and weight to choose axis ranges, and its image method
 * fills an off-screen pane before ZedGraph applies the axes and renders.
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
    public class LgrData : IEnumerable<LgrData.DiagramData>
    {
        private readonly ILocalizationProvider m_localizationProvider;
        /// <summary>
        /// This is a plain Dictionary, so enumeration is not sorted by species code.
        /// </summary>
        private readonly Dictionary<string, DiagramData> m_data;

        public LgrData(ILocalizationProvider localizationProvider)
        {
            m_localizationProvider = localizationProvider;
            m_data = new Dictionary<string, DiagramData>();
        }

        public LgrData(ILocalizationProvider localizationProvider, AufnahmeInfo aufnahme)
        {
            m_localizationProvider = localizationProvider;
            m_data = new Dictionary<string, DiagramData>();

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

            foreach (var berAufnahme in aufnahme.BerAufnahmeSet)
            {
                SetBerAufnahme(berAufnahme);
            }
        }

        public LgrData(ILocalizationProvider localizationProvider, Befischung befischung)
        {
            m_localizationProvider = localizationProvider;
            m_data = new Dictionary<string, DiagramData>();

            foreach (var rowDurchgang in befischung.DurchgangSet)
            {
                foreach (var fischRow in rowDurchgang.FischSet)
                {
                    AddFish(fischRow);
                }
            }

            foreach (var berRow in befischung.BerBefischungSet)
            {
                SetBerBefischung(berRow);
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


        /// <summary>
        /// Only individually weighed fish count. Records flagged GewichtBerechnet, or lacking a
        /// length or a weight, are skipped entirely, so a species with only such records gets no
        /// diagram. Each qualifying record adds Anzahl identical points.
        /// </summary>
        public void AddFish(Fisch row)
        {
            var code = row.FischArt.SpeciesCode;

            for (var n = 0; n < row.Anzahl; n++)
            {
                if (!row.GewichtBerechnet)
                {
                    if (row.Laenge != null)
                    {
                        if (row.Gewicht != null)
                        {
                            if (m_data.ContainsKey(code))
                            {
                                m_data[code].AddFish((float)row.Laenge.Value, (float)row.Gewicht.Value);
                            }
                            else
                            {
                                var diagramm = new DiagramData(m_localizationProvider, code);
                                diagramm.AddFish((float)row.Laenge.Value, (float)row.Gewicht.Value);
                                m_data.Add(code, diagramm);
                            }
                        }
                    }
                }
            }
        }

        public void Clear()
        {
            m_data.Clear();
        }

        /// <summary>
        /// Copies the coefficients only when both are present. A species without a diagram, or a
        /// record with one coefficient missing, leaves the previous values unchanged, and a later
        /// record for the same species overwrites an earlier one.
        /// </summary>
        public void SetBerAufnahme(BerAufnahme berAufnahme)
        {
            var code = berAufnahme.FischArt.SpeciesCode;

            var diagramm = this[code];
            if (diagramm != null)
            {
                if (berAufnahme.LGRelationA != null && berAufnahme.LGRelationB != null)
                {
                    diagramm.LgRelationA = berAufnahme.LGRelationA.Value;
                    diagramm.LgRelationB = berAufnahme.LGRelationB.Value;
                }
            }
        }

        /// <summary>
        /// Follows the same rules as SetBerAufnahme, applied to the per-fishing results.
        /// </summary>
        public void SetBerBefischung(BerBefischung berRow)
        {
            var code = berRow.FischArt.SpeciesCode;

            var diagramm = this[code];
            if (diagramm != null)
            {
                if (berRow.LGRelationA != null && berRow.LGRelationB != null)
                {
                    diagramm.LgRelationA = berRow.LGRelationA.Value;
                    diagramm.LgRelationB = berRow.LGRelationB.Value;
                }
            }
        }

        /// <summary>
        /// Returns null for unknown codes; the two coefficient setters rely on this to skip species
        /// without measured fish.
        /// </summary>
        public DiagramData this[string code]
        {
            get
            {
                if (m_data.ContainsKey(code))
                {
                    return m_data[code];
                }
                return null;
            }
        }

        #region properties

        public int CountDiagrams => m_data.Count;

        /// <summary>
        /// Totals the points over all species, counting each of a record's Anzahl copies.
        /// </summary>
        public int FishCount
        {
            get
            {
                var fische = 0;
                foreach (var diagram in this)
                {
                    fische += diagram.FishCount;
                }

                return fische;
            }
        }

        #endregion

        #region DiagramData

        /// <summary>
        /// Holds one species' scatter data: the raw points in insertion order, the maxima used for
        /// axis scaling, and the two relation coefficients. The coefficients stay 0 until they are
        /// set, and setting them enables PointListCurve.
        /// </summary>
        public class DiagramData
        {
            private readonly ILocalizationProvider m_localizationProvider;
            private readonly List<FishItem> m_list;
            private float m_maxLength;
            private float m_maxWeight;

            private double m_lgrA;
            private double m_lgrB;

            internal DiagramData(ILocalizationProvider localizationProvider, string code)
            {
                m_localizationProvider = localizationProvider;
                FischArt = code;
                // The title is the localized caption followed directly by the species code, with
                // no separator added here.
                Title = m_localizationProvider.GetString("LGRData_Laengengewichtsrelation") + FischArt;
                m_list = new List<FishItem>();
            }

            public string FischArt { get; }

            public string Title { get; set; }

            public int FishCount => m_list.Count;

            /// <summary>
            /// The maxima start at 0 and only rise, so they always reflect the largest values added
            /// so far.
            /// </summary>
            public void AddFish(float length, float weight)
            {
                m_list.Add(new FishItem(length, weight));

                if (m_maxLength < length)
                    m_maxLength = length;
                if (m_maxWeight < weight)
                    m_maxWeight = weight;
            }

            /// <summary>
            /// The length thresholds include the upper end of the range they select, so a maximum
            /// of exactly 20 still gets the 0–20 range. Above 150 cm the axis ends exactly at the largest
            /// length.
            /// </summary>
            public void SetAxis(XAxis xAxis, YAxis yAxis)
            {
                //x Achse
                xAxis.Scale.Min = 0;
                if (m_maxLength <= 20)
                {
                    xAxis.Scale.Max = 20;
                    xAxis.Scale.MajorStep = 1;
                    xAxis.Scale.MinorStep = 1;
                }
                else if (m_maxLength <= 60)
                {
                    xAxis.Scale.Max = 60;
                    xAxis.Scale.MajorStep = 2;
                    xAxis.Scale.MinorStep = 1;
                }
                else if (m_maxLength <= 100)
                {
                    xAxis.Scale.Max = 100;
                    xAxis.Scale.MajorStep = 5;
                    xAxis.Scale.MinorStep = 1;
                }
                else if (m_maxLength <= 150)
                {
                    xAxis.Scale.Max = 150;
                    xAxis.Scale.MajorStep = 5;
                    xAxis.Scale.MinorStep = 1;
                }
                else
                {
                    xAxis.Scale.Max = m_maxLength;
                    xAxis.Scale.MajorStep = 10;
                    xAxis.Scale.MinorStep = 5;
                }
                xAxis.Title.Text = m_localizationProvider.GetString("LGRData_Laengecm");

                //y Achse
                yAxis.Scale.Min = 0;
                // Weight gets 10% headroom before a range is chosen: a maximum of 450 g gives 495
                // and the 0–500 range, while 460 g gives 506 and jumps to 0–1000. Anything from
                // 10000 up is shown on a fixed 0–50000 axis.
                var newMaxWeight = m_maxWeight + (m_maxWeight / 10);

                if (newMaxWeight < 10)
                {
                    yAxis.Scale.Max = 10;
                    yAxis.Scale.MajorStep = 1;
                    yAxis.Scale.MinorStep = 1;
                }
                else if (newMaxWeight < 20)
                {
                    yAxis.Scale.Max = 20;
                    yAxis.Scale.MajorStep = 2;
                    yAxis.Scale.MinorStep = 2;
                }
                else if (newMaxWeight < 50)
                {
                    yAxis.Scale.Max = 50;
                    yAxis.Scale.MajorStep = 5;
                    yAxis.Scale.MinorStep = 5;
                }
                else if (newMaxWeight < 100)
                {
                    yAxis.Scale.Max = 100;
                    yAxis.Scale.MajorStep = 10;
                    yAxis.Scale.MinorStep = 10;
                }
                else if (newMaxWeight < 200)
                {
                    yAxis.Scale.Max = 200;
                    yAxis.Scale.MajorStep = 20;
                    yAxis.Scale.MinorStep = 20;
                }
                else if (newMaxWeight < 500)
                {
                    yAxis.Scale.Max = 500;
                    yAxis.Scale.MajorStep = 50;
                    yAxis.Scale.MinorStep = 50;
                }
                else if (newMaxWeight < 1000)
                {
                    yAxis.Scale.Max = 1000;
                    yAxis.Scale.MajorStep = 100;
                    yAxis.Scale.MinorStep = 100;
                }
                else if (newMaxWeight < 2000)
                {
                    yAxis.Scale.Max = 2000;
                    yAxis.Scale.MajorStep = 200;
                    yAxis.Scale.MinorStep = 200;
                }
                else if (newMaxWeight < 5000)
                {
                    yAxis.Scale.Max = 5000;
                    yAxis.Scale.MajorStep = 500;
                    yAxis.Scale.MinorStep = 500;
                }
                else if (newMaxWeight < 10000)
                {
                    yAxis.Scale.Max = 10000;
                    yAxis.Scale.MajorStep = 1000;
                    yAxis.Scale.MinorStep = 1000;
                }
                else
                {
                    yAxis.Scale.Max = 50 * 1000;
                    yAxis.Scale.MajorStep = 5 * 1000;
                    yAxis.Scale.MinorStep = 5 * 1000;
                }

                yAxis.MajorGrid.IsVisible = true;
                yAxis.MinorGrid.IsVisible = false;
                yAxis.Title.Text = m_localizationProvider.GetString("LGRData_Gewichtg");
            }

            /// <summary>
            /// Adds the fish as symbols with the connecting line hidden, then the relation series.
            /// Calling it twice on one pane adds both series again.
            /// </summary>
            public void SetDiagram(GraphPane pane)
            {
                pane.Title.Text = Title;
                pane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow,
                             45.0f);
                pane.Fill = new Fill(Color.White,
                        Color.FromArgb(227, 172, 53), 45.0f);

                //Punkte
                var myFischCurve = PointListFish;
                var lineFisch = pane.AddCurve("", myFischCurve, Color.DarkBlue);
                lineFisch.Line.IsVisible = false;

                //Kurve
                var myCurveValues = PointListCurve;
                var myCurve = pane.AddCurve("", myCurveValues, Color.Red);
                myCurve.Symbol.Type = SymbolType.None;
                myCurve.Line.IsVisible = true;

                SetAxis(pane.XAxis, pane.YAxis);


                // The count label sits at the same pane-fraction position as in the
                // length-frequency chart, and it counts every stored point.
                var text = new TextObj(m_localizationProvider.GetString("LGRData_AnzahlderFische") + FishCount, 0.84f, 0.15f,
                                       CoordType.PaneFraction)
                {
                    FontSpec =
                    {
                        StringAlignment = StringAlignment.Far
                    }
                };
                pane.GraphObjList.Add(text);
            }

            /// <summary>
            /// Renders off-screen: it sizes a hidden control, fills its pane, lets AxisChange lay
            /// out the scales, and then takes the image.
            /// </summary>
            public Image GetDiagram(int width, int height)
            {
                using (var bmp = new ZedGraphControl())
                {
                    bmp.Width = width;
                    bmp.Height = height;

                    SetDiagram(bmp.GraphPane);
                    bmp.AxisChange();

                    return bmp.GetImage();
                }
            }

            /// <summary>
            /// The copy flag true keeps the text on the clipboard after the application exits.
            /// </summary>
            public void ExportToClipboard()
            {
                System.Windows.Forms.Clipboard.SetDataObject(ExportDataAsString(), true);
            }

            /// <summary>
            /// Writes one line per stored point in insertion order: species code, length and
            /// weight. Records with Anzahl above one produce repeated identical lines, and the
            /// numbers use the current culture's formatting.
            /// </summary>
            public string ExportDataAsString()
            {
                var cr = Environment.NewLine;
                var tab = "\t";

                var ret = "";
                foreach (var fish in m_list)
                {
                    ret += FischArt + tab + fish.Length + tab + fish.Weight + cr;
                }

                return ret;
            }

            #region properties

            /// <summary>
            /// Builds a new list on every read, with one point per stored individual.
            /// </summary>
            public PointPairList PointListFish
            {
                get
                {
                    var myPL = new PointPairList();
#pragma warning disable S2365 // Properties should not make collection or array copies
                    foreach (var fish in m_list)
#pragma warning restore S2365 // Properties should not make collection or array copies
                    {
                        myPL.Add(fish.Length, fish.Weight);
                    }
                    return myPL;
                }
            }

            /// <summary>
            /// Returns null when both coefficients are effectively zero, which means no relation
            /// was set. Otherwise it samples weight = A + B * length at whole centimetres from 0 up
            /// to the last integer below the largest length. For example, A = 2, B = 3 and a
            /// maximum of 10.4 give x = 0..10 and y = 2..32.
            /// </summary>
            public PointPairList PointListCurve
            {
                get
                {
                    if (Math.Abs(m_lgrA) < double.Epsilon && Math.Abs(m_lgrB) < double.Epsilon)
                    {
                        return null;
                    }
                    var myPL = new PointPairList();
                    for (var i = 0; i < m_maxLength; i++)
                    {
                        myPL.Add(i, m_lgrA + m_lgrB * i);
                    }

                    return myPL;
                }
            }

            /// <summary>
            /// Write-only; SetBerAufnahme and SetBerBefischung always set it together with
            /// LgRelationB.
            /// </summary>
            public double LgRelationA { set => m_lgrA = value; }

            public double LgRelationB { set => m_lgrB = value; }

            #endregion
        }
        #endregion

        /// <summary>
        /// Holds an immutable length-weight pair for one individual.
        /// </summary>
        internal class FishItem
        {
            internal FishItem(float length, float weight)
            {
                Length = length;
                Weight = weight;
            }

            internal float Length { get; }

            internal float Weight { get; }
        }
    }
}
