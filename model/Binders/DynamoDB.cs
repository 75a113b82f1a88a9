/*
 * Holds the field values that the DynamoDB editors bind, with each binder adding its fields to
 * SessionBinder. Program builds a binder with Activator.CreateInstance from its pane's Binder
 * property type and only then calls Load with the step's parameters. Every class here therefore
 * relies on the implicit public parameterless constructor it has.
 */
using System.Collections.Generic;

namespace BelveNex.Plugins.Amazon.Binders.DynamoDB
{
    public class CreateItemBinder : SessionBinder
    {
        public string Table { get; set; }
        /// <summary>
        /// Data.Attribute names a type in a namespace called Data, not System.Attribute. The list
        /// is built empty by the initializer when the binder is constructed, so adding rows never
        /// meets null unless the setter is given null.
        /// </summary>
        public List<Data.Attribute> ItemAttribute { get; set; } = new List<Data.Attribute>();
    }

    public class CreateTableBinder : SessionBinder
    {
        public string Name { get; set; }
        public string Hash { get; set; }
        public string Range { get; set; }
        /// <summary>
        /// Read and Write are kept as text and nothing here parses them, so a capacity typed as 5
        /// stays the string "5".
        /// </summary>
        public string Read { get; set; }
        public string Write { get; set; }
    }

    public class DeleteItemBinder : SessionBinder
    {
        public string Table { get; set; }
        public string Hash { get; set; }
        public string Range { get; set; }
    }

    public class DeleteTableBinder : SessionBinder
    {
        public string Name { get; set; }
    }

    public class DescribeTableBinder : SessionBinder
    {
        public string Name { get; set; }
        public string ResultDataset { get; set; }
    }

    public class GetItemBinder : SessionBinder
    {
        public string Table { get; set; }
        public string Hash { get; set; }
        public string ResultDataset { get; set; }
    }

    public class ListTablesBinder : SessionBinder
    {
        public string ResultDataset { get; set; }
    }

    public class QueryBinder : SessionBinder
    {
        public string Table { get; set; }
        public string Hash { get; set; }
        public string ResultDataset { get; set; }
    }

    public class ScanBinder : SessionBinder
    {
        public string Table { get; set; }
        public string ResultDataset { get; set; }
    }

    public class UpdateTableBinder : SessionBinder
    {
        public string Name { get; set; }
        public string Read { get; set; }
        public string Write { get; set; }
    }
}
