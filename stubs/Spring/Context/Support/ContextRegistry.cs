// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code).
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Spring.Context.Support
{
    /// <summary>
    /// Gives the program's one application context. The first call reads the running program's
    /// config file (<c>AppDomain.CurrentDomain.SetupInformation.ConfigurationFile</c>):
    /// <code>
    /// &lt;spring&gt;
    ///   &lt;context&gt;
    ///     &lt;resource uri="config://spring/objects"/&gt;     (the &lt;objects&gt; element inline under &lt;spring&gt;)
    ///     &lt;resource uri="file://objects-sante.xml"/&gt;    (relative to the program's folder, or absolute)
    ///     &lt;resource uri="assembly://Assembly/Namespace/File.xml"/&gt;  (an embedded resource)
    ///   &lt;/context&gt;
    ///   &lt;objects xmlns="http://www.springframework.net"&gt; ... &lt;/objects&gt;
    /// &lt;/spring&gt;
    /// </code>
    /// and builds the context from the object definitions of every resource, in order; later calls
    /// give the same context. A failure is thrown to the caller and the next call tries again.
    /// </summary>
    public static class ContextRegistry
    {
        private static readonly object sync = new object();
        private static IApplicationContext context;

        public static IApplicationContext GetContext()
        {
            lock (sync)
            {
                if (context == null)
                {
                    context = Build();
                }
                return context;
            }
        }

        private static IApplicationContext Build()
        {
            string configFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            if (string.IsNullOrEmpty(configFile) || !File.Exists(configFile))
            {
                throw new InvalidOperationException("Spring context: the program's config file '" + configFile + "' does not exist.");
            }
            XmlDocument config = new XmlDocument();
            config.Load(configFile);
            XmlElement contextElement = XmlApplicationContext.Child(config.DocumentElement, "spring", "context");
            if (contextElement == null)
            {
                throw new InvalidOperationException("Spring context: " + configFile + " has no <spring><context> section.");
            }
            List<string> uris = new List<string>();
            foreach (XmlNode node in contextElement.ChildNodes)
            {
                XmlElement resource = node as XmlElement;
                if (resource != null && resource.LocalName == "resource")
                {
                    uris.Add(resource.GetAttribute("uri"));
                }
            }
            if (uris.Count == 0)
            {
                throw new InvalidOperationException("Spring context: <spring><context> in " + configFile + " names no <resource uri=\"...\"/>.");
            }
            return new XmlApplicationContext(config, uris);
        }
    }
}
