using System;
using System.Collections.Generic;
using System.Linq;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.Validation
{
    public class FDAFDBStatusValidator
    {
        private AufnahmeInfo? _aufnahme;
        private List<StatusLookup>? _statusLookupList;
        private List<StatusFDAFDB>? _statusFdafdbList;

        public FDAFDBStatusValidator(AufnahmeInfo? aufnahme, List<StatusLookup>? statusLookup,
            List<StatusFDAFDB>? statusFdaFdb)
        {
            _aufnahme = aufnahme;
            _statusLookupList = statusLookup;
            _statusFdafdbList = statusFdaFdb;
        }

        public StatusFDAFDB SetState(StatusLookup statusState, int? fdbId, string? comment, out bool modificationsDone)
        {
            modificationsDone = false;

            var stateList = _statusFdafdbList.Where(e => e.Aufnahme.IdAufnahme == _aufnahme.IdAufnahme)
                .OrderByDescending(e => e.Timestamp);
            var lastState = stateList.FirstOrDefault();

            //Ist der Status schreibgeschützet geht aber die Anwendung nach der Planung (FBDID wurde eingetragen, aber Status noch nicht aktualisiert)
            //Dann wird der letzte schreibgeschützte Status nochmal verwendet
            if (fdbId != null && lastState != null && lastState.Status.Code != 14)
            {
                var stateUploadedListByFDBID =
                    stateList.Where(e => e.FDB_Id == fdbId);

                if (stateUploadedListByFDBID.Count() != 0)
                {
                    return stateUploadedListByFDBID.First();
                }
            }

            if (lastState != null)
            {
                if (lastState.Status.Code == statusState.Code)
                {
                    return lastState; // nothing to do, should not occur
                }


                if (!lastState.Abgeschlossen)
                {
                    throw new FDAFDBStatusValidatorException(
                        "Bevor ein neuer Status gesetzt werden kann, muss der vorhergehende Status abgeschlossen werden.");
                }


                if (lastState.Status.Code != 13)
                {
                    //13 = FDA_INTERN: kommt im normalen Backoffice-Workflow nicht vor
                    if (statusState.Code == 1) //1 => FDA_NEU
                    {
                        throw new FDAFDBStatusValidatorException(
                            "Status FDA_NEU kann nur als erster Status gesetzt werden, oder als Folgestatus von FDA_INTERN.");
                    }
                }

                if (lastState.Status.Code != 3)
                {
                    if (statusState.Code == 6 || //6 = FDA_BEHOBEN
                        statusState.Code == 7) //7 = FDA_AKTUALISIERT_NICHT_BEHEBBAR
                    {
                        throw new FDAFDBStatusValidatorException(
                            "Status FDA_BEHOBEN oder FDA_AKTUALISIERT_NICHT_BEHEBBAR kann nur auf PRUEFEN folgen.");
                    }
                }

                if (lastState.Status.Code == 3 && //3 = FDA_PRUEFEN 
                    statusState.Code != 6 && //6 = FDA_BEHOBEN
                    statusState.Code != 7 && //7 = FDA_AKTUALISIERT_NICHT_BEHEBBAR
                    statusState.Code != 11 && //11 = FDA_AKTUALISIERT
                    statusState.Code != 14) //14 = FDA_AKTUALISIERT_NICHT_BEWERTUNGSRELEVANT
                {
                    throw new FDAFDBStatusValidatorException(
                        "Von Status PRUEFEN kann nur nach FDA_BEHOBEN, FDA_AKTUALISIERT_NICHT_BEHEBBAR, FDA_AKTUALISIERT, FDA_AKTUALISIERT_NICHT_BEWERTUNGSRELEVANT gewechselt werden.");
                }

                if (statusState.Code == 11) //11 = FDA_AKTUALISIERT
                {
                    if (lastState.Status.Code != 1 && //1 = FDA_NEU
                        lastState.Status.Code != 4 && //4 = FDA_PLAUSIBEL
                        lastState.Status.Code != 3 && //3 = FDA_PRUEFEN
                        lastState.Status.Code != 5 && //5 = FDA_FREIGABE
                        lastState.Status.Code != 10 && //10 = FDA_UNPLAUSIBEL
                        lastState.Status.Code !=
                        12) //12=FDA_AKTUALISIERT Einzelmessungen, kann anscheinend zweimal an das FDB übertragen werden (fish_zehntel nierenparasiten bauchwand)
                    {
                        throw new FDAFDBStatusValidatorException(
                            "FDA_AKTUALISIERT kann nur auf NEU, PLAUSIBEL, PRUEFEN, FREIGABE, UNPLAUSIBEL oder AKTUALISIERT folgen.");
                    }
                }

                if (lastState.Status.Code == 5 && statusState.Code != 11 &&
                    statusState.Code !=
                    14) //FDA_FREISGABE wird auch bei Aktualisiene nicht releavnat immer auf FDAF_AKT (11) aktualisiert da gibt es ja noch keine änderung
                {
                    throw new FDAFDBStatusValidatorException(
                        "Von Status FREIGABE kann nur nach FDA_AKTUALISIERT oder FDA_AKTUALISIERT_NICHT_BEWERTUNGSRELEVANT gewechselt werden.");
                }

                if (lastState.Status.Code == 10 && statusState.Code != 11 &&
                    statusState.Code !=
                    14 && //11=FDA_AKTUALISIERT und 14=FDA_AKTUALISIERT_NICHT_BEWERTUNGSRELEVANT darauf folgen kann passieren wenn ein Fisch aus CPUE wegen unplausibel gelöscht wird
                    statusState.Code != 4 && //4=FDA_PLAUSIBEL folgt wenn man bei mantisfehler opponiert.
                    statusState.Code !=
                    5) //5=FDA_FREIGABE folgt wenn man bei AM Eingabe fehler  opponiert. 
                {
                    throw new FDAFDBStatusValidatorException(
                        "Von Status UNPLAUSIBEL kann nur nach FDA_AKTUALISIERT, FDA_AKTUALISIERT_NICHT_BEWERTUNGSRELEVANT, PLAUSIBEL oder FREIGABE gewechselt werden.");
                }

                if (lastState.Status.Code == 4 && fdbId == null && //4=FDA_PLAUSIBEL 
                    statusState.Code != 11 && //11=FDA_AKTUALISIERT
                    statusState.Code != 14) //14=FDA_AKTUALISIERT_ NICHT_BEWERTUNGSRELEVANT
                {
                    throw new FDAFDBStatusValidatorException(
                        "Von Status PLAUSIBEL kann nur nach FDA_AKTUALISIERT oder FDA_AKTUALISIERT_NICHT_BEWERTUNGSRELEVANT gewechselt werden.");
                }


                if ((statusState.Code == 1 || //1 = FDA_NEU (wird vom Service vor der Planung gesetmt)
                     statusState.Code == 6 || //6 = FDA_BEHOBEN
                     statusState.Code == 7 || //7 = FDA_AKTUALISIERT_NICHT_BEHEBBAR
                     statusState.Code == 11 || //11 = FDA_AKTUALISIERT
                     statusState.Code == 14)
                    && (_aufnahme.AufnahmePersonen.Auftraggeber == null ||
                        _aufnahme.AufnahmeDetails.FDAFDBAuftraggeber == null)) //14 = FDA_AKTUALISIERT_NICHT_BEWERTUNGSRELEVANT
                {
                    throw new FDAFDBStatusValidatorException(
                        "Status kann nicht gesetzt werden. Auftraggeber und FDAFDBAuftraggeber sind Pflicht bei Übertragung in FDB!");
                }
            }
            else
            {
                if (statusState.Code != 1 && //1 = FDA_NEU
                    statusState.Code != 13) //13 = FDA_INTERN
                {
                    throw new FDAFDBStatusValidatorException(
                        "Der erste Status muss immer FDA_NEU oder FDA_INTERN sein.");
                }
            }

            // wenn alles übertragen wurde (aufnahme strecke und zusatz dateien) dann habe ich abgeschlossen und habe die fdbids
            if (lastState != null && lastState.AufnahmeUebertragen && lastState.StreckeUebertragen &&
                lastState.ZusatzdateienUebertragen && lastState.Status.Code == 14) //14 = FDA_AKTUALISIERT_NICHT_BEWERTUNGSRELEVANT
            {
                //wenn status letzter == nicht relevant dann wird der status nur aktualisiert (zeitstempel) und der letzte status zurückgegeben (tok soll den status auch nicht aktualisieren)

                var otherState = stateList.Where(e => e.FDB_Id == fdbId); //wenn er den status auch für andere fbdids gesetzt hat aktualisiert er dort auch den zeitstampel

                if (otherState.Any())
                {
                    var otherSingleState = otherState.First();
                    otherSingleState.Timestamp = DateTime.Now;
                    modificationsDone = true;
                    return otherSingleState;
                }
            }

            //all other states are created as new entries
            var newState = new StatusFDAFDB
            {
                Status = statusState,
                Timestamp = DateTime.Now,
                FDB_Id = fdbId,
                Kommentar = comment
            };

            _aufnahme.StatusFDAFDBSet.Add(newState);

            modificationsDone = true;
            return newState;
        }
    }
}
