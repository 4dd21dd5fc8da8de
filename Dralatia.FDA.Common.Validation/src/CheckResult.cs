/*
 * Holds one validation finding: the table, severity level, entity, affected column names, message
 * text and, optionally, a property item. The four constructors differ only in how the columns are
 * passed in and whether a property item is attached.
 */
using System.Collections.Generic;
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.Validation
{
    public class CheckResult
    {

        /// <summary>
        /// Stores the caller's list itself rather than a copy, so later changes to that list show
        /// up in Columns.
        /// </summary>
        public CheckResult(IValidationTable table, CheckLevel eLevel, EntityBase entitiy, List<string> lstColumns, string strText)
        {
            Table = table;
            Entity = entitiy;
            Level = eLevel;
            Text = strText;
            Columns = lstColumns;
        }

        /// <summary>
        /// If a call fits both this overload and the List one, as a collection expression does,
        /// this priority makes the compiler choose the array version.
        /// </summary>
        [System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
        public CheckResult(IValidationTable table, CheckLevel eLevel, EntityBase entitiy, string[] lstColumns, string strText)
        {
            Table = table;
            Entity = entitiy;
            Level = eLevel;
            Text = strText;
            // Copies the array into a new list, so Columns does not change when the caller's array
            // does.
            Columns = new List<string>(lstColumns);
        }

        public CheckResult(IValidationTable table, CheckLevel eLevel, EntityBase entitiy, string strColumn, string strText)
        {
            Table = table;
            Entity = entitiy;
            Level = eLevel;
            Text = strText;
            Columns = new List<string>();
            // A single column becomes a one-element list.
            Columns.Add(strColumn);
        }

        public CheckResult(IValidationTable table, CheckLevel eLevel, EntityBase entitiy, string strColumn, PropertyItem propertyItem, string strText)
        {
            Table = table;
            Entity = entitiy;
            Level = eLevel;
            Text = strText;
            PropertyItem = propertyItem;
            Columns = new List<string>();
            Columns.Add(strColumn);
        }



        /// <summary>
        /// Only the fourth constructor sets this, so it stays null for the other three.
        /// </summary>
        public PropertyItem PropertyItem { get; private set; }

        public IValidationTable Table { get; }

        public CheckLevel Level { get; }

        public List<string> Columns { get; }

        public EntityBase Entity { get; }

        public string Text { get; } = "";
    }
}
