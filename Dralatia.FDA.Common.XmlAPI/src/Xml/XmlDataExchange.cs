/*
 * Reads and writes project exchange files. Reading opens the input through FdaPackageReader, picks
 * a serializer by the file's version number, and then fills in missing method-specific details for
 * every fishing record. Writing always uses the version 5 serializer and then writes the package
 * to the output stream. Reading the project type only opens the package header.
 */
using System;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;
using Exception = System.Exception;

namespace Dralatia.FDA.Common.XmlAPI.Xml
{
    internal class XmlDataExchange
    {
        private readonly XmlDataProvider m_provider;

        internal XmlDataExchange(XmlDataProvider provider)
        {
            m_provider = provider;
        }

        internal ProjectInfo ReadFile(Stream inStream)
        {
            using (var package = new FdaPackageReader())
            {
                package.OpenPackage(inStream);
                ProjectInfo projectContext;
                // Versions 1 to 5 are accepted; any other number throws XmlParserException. Only
                // versions 4 and 5 receive the package as a second argument, which gives them
                // access to blob parts.
                switch (package.Version)
                {
                    case 1:
                        var serializer1 = new v1.XmlDataExchangeSerializer(m_provider);
                        projectContext = serializer1.Deserialize(package.Document);
                        break;
                    case 2:
                        var serializer2 = new v2.XmlDataExchangeSerializer(m_provider);
                        projectContext = serializer2.Deserialize(package.Document); ;
                        break;
                    case 3:
                        var serializer3 = new v3.XmlDataExchangeSerializer(m_provider);
                        projectContext = serializer3.Deserialize(package.Document);
                        break;
                    case 4:
                        var serializer4 = new v4.XmlDataExchangeSerializer(m_provider);
                        projectContext = serializer4.Deserialize(package.Document, package);
                        break;
                    case 5:
                        var serializer5 = new v5.XmlDataExchangeSerializer(m_provider);
                        projectContext = serializer5.Deserialize(package.Document, package);
                        break;
                    default:
                        throw new XmlParserException($"Version {package.Version} of the XML file is not supported.");
                }

                // This pass runs while XmlDataProvider.ReadProjectFile still has its loading flag
                // set, so any AddLink, SetLink or RemoveLink calls that reach the provider during
                // it return without effect.
                CorrectData(projectContext);
                
                return projectContext;
            }
        }

        /// <summary>
        /// Walks every fishing record under every habitat under every AufnahmeInfo and adds a
        /// details object only where the one belonging to its method is null. Existing details are
        /// never replaced, and methods not named below are left unchanged.
        /// </summary>
        private static void CorrectData(ProjectInfo projectInfo)
        {
            // ensure anode method stats are defined for anode and impuls methods
            if (projectInfo.Entity is not StreckeInfo streckeInfo)
                return;
            foreach (var aufnahmeInfo in streckeInfo.AufnahmeInfoSet)
            {
                foreach (var habitat in aufnahmeInfo.HabitatSet)
                {
                    foreach (var befischung in habitat.BefischungSet)
                    {
                        var befTyp = befischung.GetMethode();
                        if(befTyp is Befischungsmethode.EBefischung)
                        {
                            // The reference entry is the habitat's first fishing record, whatever
                            // its method. For example, if the first record has EBefischungDetails
                            // and a later impulse record has none, Clone is called on the first
                            // record's details with the later record.
                            var befischung1 = habitat.BefischungSet.FirstOrDefault();
                            if (befischung1 is not null && befischung != befischung1 && befischung.EBefischungDetails is null)
                            {
                                befischung1.EBefischungDetails?.Clone(befischung);
                            }
                            // Whatever is still null after that step gets the defaults below. This
                            // includes the first record itself when it has no details.
                            if (befischung.EBefischungDetails is null)
                            {
                                befischung.EBefischungDetails = new EBefischungDetails()
                                {
                                    KeineAbsperrung = true, Anodenrechen = false, Anodenring = false
                                };
                            }
                        }
                        else if (befTyp is Befischungsmethode.Stellnetz or 
                                 Befischungsmethode.Driftnetz or
                                 Befischungsmethode.Uferzugnetz or
                                 Befischungsmethode.Bodenschleppnetz or
                                 Befischungsmethode.Daubel or
                                 Befischungsmethode.Reuse or
                                 Befischungsmethode.ElektrBodenschleppnetz)
                        {
                            // The net-type methods get empty details with no values set.
                            if (befischung.NetzBefischungDetails is null)
                            {
                                befischung.NetzBefischungDetails = new NetzBefischungDetails();
                            }
                        }
                        else if (befTyp is Befischungsmethode.Legleinen)
                        {
                            if (befischung.AndereMethodenDetails is null)
                            {
                                // The start time is the load time and the end is twelve hours
                                // later, so reading the same file at different times gives
                                // different values.
                                befischung.AndereMethodenDetails = new AndereMethodenDetails()
                                {
                                    Befischung = befischung,
                                    LeineLaenge = 50,
                                    Hakenzahl = 50,
                                    Hakengroesse = 4,
                                    IdKoeder = 1,
                                    Beginn = DateTime.Now,
                                    Ende = DateTime.Now.AddHours(12)
                                };
                            }
                        }
                    }
                }
            }
        }

        internal ProjectTypeInfo ReadProjecTypeInfo(Stream inStream)
        {
            try
            {
                using (var package = new FdaPackageReader())
                {
                    package.OpenPackage(inStream);
                    // Only the header is validated; the ProjectTypeInfo is built from the
                    // ProjectType attribute alone.
                    return new ProjectTypeInfo(package.ProjectTypeId);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an unsupported format or an unreadable stream, is
                // reported as InvalidDataExchangeFileException, with the original exception kept
                // as inner.
                throw new InvalidDataExchangeFileException("The file is not a valid data exchange file.", ex);
            }
        }

        internal void WriteFile(ProjectInfo projectInfo, Stream outStream)
        {
            using (var package = new FdaPackageWriter())
            {
                // Output is always written in format version 5, whatever version the project was
                // read from.
                var serializer = new v5.XmlDataExchangeSerializer(m_provider);
                serializer.Serialize(projectInfo, package.DocumentStream, package);
                    
                package.WritePackage(outStream);
            }
        }


    }
}
