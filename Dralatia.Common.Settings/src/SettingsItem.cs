/*
 * Holds one setting: the two group keys and the attribute that identify it, the scope that chooses
 * its file, and the value, which is either a simple value or JSON text marked by IsSerialized.
 * Scope defaults to CurrentUser, so an item whose XML has no scope element is treated as a
 * current-user setting.
 */
namespace Dralatia.Common.Settings
{
    /// <summary>
    /// Return a setting item
    /// </summary>
    public class SettingsItem
    {
        /// <summary>
        /// Gets a value indicating whether this instance is serialized.
        /// True if data is an object;
        /// Else False
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is serialized; otherwise, <c>false</c>.
        /// </value>
        public bool IsSerialized { get; set; }

        /// <summary>
        /// Gets or sets the group1.
        /// </summary>
        /// <value>
        /// The group1.
        /// </value>
        public string Group1 { get; set; }

        /// <summary>
        /// Gets or sets the group2.
        /// </summary>
        /// <value>
        /// The group2.
        /// </value>
        public string Group2 { get; set; }

        /// <summary>
        /// Gets or sets the attribute.
        /// </summary>
        /// <value>
        /// The attribute.
        /// </value>
        public string Attribute { get; set; }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public object Data { get; set; }
        
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Clone of the SettingsItem.</returns>
        public SettingsItem Clone()
        {
            // Copies every property; Data is assigned as it is, so a byte array or other reference
            // object is shared with the original rather than duplicated.
            return new SettingsItem 
            {
                Scope = Scope,
                Group1 = Group1,
                Group2 = Group2,
                Attribute = Attribute,
                IsSerialized = IsSerialized,
                Data = Data
            };
        }
        
        /// <summary>
        /// Gets the scope for this SettingsItem.
        /// </summary>
        public ScopeSetting Scope { get; set; } = ScopeSetting.CurrentUser;
    }
}
