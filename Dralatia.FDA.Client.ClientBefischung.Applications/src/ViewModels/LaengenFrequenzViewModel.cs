/*
 * Shows a length-frequency diagram for each species in a modal OK/Cancel window, one tab per
 * species. LfdData is built from the AufnahmeInfo and enumerated. Each entry fills a new ZedGraph
 * pane, gets a logo overlay and becomes a tab labelled with its FischArt. The species name is
 * stored in the control's Tag and passed on to a context menu item. When the item is clicked, the
 * name is used to look the entry up again in LfdData and copy its data to the clipboard.
 */
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.Avalon.ExtensionFramework.ViewModels;
using Dralatia.FDA.Client.ClientBefischung.Applications.Views;
using Dralatia.FDA.Common.DiagramData;
using Dralatia.FDA.Common.ObjectModel;
using ZedGraph;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.ViewModels;

public class LaengenFrequenzViewModel : ModalOkCancelViewModel<ILaengenFrequenzWindow>
{
    private readonly ILocalizationService m_localizationService;

    private readonly LfdData m_lfdData;

    public LaengenFrequenzViewModel(ILaengenFrequenzWindow view,  ILocalizationService localizationService, AufnahmeInfo aufnahmeInfo) : base(view)
    {
        m_localizationService = localizationService;
        m_lfdData = new LfdData(new LocalizationProvider(localizationService), aufnahmeInfo);
        CreateDiagrams();
    }

    private void CreateDiagrams()
    {
        foreach (var diagramData in m_lfdData)
        {
            var diagram = new ZedGraphControl();

                
            // The pane is filled before AxisChange below, so the axis ranges are worked out from
            // the data just added.
            diagramData.SetDiagram(diagram.GraphPane);
                
            diagram.ContextMenuBuilder += Diagram_ContextMenuBuilder;
            // The species name in Tag is the key that CopyToExcel_Click later uses to find this
            // diagram's data.
            diagram.Tag = diagramData.FischArt;

            // Tell ZedGraph to refigure the axes since the data have changed
            diagram.AxisChange();

            diagram.Dock = System.Windows.Forms.DockStyle.Fill;

            // The logo comes from the localization service as a WPF BitmapImage, and its
            // StreamSource is read into a GDI+ image. Its position and size are fractions of the
            // chart, anchored at its right and bottom edges.
            ImageObj graphImageObj = new ImageObj(
                System.Drawing.Image.FromStream(((System.Windows.Media.Imaging.BitmapImage)m_localizationService.GetObject("Logo_Small.png")).StreamSource), 
                new System.Drawing.RectangleF(0.85f, 1.1f, 0.185f, 0.09f), 
                CoordType.ChartFraction, 
                AlignH.Right, 
                AlignV.Bottom); 
            diagram.GraphPane.GraphObjList.Add(graphImageObj);

            ViewCore.AddTab(diagramData.FischArt, diagram);
        }
    }

    private void Diagram_ContextMenuBuilder(ZedGraphControl sender, System.Windows.Forms.ContextMenuStrip menuStrip, System.Drawing.Point mousePt,
        ZedGraphControl.ContextMenuObjectState objState)
    {
        System.Windows.Forms.ToolStripMenuItem? menuItem = null;

        // The item is only found inside the loop and removed after it, because changing
        // menuStrip.Items while enumerating it would throw.
        foreach (System.Windows.Forms.ToolStripMenuItem item in menuStrip.Items)
        { 
            // Remove the "set_default" menu item
            if (item.Name == "set_default")
            {
                menuItem = item;
                break;
            }
        }

        if (menuItem != null)
        {
            menuStrip.Items.Remove(menuItem);
        }
            
        // separator line
        menuStrip.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            
        // Add a custom menu item to copy the diagram data
        menuItem = new System.Windows.Forms.ToolStripMenuItem("Daten kopieren");
        menuItem.Click += CopyToExcel_Click;
        // The diagram's species name moves onto the menu item, so the click handler knows which
        // data set to copy.
        menuItem.Tag = sender.Tag;
        menuStrip.Items.Add(menuItem);
    }

    private void CopyToExcel_Click(object? sender, EventArgs e)
    {
        if(sender is System.Windows.Forms.ToolStripMenuItem menuItem)
        {
            var fischart = menuItem.Tag as string;
            // The Tag is assumed to hold a species name that exists in m_lfdData.
            m_lfdData[fischart!].ExportToClipboard();
        }
    }
}
