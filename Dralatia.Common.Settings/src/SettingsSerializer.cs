/*
 * Keeps SettingsItem entries in the list inherited from CollectionBase, appended by Add and read
 * back by position.
 */
using System;
using System.Collections;

namespace Dralatia.Common.Settings;

[Serializable]
public class SettingsSerializer : CollectionBase
{
    public void Add(SettingsItem itm)
    {
        List.Add(itm);
    }

    public SettingsItem this[int index]
    {
        // Entries are stored as object, so they are cast back; an index outside 0 to Count-1
        // throws.
        get { return (SettingsItem)List[index]; }
    }
}
