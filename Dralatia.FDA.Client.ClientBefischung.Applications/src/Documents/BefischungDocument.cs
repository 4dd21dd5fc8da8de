/*
 * Holds one electrofishing record, a section (StreckeInfo) with a single survey (AufnahmeInfo),
 * either built empty or read from a project file through an XmlContext filled from the data pool.
 * A ModifiedTracer watches the section's object graph and feeds each value or navigation change
 * into OnDataChanged, which raises DataChanged and sets the modified flags. Changing
 * BefischungType deletes all habitats of the survey, adds a matching one and rebuilds the tracer.
 * Changing CheckMode keeps the survey's Qualitativ flag in step. In documents built empty,
 * changing the river or the survey date also renames the document.
 */
using Dralatia.Avalon.ExtensionFramework;
using Dralatia.Avalon.ExtensionFramework.Documents;
using Dralatia.FDA.Client.ClientBefischung.Applications.Services;
using Dralatia.FDA.Client.MainClient.Applications.Services;
using Dralatia.FDA.Client.MainClient.Common;
using Dralatia.FDA.Common.ObjectModel;
using Dralatia.FDA.Common.Validation;
using Dralatia.FDA.Common.XmlAPI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Dralatia.FDA.Client.ClientBefischung.Applications.Documents
{
    public sealed class BefischungDocument : Document
    {
        /// <summary>
        /// Context that supplies lookup tables, reads and writes project files and is watched by
        /// the tracer; it stays the same for the document's whole life.
        /// </summary>
        private readonly XmlContext m_context;
        private CheckModeKind m_checkMode;
        private BefischungType m_befischungType;

        /// <summary>
        /// Builds an empty section with empty detail, position, lake and current hydrography parts,
        /// and a survey dated today that is linked back to the section.
        /// </summary>
        public BefischungDocument(BefischungDocumentType documentType, IDataPoolService dataPoolService, IContactService contactService)
            : base(documentType)
        {
            m_context = new XmlContext();
            dataPoolService.FillContext(m_context);
            StreckeInfo = new StreckeInfo();
            StreckeInfo.StreckeDetail = new StreckeDetail { };
            StreckeInfo.StreckePosition = new StreckePosition { };
            StreckeInfo.StreckeSee = new StreckeSee { };
            var hydrografieAktuell = new Hydrografie { StreckeInfo = StreckeInfo };
            StreckeInfo.HydrografieAktuell = hydrografieAktuell;
            AufnahmeInfo = new AufnahmeInfo();
            AufnahmeInfo.Datum = DateTime.Today;
            AufnahmeInfo.AufnahmeChemie = new AufnahmeChemie { };
            AufnahmeInfo.AufnahmeDetails = new AufnahmeDetails { };
            AufnahmeInfo.AufnahmePersonen = new AufnahmePersonen { };
            AufnahmeInfo.StreckeInfo = StreckeInfo;
            LookupData = new LookupData(m_context, contactService.Kontakte);

            // These setters act only when the value differs from the field's current value, so
            // SetBefischungType may not run here.
            CheckMode = CheckModeKind.Alles;
            BefischungType = BefischungType.Gesamt;

            UpdateTracer();

            // Only documents built empty listen to these objects, so only they rename themselves
            // when the river or date changes.
            AddWeakEventListener((INotifyPropertyChanged)AufnahmeInfo, OnAufnahmeInfoPropertyChanged);
            AddWeakEventListener((INotifyPropertyChanged)StreckeInfo, OnStreckeInfoPropertyChanged);
        }

        public event EventHandler<ModifiedTracerEventArgs> DataChanged;

        /// <summary>
        /// Loads a saved project; the file's root entity must be a StreckeInfo with at least one
        /// survey, or the cast or First() throws.
        /// </summary>
        public BefischungDocument(BefischungDocumentType documentType, FileDocumentSource fileDocumentSource, IDataPoolService dataPoolService, IContactService contactService)
            : base(documentType, fileDocumentSource)
        {
            m_context = new XmlContext();
            dataPoolService.FillContext(m_context);
            ProjectInfo project = null;
            using (Stream stream = new FileStream(fileDocumentSource.FileName, FileMode.Open, FileAccess.Read))
            {
                project = m_context.ReadProjectFile(stream);
            }

            StreckeInfo = (StreckeInfo)project.Entity;
            AufnahmeInfo = StreckeInfo.AufnahmeInfoSet.First();
            var habitat = AufnahmeInfo.HabitatSet.FirstOrDefault();
            // Sets the field directly rather than through the property, so the loaded habitats are
            // not deleted and replaced. Only exactly one habitat sets the kind from its type
            // (Fliessgewaesser gives Gesamt, Fischpass gives Teil); zero habitats, two or more, or
            // any other type give Streifen.
            m_befischungType = BefischungType.Streifen;
            if (habitat != null && AufnahmeInfo.HabitatSet.Count == 1)
            {
                if (habitat.Habitattyp.Code == (byte)HabitatTypeEnum.Fliessgewaesser)
                {
                    m_befischungType = BefischungType.Gesamt;
                }
                else if (habitat.Habitattyp.Code == (byte)HabitatTypeEnum.Fischpass)
                {
                    m_befischungType = BefischungType.Teil;
                }
                else
                {
                    m_befischungType = BefischungType.Streifen;
                }
            }
            LookupData = new LookupData(m_context, contactService.Kontakte);


            // Qualitativ of true gives MinQualitativDaten; false or null gives Alles.
            CheckMode = AufnahmeInfo.Qualitativ == true ? CheckModeKind.MinQualitativDaten : CheckModeKind.Alles;

            UpdateTracer();
        }

        private void OnStreckeInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Builds the file name from the template, the river's name and the survey date in the
            // template's date format; nothing happens while no river is set.
            if (e.PropertyName == "FliessGewaesser" && StreckeInfo.FliessGewaesser != null)
            {
                string templateName = Statics.FDAT_TEMPLATE_FILENAME;

                FullName = string.Format(templateName, StreckeInfo.FliessGewaesser.Name, AufnahmeInfo.Datum.ToString(Statics.FDAT_TEMPLATE_AUF_DATE));
            }
        }

        private void OnAufnahmeInfoPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Datum" && StreckeInfo.FliessGewaesser != null)
            {
                string templateName = Statics.FDAT_TEMPLATE_FILENAME;

                FullName = string.Format(templateName, StreckeInfo.FliessGewaesser.Name, AufnahmeInfo.Datum.ToString(Statics.FDAT_TEMPLATE_AUF_DATE));
            }
        }

        public LookupData LookupData { get; }

        public ModifiedTracer ModifiedTracer { get; private set; }

        /// <summary>
        /// Flattens habitat, fishing, pass and fish sets into one sequence, evaluated lazily on
        /// each enumeration.
        /// </summary>
        public IEnumerable<Fisch> GetFischeFromAufnahme()
        {
            return from h in AufnahmeInfo.HabitatSet
                   from b in h.BefischungSet
                   from d in b.DurchgangSet
                   from f in d.FischSet
                   select f;

        }

        /// <summary>
        /// Detaches and stops any previous tracer before creating a new one over the current
        /// section, so events from an old graph stop reaching this document.
        /// </summary>
        private void UpdateTracer()
        {
            StopTracer();

            ModifiedTracer = new ModifiedTracer(m_context, StreckeInfo);
            ModifiedTracer.ValueChanged += m_tracer_ValueChanged;
            ModifiedTracer.NavigationPropertyChanged += m_modifiedTracer_NavigationPropertyChanged;
        }

        private void StopTracer()
        {
            if (ModifiedTracer != null)
            {
                ModifiedTracer.NavigationPropertyChanged -= m_modifiedTracer_NavigationPropertyChanged;
                ModifiedTracer.ValueChanged -= m_tracer_ValueChanged;
                ModifiedTracer.StopTracing();

                ModifiedTracer = null;
            }
        }

        public CheckModeKind CheckMode
        {
            get { return m_checkMode; }
            // Alles sets Qualitativ to false only when it already has a value, so null stays null;
            // MinQualitativDaten always sets it to true; any other kind leaves it alone.
            set
            {
                if (m_checkMode != value)
                {
                    m_checkMode = value;

                    if (AufnahmeInfo != null)
                    {
                        if (m_checkMode == CheckModeKind.Alles && AufnahmeInfo.Qualitativ.HasValue)
                        {
                            AufnahmeInfo.Qualitativ = false;
                        }
                        else if (m_checkMode == CheckModeKind.MinQualitativDaten)
                        {
                            AufnahmeInfo.Qualitativ = true;
                        }
                    }

                    RaisePropertyChanged("CheckMode");
                }
            }
        }

        public BefischungType BefischungType
        {
            get { return m_befischungType; }
            set
            {
                if (m_befischungType != value)
                {
                    m_befischungType = value;
                    RaisePropertyChanged("BefischungType");
                    // Runs after the change notification, so listeners see the new kind before the
                    // habitats are replaced.
                    SetBefischungType();
                }
            }
        }

        public StreckeInfo StreckeInfo { get; }

        public AufnahmeInfo AufnahmeInfo { get; }

        public IContext Context
        {
            get { return m_context; }
        }

        public bool IsStreckeChanged { get; set; }

        /// <summary>
        /// FileMode.Create overwrites an existing file at that path.
        /// </summary>
        public void Save(string fileName)
        {
            ProjectInfo project = new ProjectInfo(StreckeInfo);
            using (Stream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
            {
                m_context.WriteProjectFile(project, stream);
            }
        }

        /// <summary>
        /// Counts the whole flattened sequence rather than stopping at the first fish.
        /// </summary>
        public bool HasFische => GetFischeFromAufnahme().Count() != 0;

        private void m_tracer_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            OnDataChanged(e);
        }

        private void m_modifiedTracer_NavigationPropertyChanged(object sender, NavigationPropertyChangedEventArgs e)
        {
            OnDataChanged(e);
        }

        private void OnDataChanged(ModifiedTracerEventArgs ea)
        {
            // Reads the event field once so a handler removed meanwhile does not cause a null
            // call.
            var dataChanged = DataChanged;
            dataChanged?.Invoke(this, ea);

            // Only changes whose entity is the section itself set IsStreckeChanged; the flag is
            // never reset here.
            if (ea.EntityBase is StreckeInfo)
            {
                IsStreckeChanged = true;
            }

            IsModified = true;
        }

        private void SetBefischungType()
        {
            // Deletes through a copy so the loop does not walk the set it changes.
            var list = new List<Habitat>(AufnahmeInfo.HabitatSet);
            list.ForEach(habitat => habitat.Delete());

            // Gesamt and Teil each add one habitat weighted 100, of type Fliessgewaesser or
            // Fischpass; setting AufnahmeInfo links it to the survey. Any other kind, such as
            // Streifen, leaves no habitat. Single throws unless the lookup holds exactly one
            // matching type.
            if (BefischungType == BefischungType.Gesamt)
            {
                var habitat = new Habitat
                {
                    Gewichtung = 100,
                    Habitattyp = m_context.HabitattypLookupSet.Single(x => x.Code == (byte)HabitatTypeEnum.Fliessgewaesser),
                    AufnahmeInfo = AufnahmeInfo
                };
            }
            else if (BefischungType == BefischungType.Teil)
            {
                var habitat = new Habitat
                {
                    Gewichtung = 100,
                    Habitattyp = m_context.HabitattypLookupSet.Single(x => x.Code == (byte)HabitatTypeEnum.Fischpass),
                    AufnahmeInfo = AufnahmeInfo
                };
            }

            // Rebuilt after the habitat set is replaced, so tracing starts from the new graph.
            UpdateTracer();
        }
    }
}
