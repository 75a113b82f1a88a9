using System.Reflection;

namespace BelveNex.Plugins.Amazon
{
    /// <summary>
    /// Base of every binder: each public read/write property is an activity parameter of the same
    /// name, which the editor's fields fill through their bindings.
    /// </summary>
    public class GenericBinder
    {
        /// <summary>
        /// Sets each property from the parameter of its name; a property with no parameter keeps
        /// its value.
        /// </summary>
        public void Load(AmlParam parameters)
        {
            foreach (PropertyInfo property in Properties())
            {
                if (parameters.TryGetValue(property.Name, out object value))
                    property.SetValue(this, value);
            }
        }

        /// <summary>Writes each property into the parameter of its name.</summary>
        public void Save(AmlParam parameters, object pane)
        {
            foreach (PropertyInfo property in Properties())
                parameters[property.Name] = property.GetValue(this);
        }

        private PropertyInfo[] Properties()
        {
            return System.Array.FindAll(GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance),
                p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0);
        }
    }
}
