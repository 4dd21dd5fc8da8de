/*
 * Holds one Bewirtschaftung project: an XmlContext filled by the data pool service, the
 * Fischereirevier at its root, and LookupData reading choice lists from that context. One
 * constructor starts an empty revier and the other reads a project file. Both then attach a
 * ModifiedTracer. Value changes are forwarded as DataChanged and mark the document modified, while
 * navigation changes only mark it modified. Save writes the revier back as a project file.
 */
using System;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.FDA.Client.ClientBewirtschaftung.Applications.ViewModels;
using Dralatia.FDA.Client.MainClient.Applications.Services;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;
using Dralatia.FDA.Common.XmlAPI;
using System.IO;
using Meshmakers.Common.Shared;

namespace Dralatia.FDA.Client.ClientBewirtschaftung.Applications.Documents
{
   public sealed class BewirtschaftungDocument : Document
   {
      #region Events

      /// <summary>
      /// Raised for each value change the tracer reports, before IsModified is set, so handlers
      /// still see the previous modified state.
      /// </summary>
      public event EventHandler<ValueChangedEventArgs> DataChanged;
      #endregion
        
      #region Fields


      private readonly XmlContext m_context;
      /// <summary>
      /// Watches m_context and Fischereirevier for edits; replaced by UpdateTracer and set to null
      /// by StopTracer.
      /// </summary>
      private ModifiedTracer m_modifiedTracer;
      private CheckModeKind m_checkMode;

      #endregion

      #region Construction

      public BewirtschaftungDocument(BewirtschaftungDocumentType documentType, IDataPoolService dataPoolService):
         base(documentType)
      {
         m_context = new XmlContext();

         // The context is filled before LookupData is built on it, so the lookup sets it reads
         // come from the data pool.
         dataPoolService.FillContext(m_context);

         Fischereirevier = new Fischereirevier();

         LookupData = new LookupData(m_context);

         CheckMode = CheckModeKind.Alles;

         UpdateTracer();
      }

      public BewirtschaftungDocument(BewirtschaftungDocumentType documentType, FileDocumentSource fileDocumentSource, IDataPoolService dataPoolService):
         base(documentType, fileDocumentSource)
      {
         m_context = new XmlContext();

         // Filled before the project file is read, so the reader works on a context that already
         // holds the data pool content.
         dataPoolService.FillContext(m_context);

         ProjectInfo projectInfo;
         // FileMode.Open throws if the file does not exist; the stream is closed as soon as the
         // project has been read.
         using (var s = new FileStream(fileDocumentSource.FileName, FileMode.Open, FileAccess.Read))
         {
            projectInfo = m_context.ReadProjectFile(s);
         }

         // The cast throws InvalidCastException if the file's root entity is of another type.
         Fischereirevier = (Fischereirevier)projectInfo.Entity;

         LookupData = new LookupData(m_context);

         CheckMode = CheckModeKind.Alles;

         // Runs last because the tracer is built on the Fischereirevier assigned above.
         UpdateTracer();
      }
      #endregion

      #region Properties

      public LookupData LookupData { get; }
      /// <summary>
      /// Stops any existing tracer first, so calling this again never leaves two tracers wired to
      /// the same handlers.
      /// </summary>
      private void UpdateTracer()
      {
         StopTracer();
         m_modifiedTracer = new ModifiedTracer(m_context, Fischereirevier);
         m_modifiedTracer.ValueChanged += m_tracer_ValueChanged;
         m_modifiedTracer.NavigationPropertyChanged += m_tracer_NavigationPropertyChanged;
      }

      /// <summary>
      /// Handlers are detached before StopTracing, so the old tracer can no longer reach this
      /// document; does nothing when no tracer exists.
      /// </summary>
      private void StopTracer()
      {
         if (m_modifiedTracer != null)
         {
            m_modifiedTracer.ValueChanged -= m_tracer_ValueChanged;
            m_modifiedTracer.NavigationPropertyChanged -= m_tracer_NavigationPropertyChanged;

            m_modifiedTracer.StopTracing();
            m_modifiedTracer = null;
         }
      }

      public CheckModeKind CheckMode 
      { 
         get
         {
            return m_checkMode;
         }
         set
         {
            // Only a real change raises PropertyChanged, so assigning the current mode again sends
            // no notification.
            if (m_checkMode != value)
            {
               m_checkMode = value;
               RaisePropertyChanged("CheckMode");
            }
         }
      }
      public Fischereirevier Fischereirevier { get; }
      
      public IContext Context
      {
         get
         {
            return m_context;
         }
      }
      #endregion

      #region Public Methods

      /// <summary>
      /// FileMode.Create replaces any existing file; the ProjectInfo wraps the current
      /// Fischereirevier, so edits made to it are written out.
      /// </summary>
      public void Save(string fileName)
      {
         var projectInfo = new ProjectInfo(Fischereirevier);
         using (var s = new FileStream(fileName, FileMode.Create, FileAccess.Write))
         {
            m_context.WriteProjectFile(projectInfo, s);
         }
      }
      #endregion

      #region Event Methods

      private void m_tracer_ValueChanged(object sender, ValueChangedEventArgs e)
      {
         OnDataChanged(e);
      }

      private void m_tracer_NavigationPropertyChanged(object sender, NavigationPropertyChangedEventArgs e)
      {
         // Structural changes only mark the document modified and are not passed on as
         // DataChanged.
         IsModified = true;
      }

      private void OnDataChanged(ValueChangedEventArgs ea)
      {
         DataChanged?.Invoke(this, ea);
         IsModified = true;
      }
      #endregion
   }
}
