/*
 * Loads the population-structure ratings of one survey and draws them as a stacked bar chart with
 * ZedGraph. The constructor reads the rows once and fills two maps: species code to column index,
 * and status to per-species ratings. SetDiagram turns each status into one bar series across all
 * columns and configures the axes. GetDiagram runs SetDiagram on a new control and renders it to
 * an image.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;
using ZedGraph;

namespace Dralatia.FDA.Common.DiagramData
{
	public class PopulationsaufbauData
	{
		private readonly ILocalizationProvider m_localizationProvider;
		private readonly Dictionary<string, Dictionary<string, int>> m_data = new Dictionary<string, Dictionary<string, int>>();
		/// <summary>
		/// Indexes are given in first-seen order over the sorted rows, so the columns follow status
		/// order, then rating, then species code.
		/// </summary>
		private readonly Dictionary<string, int> m_species = new Dictionary<string, int>();

		public PopulationsaufbauData(IContext context, ILocalizationProvider localizationProvider, int aufnahmeId)
		{
			m_localizationProvider = localizationProvider;

			var populationsaufbauViews = context.PopulationsaufbauViewSet.Where(x => x.IdAufnahme == aufnahmeId).OrderBy(x => x.StatusSortierung).ThenBy(x=>x.Bewertung).ThenBy(x => x.SpeciesCode);
			
			foreach(var view in populationsaufbauViews)
			{
				// A species is registered even when its row has no status or rating, so it still
				// gets a column.
				if(!m_species.ContainsKey(view.SpeciesCode))
				{
					m_species.Add(view.SpeciesCode, m_species.Count);
				}

				if (!string.IsNullOrEmpty(view.Status))
				{
					if (view.Bewertung.HasValue)
					{
						if (m_data.ContainsKey(view.Status))
						{
							// A second rating for the same species under the same status makes Add
							// throw.
							m_data[view.Status].Add(view.SpeciesCode, view.Bewertung.Value);
						}
						else
						{
							var bewertungen = new Dictionary<string, int>() {
															  { view.SpeciesCode, view.Bewertung.Value }
														  };
							m_data.Add(view.Status, bewertungen);
						}
					}
				}
			}
		}

		public BarItem[] SetDiagram(GraphPane pane)
		{
			var result = new List<BarItem>();

			foreach (var row in m_data)
			{
				var list = new List<double>();
				// The zero fill gives each species without a rating in this status a bar of height
				// zero.
				for (var i = 0; i < m_species.Count; i++)
				{
					list.Add(0);
				}

				foreach (var bewertung in row.Value)
				{
					var i = m_species[bewertung.Key];
					list[i] = bewertung.Value;
				}

				Color color;
				if (row.Key == "l")
				{
					color = Color.Red;
				}
				else if (row.Key == "b")
				{
					color = Color.Orange;
				}
				else if (row.Key == "s")
				{
					color = Color.Yellow;
				}
				else
				{
					color = Color.Gray;
				}

				var bar = pane.AddBar(row.Key, null, list.ToArray(), color);
				result.Add(bar);
			}

			pane.Title.Text = "";
			
			pane.XAxis.Title.Text = "";
			pane.XAxis.MajorGrid.IsVisible = false;
			pane.XAxis.Scale.Min = 0.5;
			// With three species, the axis runs from 0.5 to 4.
			pane.XAxis.Scale.Max = m_species.Count + 1;
			pane.XAxis.Scale.MajorStep = 1;
			pane.XAxis.Scale.MinorStep = 1;
			pane.XAxis.Scale.TextLabels = m_species.Keys.ToArray();
			pane.XAxis.Type = AxisType.Text;
			pane.XAxis.MajorTic.Size = 1;
			pane.XAxis.MajorTic.IsBetweenLabels = true;

			pane.XAxis.Scale.FontSpec.Angle = 90;

			pane.YAxis.Title.Text = m_localizationProvider.GetString("PopulationsaufbauData_BewertungAltersaufbau");
			pane.YAxis.Scale.Min = 0;
			pane.YAxis.Scale.Max = 5;
			pane.YAxis.Scale.MajorStep = 1;
			pane.YAxis.Scale.MinorStep = 1;
			// Reversing the axis puts rating 0 at the top and 5 at the bottom.
			pane.YAxis.Scale.IsReverse = true;

			pane.BarSettings.Type = BarType.Stack;
			
			pane.Fill = new Fill(Color.White);
			pane.Legend.IsVisible = false;

			return result.ToArray();
		}

		public Image GetDiagram(int width, int height)
		{
			using (var zed = new ZedGraphControl { Width = width, Height = height })
			{
				SetDiagram(zed.GraphPane);
				// AxisChange recalculates the scales from the new data before the image is drawn.
				zed.AxisChange();

				return zed.GetImage();
			}
		}
	}
}
