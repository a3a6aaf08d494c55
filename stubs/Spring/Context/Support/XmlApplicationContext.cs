// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code): the object
// container behind ContextRegistry, built from object definitions in Spring's XML format.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Spring.Objects.Factory;

namespace Spring.Context.Support
{
    /// <summary>
    /// Supported XML (namespace http://www.springframework.net, or none):
    /// <code>
    /// &lt;objects&gt;
    ///   &lt;object id="a" name="alias1,alias2" type="Ns.Type, Assembly" singleton="true|false"
    ///           init-method="Init" destroy-method="Destroy"&gt;
    ///     &lt;property name="P" value="text"/&gt;          text converted to the property's type
    ///     &lt;property name="Q" ref="otherId"/&gt;          another object (a factory object's product)
    ///     &lt;property name="R"&gt;&lt;list&gt;&lt;value&gt;x&lt;/value&gt;&lt;ref object="b"/&gt;&lt;null/&gt;&lt;/list&gt;&lt;/property&gt;
    ///     &lt;property name="S"&gt;&lt;dictionary&gt;&lt;entry key="k" value="v"/&gt;&lt;entry key="k2" value-ref="b"/&gt;&lt;/dictionary&gt;&lt;/property&gt;
    ///   &lt;/object&gt;
    /// &lt;/objects&gt;
    /// </code>
    /// Objects are made on first request (singletons once; singleton is the default) with their
    /// constructor without parameters (any visibility); properties are set by name, public or not,
    /// declared on the type or a base type (a get-only auto-property through its backing field, or a
    /// field of that name when there is no property). init-method runs after the properties;
    /// destroy-method runs for created singletons when the process exits.
    /// </summary>
    internal sealed class XmlApplicationContext : IApplicationContext
    {
        private readonly object sync = new object();
        private readonly Dictionary<string, ObjectDefinition> definitions = new Dictionary<string, ObjectDefinition>();
        private readonly Dictionary<ObjectDefinition, object> singletons = new Dictionary<ObjectDefinition, object>();
        private readonly Dictionary<ObjectDefinition, object> inConstruction = new Dictionary<ObjectDefinition, object>();
        private readonly HashSet<ObjectDefinition> creating = new HashSet<ObjectDefinition>();
        private readonly List<KeyValuePair<object, MethodInfo>> destroyMethods = new List<KeyValuePair<object, MethodInfo>>();

        /// <summary>
        /// Only reads the definitions and makes no object. Spring.NET instead creates its non-lazy
        /// singletons, which is the default, when the context starts. So here a faulty definition
        /// shows up only at the first request for it.
        /// </summary>
        public XmlApplicationContext(XmlDocument config, IEnumerable<string> resourceUris)
        {
            foreach (string uri in resourceUris)
            {
                ReadDefinitions(LoadObjectsElement(config, uri), uri);
            }
            // Destroy methods run when the process exits. Spring.NET runs them when the context is
            // disposed, and this class offers no Dispose.
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => DestroySingletons();
        }

        public object GetObject(string name)
        {
            lock (sync)
            {
                ObjectDefinition definition;
                if (name == null || !definitions.TryGetValue(name, out definition))
                {
                    // An unknown name throws ArgumentException here, where Spring.NET throws its
                    // NoSuchObjectDefinitionException. A name starting with & is not looked up as
                    // the factory object itself, as Spring.NET does.
                    throw new ArgumentException("Spring context: no object named '" + name + "' is defined.", "name");
                }
                return Resolve(definition);
            }
        }

        #region Reading the XML

        internal static XmlElement Child(XmlElement parent, params string[] localNames)
        {
            XmlElement current = parent;
            foreach (string localName in localNames)
            {
                if (current == null)
                {
                    return null;
                }
                current = current.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == localName);
            }
            return current;
        }

        private static XmlElement LoadObjectsElement(XmlDocument config, string uri)
        {
            XmlElement objects;
            if (uri.StartsWith("config://", StringComparison.OrdinalIgnoreCase))
            {
                string[] path = uri.Substring("config://".Length).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                objects = Child(config.DocumentElement, path);
            }
            else if (uri.StartsWith("assembly://", StringComparison.OrdinalIgnoreCase))
            {
                // assembly://AssemblyName/Namespace/File.xml -> resource "Namespace.File.xml"
                string[] parts = uri.Substring("assembly://".Length).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length < 2)
                {
                    throw new InvalidOperationException("Spring context: resource '" + uri + "' must be assembly://Assembly/Namespace/File.");
                }
                Assembly assembly = Assembly.Load(parts[0]);
                string resourceName = string.Join(".", parts.Skip(1));
                using (Stream stream = assembly.GetManifestResourceStream(resourceName))
                {
                    if (stream == null)
                    {
                        throw new InvalidOperationException("Spring context: assembly " + parts[0] + " has no resource " + resourceName + ".");
                    }
                    XmlDocument document = new XmlDocument();
                    document.Load(stream);
                    objects = document.DocumentElement;
                }
            }
            else
            {
                string path = uri.StartsWith("file://", StringComparison.OrdinalIgnoreCase) ? uri.Substring("file://".Length) : uri;
                if (path.StartsWith("~/", StringComparison.Ordinal))
                {
                    path = path.Substring(2);
                }
                if (!Path.IsPathRooted(path))
                {
                    path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                }
                XmlDocument document = new XmlDocument();
                document.Load(path);
                objects = document.DocumentElement;
            }
            if (objects == null || objects.LocalName != "objects")
            {
                throw new InvalidOperationException("Spring context: resource '" + uri + "' gives no <objects> element.");
            }
            return objects;
        }

        private void ReadDefinitions(XmlElement objects, string source)
        {
            foreach (XmlElement element in objects.ChildNodes.OfType<XmlElement>())
            {
                if (element.LocalName == "description")
                {
                    continue;
                }
                if (element.LocalName != "object")
                {
                    // Elements Spring.NET allows under objects, such as import and alias, throw
                    // here.
                    throw Error(source, "<" + element.LocalName + "> is not supported under <objects> (only <object>).");
                }
                ObjectDefinition definition = ReadObject(element, source);
                List<string> names = new List<string>();
                if (element.HasAttribute("id"))
                {
                    names.Add(element.GetAttribute("id").Trim());
                }
                names.AddRange(element.GetAttribute("name").Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
                foreach (string name in names.Distinct())
                {
                    if (definitions.ContainsKey(name))
                    {
                        throw Error(source, "the object name '" + name + "' is defined twice.");
                    }
                    definitions.Add(name, definition);
                }
            }
        }

        private static ObjectDefinition ReadObject(XmlElement element, string source)
        {
            string id = element.HasAttribute("id") ? element.GetAttribute("id").Trim() : element.GetAttribute("name").Split(',', ';', ' ')[0].Trim();
            if (id.Length == 0)
            {
                throw Error(source, "an <object> has neither id nor name.");
            }
            string where = source + ", object '" + id + "'";
            if (element.GetAttribute("type").Trim().Length == 0)
            {
                throw Error(where, "no type attribute.");
            }
            ObjectDefinition definition = new ObjectDefinition(id, element.GetAttribute("type").Trim(), where);
            foreach (XmlAttribute attribute in element.Attributes)
            {
                if (attribute.Name == "xmlns" || attribute.Prefix == "xmlns")
                {
                    continue;
                }
                switch (attribute.LocalName)
                {
                    case "id":
                    case "name":
                    case "type":
                    case "lazy-init": // every object is made on first request anyway
                        break;
                    case "singleton":
                        definition.Singleton = bool.Parse(attribute.Value.Trim());
                        break;
                    case "init-method":
                        definition.InitMethod = attribute.Value.Trim();
                        break;
                    case "destroy-method":
                        definition.DestroyMethod = attribute.Value.Trim();
                        break;
                    default:
                        // Attributes Spring.NET accepts, such as parent, abstract, depends-on,
                        // autowire or factory-method, throw here.
                        throw Error(where, "attribute '" + attribute.Name + "' is not supported.");
                }
            }
            foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
            {
                if (child.LocalName == "description")
                {
                    continue;
                }
                if (child.LocalName != "property")
                {
                    // constructor-arg, which Spring.NET supports, throws here, so every object is
                    // built with a constructor that takes no parameters.
                    throw Error(where, "<" + child.LocalName + "> is not supported (only <property>).");
                }
                string name = child.GetAttribute("name").Trim();
                if (name.Length == 0)
                {
                    throw Error(where, "a <property> has no name.");
                }
                definition.Properties.Add(new KeyValuePair<string, ValueDefinition>(name, ReadPropertyValue(child, where + ", property '" + name + "'")));
            }
            return definition;
        }

        private static ValueDefinition ReadPropertyValue(XmlElement holder, string where)
        {
            if (holder.HasAttribute("value"))
            {
                return new LiteralValue(holder.GetAttribute("value"));
            }
            if (holder.HasAttribute("ref"))
            {
                return new ReferenceValue(holder.GetAttribute("ref").Trim());
            }
            XmlElement[] children = holder.ChildNodes.OfType<XmlElement>().ToArray();
            if (children.Length != 1)
            {
                throw Error(where, "give value=\"...\", ref=\"...\" or exactly one value element.");
            }
            return ReadValueElement(children[0], where);
        }

        private static ValueDefinition ReadValueElement(XmlElement element, string where)
        {
            switch (element.LocalName)
            {
                case "value":
                    return new LiteralValue(element.InnerText);
                case "ref":
                    string target = element.GetAttribute("object");
                    if (target.Length == 0) target = element.GetAttribute("local");
                    if (target.Length == 0) target = element.GetAttribute("name");
                    if (target.Trim().Length == 0)
                    {
                        throw Error(where, "<ref> needs object=\"id\".");
                    }
                    return new ReferenceValue(target.Trim());
                case "null":
                    return new NullValue();
                case "list":
                case "set":
                    return new ListValue(element.ChildNodes.OfType<XmlElement>().Select(e => ReadValueElement(e, where)).ToList());
                case "dictionary":
                    List<KeyValuePair<ValueDefinition, ValueDefinition>> entries = new List<KeyValuePair<ValueDefinition, ValueDefinition>>();
                    foreach (XmlElement entry in element.ChildNodes.OfType<XmlElement>())
                    {
                        if (entry.LocalName != "entry" || !entry.HasAttribute("key"))
                        {
                            throw Error(where, "a <dictionary> holds only <entry key=\"...\" .../> elements.");
                        }
                        ValueDefinition value = entry.HasAttribute("value-ref")
                            ? new ReferenceValue(entry.GetAttribute("value-ref").Trim())
                            : ReadPropertyValue(entry, where);
                        entries.Add(new KeyValuePair<ValueDefinition, ValueDefinition>(new LiteralValue(entry.GetAttribute("key")), value));
                    }
                    return new DictionaryValue(entries);
                default:
                    throw Error(where, "<" + element.LocalName + "> is not supported as a value (value, ref, null, list, dictionary).");
            }
        }

        private static InvalidOperationException Error(string where, string message)
        {
            return new InvalidOperationException("Spring context (" + where + "): " + message);
        }

        #endregion

        #region Making objects

        private object Resolve(ObjectDefinition definition)
        {
            object existing;
            if (definition.Singleton && singletons.TryGetValue(definition, out existing))
            {
                return existing;
            }
            if (creating.Contains(definition))
            {
                // Two singletons that refer to each other: give the one whose properties are still
                // being set.
                if (inConstruction.TryGetValue(definition, out existing))
                {
                    return existing;
                }
                throw Error(definition.Source, "circular reference.");
            }
            creating.Add(definition);
            try
            {
                Type type = ResolveType(definition.TypeName);
                object instance = Activator.CreateInstance(type, true);
                if (definition.Singleton && !(instance is IFactoryObject))
                {
                    inConstruction[definition] = instance;
                }
                foreach (KeyValuePair<string, ValueDefinition> property in definition.Properties)
                {
                    SetProperty(instance, property.Key, property.Value, definition);
                }
                if (!string.IsNullOrEmpty(definition.InitMethod))
                {
                    FindMethod(type, definition.InitMethod, definition).Invoke(instance, null);
                }
                IFactoryObject factoryObject = instance as IFactoryObject;
                object result = factoryObject != null ? factoryObject.GetObject() : instance;
                if (definition.Singleton)
                {
                    singletons[definition] = result;
                    if (!string.IsNullOrEmpty(definition.DestroyMethod))
                    {
                        destroyMethods.Add(new KeyValuePair<object, MethodInfo>(instance, FindMethod(type, definition.DestroyMethod, definition)));
                    }
                }
                return result;
            }
            catch (Exception e)
            {
                Exception cause = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                throw new InvalidOperationException("Spring context: cannot create object '" + definition.Id + "' (" + definition.Source + "): " + cause.Message, cause);
            }
            finally
            {
                creating.Remove(definition);
                inConstruction.Remove(definition);
            }
        }

        private static Type ResolveType(string typeName)
        {
            Type type = Type.GetType(typeName, false);
            if (type == null && !typeName.Contains(","))
            {
                type = AppDomain.CurrentDomain.GetAssemblies()
                    .Select(a => a.GetType(typeName, false))
                    .FirstOrDefault(t => t != null);
            }
            if (type == null)
            {
                throw new TypeLoadException("type '" + typeName + "' not found (write \"Namespace.Type, Assembly\").");
            }
            return type;
        }

        private static MethodInfo FindMethod(Type type, string name, ObjectDefinition definition)
        {
            for (Type current = type; current != null; current = current.BaseType)
            {
                MethodInfo method = current.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    return method;
                }
            }
            throw Error(definition.Source, "type " + type.FullName + " has no method " + name + "() without parameters.");
        }

        private void SetProperty(object instance, string name, ValueDefinition valueDefinition, ObjectDefinition definition)
        {
            const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            string where = definition.Source + ", property '" + name + "'";
            for (Type current = instance.GetType(); current != null; current = current.BaseType)
            {
                PropertyInfo property = current.GetProperties(members).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                if (property != null)
                {
                    object value = ResolveValue(valueDefinition, property.PropertyType, where);
                    MethodInfo setter = property.GetSetMethod(true);
                    if (setter != null)
                    {
                        setter.Invoke(instance, new[] { value });
                        return;
                    }
                    FieldInfo backingField = current.GetField("<" + name + ">k__BackingField", members);
                    if (backingField == null)
                    {
                        throw Error(where, "property of " + current.FullName + " cannot be set.");
                    }
                    backingField.SetValue(instance, value);
                    return;
                }
                FieldInfo field = current.GetField(name, members);
                if (field != null)
                {
                    field.SetValue(instance, ResolveValue(valueDefinition, field.FieldType, where));
                    return;
                }
            }
            throw Error(where, "type " + instance.GetType().FullName + " has no property (or field) of this name.");
        }

        private object ResolveValue(ValueDefinition value, Type target, string where)
        {
            if (value is NullValue)
            {
                if (target.IsValueType && Nullable.GetUnderlyingType(target) == null)
                {
                    throw Error(where, "<null/> given for a " + target.FullName + ".");
                }
                return null;
            }
            ReferenceValue reference = value as ReferenceValue;
            if (reference != null)
            {
                ObjectDefinition referenced;
                if (!definitions.TryGetValue(reference.ObjectName, out referenced))
                {
                    throw Error(where, "refers to '" + reference.ObjectName + "', which is not defined.");
                }
                object result = Resolve(referenced);
                if (result != null && !target.IsInstanceOfType(result))
                {
                    throw Error(where, "object '" + reference.ObjectName + "' is a " + result.GetType().FullName + ", not a " + target.FullName + ".");
                }
                return result;
            }
            LiteralValue literal = value as LiteralValue;
            if (literal != null)
            {
                try
                {
                    return ConvertText(literal.Text, target);
                }
                catch (Exception e)
                {
                    throw Error(where, "cannot convert \"" + literal.Text + "\" to " + target.FullName + ": " + e.Message);
                }
            }
            ListValue list = value as ListValue;
            if (list != null)
            {
                return BuildList(list, target, where);
            }
            return BuildDictionary((DictionaryValue)value, target, where);
        }

        private static object ConvertText(string text, Type target)
        {
            if (target == typeof(string) || target == typeof(object))
            {
                return text;
            }
            string trimmed = text.Trim();
            Type underlying = Nullable.GetUnderlyingType(target);
            if (underlying != null)
            {
                if (trimmed.Length == 0)
                {
                    return null;
                }
                target = underlying;
            }
            if (target.IsEnum)
            {
                return Enum.Parse(target, trimmed, true);
            }
            if (target == typeof(Type))
            {
                return ResolveType(trimmed);
            }
            if (target.IsArray)
            {
                string[] parts = trimmed.Length == 0 ? new string[0] : trimmed.Split(',');
                Array array = Array.CreateInstance(target.GetElementType(), parts.Length);
                for (int i = 0; i < parts.Length; i++)
                {
                    array.SetValue(ConvertText(parts[i].Trim(), target.GetElementType()), i);
                }
                return array;
            }
            if (target.IsPrimitive || target == typeof(decimal) || target == typeof(DateTime))
            {
                return Convert.ChangeType(trimmed, target, CultureInfo.InvariantCulture);
            }
            TypeConverter converter = TypeDescriptor.GetConverter(target);
            if (converter.CanConvertFrom(typeof(string)))
            {
                return converter.ConvertFromInvariantString(trimmed);
            }
            throw new InvalidCastException("no conversion from text to " + target.FullName);
        }

        private object BuildList(ListValue list, Type target, string where)
        {
            Type elementType = target.IsArray ? target.GetElementType() : GenericArgument(target, typeof(IEnumerable<>), 0) ?? typeof(object);
            IList items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
            foreach (ValueDefinition item in list.Items)
            {
                items.Add(ResolveValue(item, elementType, where));
            }
            if (target.IsArray)
            {
                Array array = Array.CreateInstance(elementType, items.Count);
                items.CopyTo(array, 0);
                return array;
            }
            if (target.IsAssignableFrom(items.GetType()))
            {
                return items;
            }
            Type setType = typeof(HashSet<>).MakeGenericType(elementType);
            if (target.IsAssignableFrom(setType))
            {
                return Activator.CreateInstance(setType, items);
            }
            if (target.IsAssignableFrom(typeof(ArrayList)))
            {
                return new ArrayList(items);
            }
            if (!target.IsAbstract && typeof(IList).IsAssignableFrom(target))
            {
                IList collection = (IList)Activator.CreateInstance(target, true);
                foreach (object item in items)
                {
                    collection.Add(item);
                }
                return collection;
            }
            throw Error(where, "a <list> cannot be given to a " + target.FullName + ".");
        }

        private object BuildDictionary(DictionaryValue dictionaryValue, Type target, string where)
        {
            Type keyType = GenericArgument(target, typeof(IDictionary<,>), 0) ?? typeof(object);
            Type valueType = GenericArgument(target, typeof(IDictionary<,>), 1) ?? typeof(object);
            IDictionary dictionary;
            if (target.IsInterface || target.IsAbstract || target == typeof(object))
            {
                Type generic = typeof(Dictionary<,>).MakeGenericType(keyType, valueType);
                if (target.IsAssignableFrom(generic))
                {
                    dictionary = (IDictionary)Activator.CreateInstance(generic);
                }
                else if (target.IsAssignableFrom(typeof(Hashtable)))
                {
                    dictionary = new Hashtable();
                }
                else
                {
                    throw Error(where, "a <dictionary> cannot be given to a " + target.FullName + ".");
                }
            }
            else
            {
                dictionary = Activator.CreateInstance(target, true) as IDictionary;
                if (dictionary == null)
                {
                    throw Error(where, "a <dictionary> cannot be given to a " + target.FullName + ".");
                }
            }
            foreach (KeyValuePair<ValueDefinition, ValueDefinition> entry in dictionaryValue.Entries)
            {
                dictionary[ResolveValue(entry.Key, keyType, where)] = ResolveValue(entry.Value, valueType, where);
            }
            return dictionary;
        }

        /// <summary>The argument at this index of the generic interface (e.g. IEnumerable&lt;&gt;)
        /// that the type is or implements, or null.</summary>
        private static Type GenericArgument(Type type, Type genericInterface, int index)
        {
            Type found = type.IsGenericType && type.GetGenericTypeDefinition() == genericInterface
                ? type
                : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == genericInterface);
            return found == null ? null : found.GetGenericArguments()[index];
        }

        #endregion

        private void DestroySingletons()
        {
            List<KeyValuePair<object, MethodInfo>> toDestroy;
            lock (sync)
            {
                toDestroy = new List<KeyValuePair<object, MethodInfo>>(destroyMethods);
                destroyMethods.Clear();
            }
            for (int i = toDestroy.Count - 1; i >= 0; i--)
            {
                try
                {
                    toDestroy[i].Value.Invoke(toDestroy[i].Key, null);
                }
                catch (Exception)
                {
                    // The process is ending; one failing destroy method must not stop the others.
                }
            }
        }
    }
}
