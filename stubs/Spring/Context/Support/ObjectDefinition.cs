// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code): the parsed
// form of one <object> definition and of its property values.
using System.Collections.Generic;

namespace Spring.Context.Support
{
    internal sealed class ObjectDefinition
    {
        public ObjectDefinition(string id, string typeName, string source)
        {
            Id = id;
            TypeName = typeName;
            Source = source;
            Singleton = true;
            Properties = new List<KeyValuePair<string, ValueDefinition>>();
        }

        public string Id { get; private set; }
        public string TypeName { get; private set; }
        /// <summary>Where the definition was read (resource uri), for error messages.</summary>
        public string Source { get; private set; }
        public bool Singleton { get; set; }
        public string InitMethod { get; set; }
        public string DestroyMethod { get; set; }
        public List<KeyValuePair<string, ValueDefinition>> Properties { get; private set; }
    }

    internal abstract class ValueDefinition
    {
    }

    /// <summary>value="..." or &lt;value&gt;...&lt;/value&gt;: text converted to the target type.</summary>
    internal sealed class LiteralValue : ValueDefinition
    {
        public LiteralValue(string text) { Text = text; }
        public string Text { get; private set; }
    }

    /// <summary>ref="id" or &lt;ref object="id"/&gt;: another object of the context.</summary>
    internal sealed class ReferenceValue : ValueDefinition
    {
        public ReferenceValue(string objectName) { ObjectName = objectName; }
        public string ObjectName { get; private set; }
    }

    /// <summary>&lt;null/&gt;</summary>
    internal sealed class NullValue : ValueDefinition
    {
    }

    /// <summary>&lt;list&gt; (or &lt;set&gt;) of values.</summary>
    internal sealed class ListValue : ValueDefinition
    {
        public ListValue(List<ValueDefinition> items) { Items = items; }
        public List<ValueDefinition> Items { get; private set; }
    }

    /// <summary>&lt;dictionary&gt; of &lt;entry key=".." value=".."/&gt;.</summary>
    internal sealed class DictionaryValue : ValueDefinition
    {
        public DictionaryValue(List<KeyValuePair<ValueDefinition, ValueDefinition>> entries) { Entries = entries; }
        public List<KeyValuePair<ValueDefinition, ValueDefinition>> Entries { get; private set; }
    }
}
