// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using NHibernate;
using NHibernate.Cfg;
using Spring.Objects.Factory;

namespace Spring.Data.NHibernate
{
    /// <summary>
    /// Builds one NHibernate <see cref="ISessionFactory"/> from its properties; as an
    /// <see cref="IFactoryObject"/>, its definition's id (or a <c>ref</c> to it) gives that factory.
    /// <list type="bullet">
    /// <item><see cref="HibernateProperties"/>: NHibernate settings (a leading "hibernate." is dropped
    /// from keys). Unless given, <c>current_session_context_class</c> is
    /// <see cref="ThreadBoundSessionContext"/>.</item>
    /// <item><see cref="MappingAssemblies"/>: names of assemblies whose every embedded resource
    /// ending in ".hbm.xml" is added.</item>
    /// <item><see cref="MappingResources"/>: <c>assembly://AssemblyName/pattern</c> adds the embedded
    /// ".hbm.xml" resources whose name starts with the pattern (or matches it, when it holds '*');
    /// <c>file://path</c> adds one mapping file (relative to the program's folder).</item>
    /// </list>
    /// </summary>
    public class LocalSessionFactoryObject : IFactoryObject
    {
        private readonly object sync = new object();
        private ISessionFactory sessionFactory;

        public IDictionary<string, string> HibernateProperties { get; set; }

        public string[] MappingAssemblies { get; set; }

        public string[] MappingResources { get; set; }

        /// <summary>The NHibernate configuration used, once the factory is built.</summary>
        public Configuration Configuration { get; private set; }

        public object GetObject()
        {
            lock (sync)
            {
                if (sessionFactory == null)
                {
                    sessionFactory = Build();
                }
                return sessionFactory;
            }
        }

        private ISessionFactory Build()
        {
            Configuration configuration = new Configuration();
            if (HibernateProperties != null)
            {
                foreach (KeyValuePair<string, string> setting in HibernateProperties)
                {
                    string key = setting.Key.StartsWith("hibernate.", StringComparison.Ordinal)
                        ? setting.Key.Substring("hibernate.".Length)
                        : setting.Key;
                    configuration.SetProperty(key, setting.Value);
                }
            }
            if (!configuration.Properties.ContainsKey(global::NHibernate.Cfg.Environment.CurrentSessionContextClass))
            {
                configuration.SetProperty(global::NHibernate.Cfg.Environment.CurrentSessionContextClass,
                    typeof(ThreadBoundSessionContext).AssemblyQualifiedName);
            }
            if (MappingAssemblies != null)
            {
                foreach (string assemblyName in MappingAssemblies)
                {
                    configuration.AddAssembly(Assembly.Load(assemblyName.Trim()));
                }
            }
            if (MappingResources != null)
            {
                foreach (string resource in MappingResources)
                {
                    AddMappingResource(configuration, resource.Trim());
                }
            }
            Configuration = configuration;
            return configuration.BuildSessionFactory();
        }

        private static void AddMappingResource(Configuration configuration, string resource)
        {
            const string assemblyScheme = "assembly://";
            const string fileScheme = "file://";
            if (resource.StartsWith(assemblyScheme, StringComparison.OrdinalIgnoreCase))
            {
                string rest = resource.Substring(assemblyScheme.Length);
                int slash = rest.IndexOf('/');
                string assemblyName = slash < 0 ? rest : rest.Substring(0, slash);
                string pattern = slash < 0 ? "" : rest.Substring(slash + 1);
                Assembly assembly = Assembly.Load(assemblyName);
                Regex match = pattern.Contains("*")
                    ? new Regex("^" + Regex.Escape(pattern).Replace(@"\*", ".*") + "$")
                    : new Regex("^" + Regex.Escape(pattern));
                string[] names = assembly.GetManifestResourceNames()
                    .Where(n => n.EndsWith(".hbm.xml", StringComparison.OrdinalIgnoreCase) && match.IsMatch(n))
                    .OrderBy(n => n, StringComparer.Ordinal)
                    .ToArray();
                if (names.Length == 0)
                {
                    throw new MappingException("No embedded .hbm.xml resource of assembly " + assemblyName + " matches " + resource);
                }
                foreach (string name in names)
                {
                    configuration.AddResource(name, assembly);
                }
            }
            else if (resource.StartsWith(fileScheme, StringComparison.OrdinalIgnoreCase))
            {
                configuration.AddFile(ResolvePath(resource.Substring(fileScheme.Length)));
            }
            else
            {
                throw new MappingException("Mapping resource '" + resource + "' must start with assembly:// or file://");
            }
        }

        private static string ResolvePath(string path)
        {
            if (path.StartsWith("~/", StringComparison.Ordinal))
            {
                path = path.Substring(2);
            }
            return Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
        }
    }
}
