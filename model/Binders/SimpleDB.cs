/*
 * Holds the values each domain and item editor binds, on top of SessionBinder's connection fields.
 * GenericBinder pairs every public read/write property with the activity parameter of its name, so
 * a property's name is its saved key. Flags such as IsCondition are stored as bool, while counts
 * and next tokens stay text.
 */
using System.Collections.Generic;
using BelveNex.Plugins.Amazon.Data;

namespace BelveNex.Plugins.Amazon.Binders.SimpleDB
{
    // The SimpleDB binders: each holds the fields of one editor of src/SimpleDB.
    public class CreateDomainsBinder : SessionBinder
    {
        public string DomainName { get; set; }
    }

    public class DeleteAttributesBinder : SessionBinder
    {
        public string DataDomainName { get; set; }
        public string DataItemName { get; set; }
        /// <summary>
        /// Starts empty, so it stays an empty list when Load finds no "ItemAttribute" parameter;
        /// Save stores this same list object under that key.
        /// </summary>
        public List<Attribute> ItemAttribute { get; set; } = new List<Attribute>();
        /// <summary>
        /// IsCondition, IsExist, AttrName and AttrValue are separate properties. Each is saved
        /// under its own key whether or not IsCondition is set.
        /// </summary>
        public bool IsCondition { get; set; }
        public bool IsExist { get; set; }
        public string AttrName { get; set; }
        public string AttrValue { get; set; }
    }

    public class DeleteDomainBinder : SessionBinder
    {
        public string DomainName { get; set; }
    }

    public class GetAttributesBinder : SessionBinder
    {
        public string DataDomainName { get; set; }
        public string DataItemName { get; set; }
        public string DataAttributes { get; set; }
        public bool AttrConsistentRead { get; set; }
        public string AttributeDataset { get; set; }
    }

    public class GetDomainMetadataBinder : SessionBinder
    {
        public string DomainName { get; set; }
        public string DomainDataset { get; set; }
    }

    public class ListDomainsBinder : SessionBinder
    {
        /// <summary>
        /// Kept as text, so the typed value is saved as written and nothing here parses it as a
        /// number.
        /// </summary>
        public string MaxNumberOfDomains { get; set; }
        public string DomainNextToken { get; set; }
        /// <summary>Where the next token of the result goes, beside the domains' dataset.</summary>
        public string DomainNextTokenDataset { get; set; }
        public string DomainDataset { get; set; }
    }

    public class PutAttributesBinder : SessionBinder
    {
        public string DataDomainName { get; set; }
        public string DataItemName { get; set; }
        /// <summary>
        /// Repeats DeleteAttributesBinder's properties by name, so both save the same keys. The two
        /// share no base beyond SessionBinder, so a change to one does not reach the other.
        /// </summary>
        public List<Attribute> ItemAttribute { get; set; } = new List<Attribute>();
        public bool IsCondition { get; set; }
        public bool IsExist { get; set; }
        public string AttrName { get; set; }
        public string AttrValue { get; set; }
    }

    public class QueryBinder : SessionBinder
    {
        public string Query { get; set; }
        public string QueryNextToken { get; set; }
        public bool QueryConsistentRead { get; set; }
        /// <summary>Where the next token of the result goes, beside the query's dataset.</summary>
        public string QueryNextTokenDataset { get; set; }
        public string QueryDataset { get; set; }
    }
}
