/*
 * Reads the data pool file from the application directory once, when the service is constructed,
 * and keeps the parsed context. FillContext copies that context into contexts supplied by callers.
 * If loading fails, the error is only logged, IsDatapoolLoaded stays false, and every later
 * FillContext call throws.
 */
using System;
using System.Collections.ObjectModel;
using System.Composition;
using System.IO;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Services;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.XmlAPI;

namespace Dralatia.FDA.Client.MainClient.Applications.Services;

public interface IDataPoolService
{
    bool IsDatapoolLoaded { get; }

    string DatapoolFilePath { get; }

    void FillContext(IContext context);

    ReadOnlyObservableCollection<StreckeInfo> StreckeTemplates { get; }
}

[Export(typeof(IDataPoolService))]
[Shared]
[Export]
internal class DataPoolService : DataModel, IDataPoolService
{
    private static readonly NLog.Logger s_logger = NLog.LogManager.GetCurrentClassLogger();
    /// <summary>
    /// Backing list for StreckeTemplates; only this class can change it, and consumers see it
    /// through the read-only wrapper.
    /// </summary>
    private readonly ObservableCollection<StreckeInfo> m_streckeInfoList;

    /// <summary>
    /// Stays null unless OpenDataPool reads the file successfully.
    /// </summary>
    private IContext m_dataPoolContext;
    private readonly ILocalizationService m_localizationService;
    private IMessageService m_messageService;
    private IShellService m_shellService;

    [ImportingConstructor]
    public DataPoolService(ILocalizationService localizationService, IMessageService messageService, IShellService shellService)
    {
        m_localizationService = localizationService;
        m_messageService = messageService;
        m_shellService = shellService;

        m_streckeInfoList = new ObservableCollection<StreckeInfo>();
        StreckeTemplates = new ReadOnlyObservableCollection<StreckeInfo>(m_streckeInfoList);

        // Loading happens during composition, so the first import of this service reads the file.
        OpenDataPool();

        // The list is cleared right after loading, so StreckeTemplates is empty once construction
        // finishes.
        m_streckeInfoList.Clear();
    }

    public bool IsDatapoolLoaded { get; private set; }

    public string DatapoolFilePath { get; private set; }

    /// <summary>
    /// Callers must check IsDatapoolLoaded or be ready for an exception that carries the localized
    /// message formatted with the data pool path.
    /// </summary>
    public void FillContext(IContext context)
    {
        if (!IsDatapoolLoaded)
        {
            throw new Exception(string.Format(m_localizationService.GetString("DataPoolController_OpenDataPoolFailed"), DatapoolFilePath));
        }
        context.CloneFromContext(m_dataPoolContext);
    }

    public ReadOnlyObservableCollection<StreckeInfo> StreckeTemplates { get; private set; }

    private void OpenDataPool()
    {
        var dataPoolFilePath = Statics.ApplicationPath + Statics.FILE_LOOKUP;
        // Set before the try block so the path is also available for the error message in
        // FillContext when loading fails.
        DatapoolFilePath = dataPoolFilePath;

        try
        {
            var ctx = new XmlContext();

            using (Stream stream = new FileStream(dataPoolFilePath, FileMode.Open, FileAccess.Read))
            {
                ctx.ReadDataPool(stream);
            }

            // Assigned only after ReadDataPool returns and the stream is disposed, so a read that
            // fails partway never replaces the stored context.
            m_dataPoolContext = ctx;

            IsDatapoolLoaded = true;
        }
        catch (Exception e)
        {
            s_logger.Error(e, string.Format(m_localizationService.GetString("DataPoolController_OpenDataPoolFailed"), dataPoolFilePath, e.Message));
        }
    }
}
