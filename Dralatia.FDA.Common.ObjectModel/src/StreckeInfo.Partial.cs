/*
 * Adds a display label and a cascading delete to the stretch entity. DisplayName puts the
 * measuring-point number from StreckeDetail in front of the name when there is one. Delete takes
 * the stretch out of its river's set, deletes its linked records and every dependent record,
 * unlinks its pictures and then hands the entity to the data provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using Dralatia.FDA.Common.ObjectModel;
using System.ComponentModel.DataAnnotations;

namespace Dralatia.FDA.Common.ObjectModel
{
    [DebuggerDisplay("[StreckeInfo] IdStrecke={IdStrecke}, State={State}")]
    public partial class StreckeInfo : EditableEntityBase, IValidateableObject
    {
        /// <summary>
        /// True only while Delete runs, so a nested Delete call made during the cascade returns at
        /// once instead of starting it again.
        /// </summary>
        bool m_deleting;

        [DoNotSerialize]
        public string DisplayName
        {
            get 
            {
                // Example: number "12" with name "Oberlauf" gives "12 - Oberlauf". With no detail
                // record or an empty number, only the name is returned.
                if (StreckeDetail != null && !String.IsNullOrEmpty(StreckeDetail.MessStelleNummer))
                {
                    return StreckeDetail.MessStelleNummer + " - " + StreckenName;
                }
                else
                {
                    return StreckenName;
                }
            }
        }

        public override void Delete()
        {
            if (m_deleting)
            {
                return;
            }

            try
            {
                m_deleting = true;

                // All links are read before anything changes, so the cascade works on them as they
                // stood when Delete began.
                var fliessGewaesser = this.FliessGewaesser;
                var streckeDetail = this.StreckePosition;
                var streckeSee = this.StreckeSee;
                var streckeKomplex = this.StreckeDetail;

                if (fliessGewaesser != null)
                {
                    fliessGewaesser.StreckeInfoSet.Remove(this);
                }

                // Delete navigation properties
                if (streckeDetail != null)
                {
                    streckeDetail.Delete();
                }
                if(streckeSee != null)
                {
                    streckeSee.Delete();
                }
                if (streckeKomplex != null)
                {
                    streckeKomplex.Delete();
                }
                if (this.AufnahmeInfoSet != null)
                {
                    // Each collection is copied to an array first, so the loop does not enumerate
                    // a collection that shrinks when deleting an item takes it out.
                    foreach (var item in this.AufnahmeInfoSet.ToArray())
                    {
                        item.Delete();
                    }
                }
                if (this.HydrografieSet != null)
                {
                    foreach (var item in this.HydrografieSet.ToArray())
                    {
                        item.Delete();
                    }
                }
                if (this.EhemMessstelleSet != null)
                {
                    foreach (var item in this.EhemMessstelleSet.ToArray())
                    {
                        item.Delete();
                    }
                }
                if (this.FischpraedatorSet != null)
                {
                    foreach (var item in this.FischpraedatorSet.ToArray())
                    {
                        item.Delete();
                    }
                }                
                if (this.BildSet != null)
                {
                    // Pictures are only unlinked, not deleted. The array copy lets Remove change
                    // BildSet during the loop.
                    foreach(var item in this.BildSet.ToArray())
                    {
                        this.BildSet.Remove(item);
                    }
                }

                // remove the item from the list
                if (this.m_dataProvider != null)
                {
                    this.m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                // Reset in finally, so an exception in the cascade does not leave the entity
                // unable to be deleted again.
                m_deleting = false;
            }
        }
    }
}
