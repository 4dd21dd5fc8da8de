/*
 * Groups individual fish records by species code into per-species length and weight scatter data,
 * each drawn as a ZedGraph chart with an optional straight line from two coefficients. The
 * constructors walk HabitatSet, BefischungSet, DurchgangSet and FischSet to add fish first. Only
 * then do they apply coefficients from BerAufnahmeSet or BerBefischungSet, because the Set methods
 * only update species that already have an entry. Each DiagramData keeps running maxima of length
 * and weight, which SetAxis turns into fixed axis ranges; the data can also be exported as
 * tab-separated text or copied to the clipboard.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Dralatia.FDA.Common.ObjectModel;
using ZedGraph;

namespace Dralatia.FDA.Common.DiagramData
{
	/// <summary>
	/// Enumerates one DiagramData per species code that received at least one usable fish; the
	/// backing Dictionary gives no guaranteed order.
	/// </summary>
	public class LgrData : IEnumerable<LgrData.DiagramData>
	{
		#region Subclasses
		/// <summary>
		/// Immutable length and weight pair for one plotted fish.
		/// </summary>
		internal class FishItem
		{
			#region constructor
			internal FishItem(float length, float weight)
			{
				Length = length;
				Weight = weight;
			}
			#endregion

			#region properties
			internal float Length { get; }

			internal float Weight { get; }
			#endregion
		}

		public class DiagramData
		{
			private readonly ILocalizationProvider m_localizationProvider;

			#region members
			private readonly List<FishItem> m_list;

			/// <summary>
			/// Running maxima start at 0 and only grow, so negative values never change them; they
			/// drive SetAxis and the x range of PointListCurve.
			/// </summary>
			private float m_maxLength;

			private float m_maxWeight;

			/// <summary>
			/// Coefficients stay 0 until set; both being 0 makes PointListCurve return null.
			/// </summary>
			private double m_lgrA;

			private double m_lgrB;
			#endregion

			#region constructor
			internal DiagramData(ILocalizationProvider localizationProvider, string code)
			{
				m_localizationProvider = localizationProvider;

				FischArt = code;
				// The localized prefix is joined directly to the code, so any separator has to
				// come from the localized text.
				Title = m_localizationProvider.GetString("LGRData_Laengengewichtsrelation") + FischArt;
				m_list = new List<FishItem>();
			}
			#endregion

			#region public methods
			/// <summary>
			/// Appends the point and raises each maximum when it is exceeded; nothing is ever
			/// removed, so the maxima never shrink.
			/// </summary>
			public void AddFish(float length, float weight)
			{
				m_list.Add(new FishItem(length, weight));

				if (m_maxLength < length)
				{
					m_maxLength = length;
				}

				if (m_maxWeight < weight)
				{
					m_maxWeight = weight;
				}
			}

			/// <summary>
			/// Picks fixed ranges from the stored maxima. Example: a longest fish of 45 falls into
			/// the up-to-60 band with a major step of 2. A heaviest fish of 480 gives 528, which
			/// lands in the 0 to 1000 band with steps of 100.
			/// </summary>
			public void SetAxis(XAxis xAxis, YAxis yAxis)
			{
				xAxis.Scale.Min = 0;
				// Length bands compare with <=, so exactly 20 still gets the 0 to 20 range.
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
					// Above 150 the maximum is used as it is, so the longest fish sits on the
					// right edge of the chart.
					xAxis.Scale.Max = m_maxLength;
					xAxis.Scale.MajorStep = 10;
					xAxis.Scale.MinorStep = 5;
				}

				xAxis.Title.Text = m_localizationProvider.GetString("LGRData_Laengecm");

				yAxis.Scale.Min = 0;
				// Adds 10 % headroom before picking a band; weight bands compare with <, so 900
				// becomes 990 and gets 1000, while 910 becomes 1001 and gets 2000.
				float max = m_maxWeight + (m_maxWeight/10);
				if (max < 10)
				{
					yAxis.Scale.Max = 10;
					yAxis.Scale.MajorStep = 1;
					yAxis.Scale.MinorStep = 1;
				}
				else if (max < 20)
				{
					yAxis.Scale.Max = 20;
					yAxis.Scale.MajorStep = 2;
					yAxis.Scale.MinorStep = 2;
				}
				else if (max < 50)
				{
					yAxis.Scale.Max = 50;
					yAxis.Scale.MajorStep = 5;
					yAxis.Scale.MinorStep = 5;
				}
				else if (max < 100)
				{
					yAxis.Scale.Max = 100;
					yAxis.Scale.MajorStep = 10;
					yAxis.Scale.MinorStep = 10;
				}
				else if (max < 200)
				{
					yAxis.Scale.Max = 200;
					yAxis.Scale.MajorStep = 20;
					yAxis.Scale.MinorStep = 20;
				}
				else if (max < 500)
				{
					yAxis.Scale.Max = 500;
					yAxis.Scale.MajorStep = 50;
					yAxis.Scale.MinorStep = 50;
				}
				else if (max < 1000)
				{
					yAxis.Scale.Max = 1000;
					yAxis.Scale.MajorStep = 100;
					yAxis.Scale.MinorStep = 100;
				}
				else if (max < 2000)
				{
					yAxis.Scale.Max = 2000;
					yAxis.Scale.MajorStep = 200;
					yAxis.Scale.MinorStep = 200;
				}
				else if (max < 5000)
				{
					yAxis.Scale.Max = 5000;
					yAxis.Scale.MajorStep = 500;
					yAxis.Scale.MinorStep = 500;
				}
				else if (max < 10000)
				{
					yAxis.Scale.Max = 10000;
					yAxis.Scale.MajorStep = 1000;
					yAxis.Scale.MinorStep = 1000;
				}
				else
				{
					// Any headroom value of 10000 or more gets this fixed 0 to 50000 range.
					yAxis.Scale.Max = 50000;
					yAxis.Scale.MajorStep = 5000;
					yAxis.Scale.MinorStep = 5000;
				}
				yAxis.MajorGrid.IsVisible = true;
				yAxis.MinorGrid.IsVisible = false;

				yAxis.Title.Text = m_localizationProvider.GetString("LGRData_Gewichtg");
			}

			/// <summary>
			/// Fills the given pane with the title and gradient fills, the measured points as
			/// symbols without a connecting line, and the computed relation as a line without
			/// symbols. It then sets the axes and adds a right-aligned fish count at pane fractions
			/// 0.84 and 0.15. PointListCurve is null when no coefficients were set.
			/// </summary>
			public void SetDiagram(GraphPane pane)
			{
				pane.Title.Text = Title;

				pane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45.0F);
				pane.Fill = new Fill(Color.White, Color.FromArgb(227, 172, 53), 45.0F);

				var fishCurve = pane.AddCurve("", PointListFish, Color.DarkBlue);
				fishCurve.Line.IsVisible = false;

				var calculatedCurve = pane.AddCurve("", PointListCurve, Color.Red);
				calculatedCurve.Symbol.Type = SymbolType.None;
				calculatedCurve.Line.IsVisible = true;

				SetAxis(pane.XAxis, pane.YAxis);

				// text obj
				var text = new TextObj($"{m_localizationProvider.GetString("LGRData_AnzahlderFische")}{FishCount}", 0.84F, 0.15F, CoordType.PaneFraction)
				{
					FontSpec =
					{
						StringAlignment = StringAlignment.Far
					}
				};
				pane.GraphObjList.Add(text);
			}

			/// <summary>
			/// Renders off screen through a temporary ZedGraphControl of the requested size,
			/// disposed when the using block ends; AxisChange runs after SetDiagram so the pane is
			/// laid out with the new data before GetImage draws it.
			/// </summary>
			public Image GetDiagram(int width, int height)
			{
				using (var zed = new ZedGraphControl { Width = width, Height = height })
				{
					SetDiagram(zed.GraphPane);
					zed.AxisChange();

					return zed.GetImage();
				}
			}
			#endregion

			#region Clipboard Operations
			/// <summary>
			/// Passing true keeps the text on the clipboard after the application exits; Windows
			/// Forms clipboard calls have to run on an STA thread.
			/// </summary>
			public void ExportToClipboard()
			{
				System.Windows.Forms.Clipboard.SetDataObject(ExportDataAsString(), true);
			}

			/// <summary>
			/// Writes one line per stored fish in insertion order: code, length and weight
			/// separated by tabs, with the numbers formatted by the current culture, so 23.5 can
			/// appear as 23,5.
			/// </summary>
			public string ExportDataAsString()
			{
				var CRLF = Environment.NewLine;
				const string TAB = "\t";

				var result = "";

				foreach (var row in m_list)
				{
					result += FischArt + TAB + row.Length + TAB + row.Weight + CRLF;
				}

				return result;
			}
			#endregion

			#region properties
			public string FischArt { get; }

			public string Title { get; set; }

			public int FishCount => m_list.Count;

			/// <summary>
			/// Builds a new list on every access, one point per stored fish, with length as x and
			/// weight as y.
			/// </summary>
			public PointPairList PointListFish
			{
				get
				{
					var result = new PointPairList();

					foreach (var row in m_list)
					{
						result.Add(row.Length, row.Weight);
					}

					return result;
				}
			}

			/// <summary>
			/// Evaluates A + B·x at whole x from 0 up to but not including the longest fish.
			/// Example: A = -10, B = 2 and a longest fish of 5.5 give x = 0 to 5, running from (0,
			/// -10) to (5, 0). A longest fish of 0 yields an empty list.
			/// </summary>
			public PointPairList PointListCurve
			{
				get
				{
					if (Math.Abs(m_lgrA) < double.Epsilon && Math.Abs(m_lgrB) < double.Epsilon)
					{
						return null;
					}

					var result = new PointPairList();

					for (var x = 0; x < m_maxLength; x++)
					{
						result.Add(x, m_lgrA + m_lgrB * x);
					}

					return result;
				}
			}

			/// <summary>
			/// Write-only; the values come from SetBerAufnahme or SetBerBefischung.
			/// </summary>
			public double LgRelationA
			{
				set { m_lgrA = value; }
			}

			public double LgRelationB
			{
				set { m_lgrB = value; }
			}
			#endregion
		}
		#endregion

		#region members
		private readonly ILocalizationProvider m_localizationProvider;
		private readonly Dictionary<string, DiagramData> m_data;
		#endregion

		#region constructor
		public LgrData(ILocalizationProvider localizationProvider)
		{
			m_localizationProvider = localizationProvider;
			m_data = new Dictionary<string, DiagramData>();
		}

		/// <summary>
		/// Fish are added before coefficients are applied; swapping the two loops would drop every
		/// coefficient, because the species entries would not exist yet.
		/// </summary>
		public LgrData(ILocalizationProvider localizationProvider, AufnahmeInfo aufnahme)
		{
			m_localizationProvider = localizationProvider;
			m_data = new Dictionary<string, DiagramData>();

			foreach (var habitat in aufnahme.HabitatSet)
			{
				foreach (var befischung in habitat.BefischungSet)
				{
					foreach (var durchgang in befischung.DurchgangSet)
					{
						foreach (var fisch in durchgang.FischSet)
						{
							AddFish(fisch);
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

			foreach (var durchgang in befischung.DurchgangSet)
			{
				foreach (var fisch in durchgang.FischSet)
				{
					AddFish(fisch);
				}
			}

			foreach (var berBefischung in befischung.BerBefischungSet)
			{
				SetBerBefischung(berBefischung);
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Adds Anzahl identical points for the row's species, skipping rows with GewichtBerechnet
		/// set or without both a length and a weight. The species entry is created only when its
		/// first usable fish arrives, so a species with no usable fish has none. An Anzahl of 0 or
		/// less adds nothing.
		/// </summary>
		public void AddFish(Fisch row)
		{
			var code = row.FischArt.SpeciesCode;

			for (var j = 0; j < row.Anzahl; j++)
			{
				if (row.GewichtBerechnet)
				{
					continue;
				}

				if (!row.Laenge.HasValue)
				{
					continue;
				}

				if (!row.Gewicht.HasValue)
				{
					continue;
				}

				if (m_data.ContainsKey(code))
				{
					m_data[code].AddFish(row.Laenge.Value, row.Gewicht.Value);
				}
				else
				{
					var diagram = new DiagramData(m_localizationProvider, code);
					diagram.AddFish(row.Laenge.Value, row.Gewicht.Value);
					m_data.Add(code, diagram);
				}
			}
		}

		public void Clear()
		{
			m_data.Clear();
		}

		/// <summary>
		/// Sets both coefficients on an existing species entry, and only when both values are
		/// present; otherwise nothing changes. Repeated calls for one species overwrite each other,
		/// so the last one wins.
		/// </summary>
		public void SetBerAufnahme(BerAufnahme berAufnahme)
		{
			var code = berAufnahme.FischArt.SpeciesCode;

			var data = this[code];

			if (data == null)
			{
				return;
			}

			if (!berAufnahme.LGRelationA.HasValue)
			{
				return;
			}

			if (!berAufnahme.LGRelationB.HasValue)
			{
				return;
			}

			data.LgRelationA = berAufnahme.LGRelationA.Value;
			data.LgRelationB = berAufnahme.LGRelationB.Value;
		}

		/// <summary>
		/// Same rule as SetBerAufnahme, applied to per-fishing coefficient records.
		/// </summary>
		public void SetBerBefischung(BerBefischung berRow)
		{
			var code = berRow.FischArt.SpeciesCode;

			var data = this[code];

			if (data == null)
			{
				return;
			}

			if (!berRow.LGRelationA.HasValue)
			{
				return;
			}

			if (!berRow.LGRelationB.HasValue)
			{
				return;
			}

			data.LgRelationA = berRow.LGRelationA.Value;
			data.LgRelationB = berRow.LGRelationB.Value;
		}
		#endregion

		#region IEnumerable<DiagramData> Members
		public IEnumerator<DiagramData> GetEnumerator()
		{
			foreach (var entry in m_data)
			{
				yield return entry.Value;
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion

		#region properties
		/// <summary>
		/// Returns null for an unknown code instead of throwing, which SetBerAufnahme and
		/// SetBerBefischung rely on.
		/// </summary>
		public DiagramData this[string code]
		{
			get
			{
				return m_data.ContainsKey(code) ? m_data[code] : null;
			}
		}

		public int CountDiagrams => m_data.Count;

		/// <summary>
		/// Sums the stored points across all species, so a row with Anzahl 3 counts three times.
		/// </summary>
		public int FishCount
		{
			get
			{
				var result = 0;

				foreach (var data in this)
				{
					result += data.FishCount;
				}

				return result;
			}
		}
		#endregion
	}
}
