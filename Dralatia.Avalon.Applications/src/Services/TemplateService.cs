/*
 * Keeps the list of template files that the application offers, and exposes it to bindings as a
 * read-only observable collection. The constructor asks the imported document types whether any
 * can be saved as a template; only then does it fill the list from the template folder next to the
 * current user's settings file. Templates found later are added one at a time through AddTemplate.
 * The two command properties start as null and are assigned from outside; their setters notify
 * bindings of the new command.
 */
using System;
using System.Collections.ObjectModel;
using System.Composition;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Input;
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.Avalon.ExtensionFramework.Services;
using Model = Dralatia.Avalon.ExtensionFramework.Model;

namespace Dralatia.Avalon.Applications.Services;

/// <summary>
/// With Shared, the composition container hands the same instance to every import, and the two
/// exports let it be imported either as ITemplateService or as TemplateService.
/// </summary>
[Shared]
[Export(typeof(ITemplateService))]
[Export]
public class TemplateService : DataModel, ITemplateService
{
    #region Fields

    /// <summary>
    /// The writable list behind TemplateList; only this class adds to it or clears it.
    /// </summary>
    private ObservableCollection<TemplateFile>           m_templateList;
    private ISettingsService                             m_settingsService;
    private ICommand                                     m_saveAsTemplateCommand;
    private ICommand                                     m_openTemplateCommand;

    #endregion

    [ImportingConstructor]
    public TemplateService(ISettingsService settingsService, [ImportMany] IDocumentType[] documentTypes)
    {
        m_settingsService = settingsService;

        m_templateList = new ObservableCollection<TemplateFile>();
        // The wrapper reflects every later change to m_templateList, so bindings made now see
        // templates added afterwards.
        TemplateList = new ReadOnlyObservableCollection<TemplateFile>(m_templateList);

        // If no document type allows saving as a template, the list stays empty and the folder is
        // never read.
        AreDocumentTypesAvailable = documentTypes.Any(x => x.CanUserSaveAsTemplate());
        if (AreDocumentTypesAvailable)
        {
            LoadTemplateList(); 
        }
    }

    #region Properties

    public ICommand SaveAsTemplateCommand
    {
        get { return this.m_saveAsTemplateCommand; }
        set
        {
            if (m_saveAsTemplateCommand != value)
            {
                m_saveAsTemplateCommand = value;
                RaisePropertyChanged("SaveAsTemplateCommand");
            }
        }
    }

    public ICommand OpenTemplateCommand
    {
        get { return m_openTemplateCommand; }
        set
        {
            if (m_openTemplateCommand != value)
            {
                m_openTemplateCommand = value;
                RaisePropertyChanged("OpenTemplateCommand");
            }
        }
    }

    public bool AreDocumentTypesAvailable { get; private set; }

    #endregion

    public void AddTemplate(string filePath)
    {
        // Both checks throw InvalidOperationException and leave the list unchanged.
        if (!File.Exists(filePath))
        {
            throw new System.InvalidOperationException(string.Format("The file {0} does not exist.", filePath));
        }

        // Duplicates are found by comparing paths without regard to case, so "a.tpl" and "A.TPL"
        // count as the same file.
        if (m_templateList.Where(x => string.Compare(filePath, x.FilePath, true) == 0).Count() > 0)
        {
            throw new System.InvalidOperationException(string.Format("The file {0} does already exist.", filePath));
        }
                
        m_templateList.Add(new TemplateFile(filePath)); 
    }

    public ReadOnlyObservableCollection<TemplateFile> TemplateList { get; private set; }

    #region Private methods

    private void LoadTemplateList()
    {
        // Clearing first means a repeated load cannot add the same files twice.
        m_templateList.Clear();

        //Search Templates Documents
        var fileInfo = new FileInfo(m_settingsService.GetSettingsCurrentUserPath());
        // The template folder is the settings file's folder joined with the TemplateDirectory
        // value from the application's configuration.
        var templatePath = Path.Combine(fileInfo.DirectoryName, ConfigurationManager.AppSettings["TemplateDirectory"]);
        if (Directory.Exists(templatePath))
        {
            // The configured pattern is a format string whose {0} is replaced by "*" to form the
            // search mask; files are listed only from the top folder.
            foreach (var file in Directory.GetFiles(templatePath, string.Format(ConfigurationManager.AppSettings["TemplateFilePattern"], "*")))
            {
                m_templateList.Add(new TemplateFile(file));
            }
        }
    }

    #endregion
}
