/*
 * Groups validation results under a name: each group holds an observable list of result items, and
 * a dictionary keyed by group name is used to find or create groups so that each key maps to one
 * group.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Dralatia.FDA.Client.ClientBefischung.Applications
{
    public class ValidationGroupItem
    {
        public string Name { get; private set; }

        public ObservableCollection<ValidationResultItem> Children { get; private set; }

        public ValidationGroupItem(string sGroupName)
        {
            this.Name = sGroupName;
            this.Children = new ObservableCollection<ValidationResultItem>();
        }

        /// <summary>
        /// Returns the group stored under sKey, or creates a group named sKey, adds it to the
        /// dictionary and returns it; calling twice with the same key yields the same instance.
        /// </summary>
        public static ValidationGroupItem AddResult(string sKey, Dictionary<string, ValidationGroupItem> lstGroup)
        {
            ValidationGroupItem group = null;
            if (lstGroup.ContainsKey(sKey))
            {
                group = lstGroup[sKey];
            }
            else
            {
                group = new ValidationGroupItem(sKey);
                lstGroup.Add(sKey, group);
            }

            return group;
        }
    }
}
