// Stand-in replacement for Spring.NET, written for this project (not Spring.NET's code).
using System.Configuration;
using System.Xml;

namespace Spring.Context.Support
{
    /// <summary>
    /// Section handler to declare the <c>spring/context</c> and <c>spring/objects</c> sections in a
    /// config file's &lt;configSections&gt; (an undeclared section makes System.Configuration refuse the
    /// whole file). It returns the section's XML as is; <see cref="ContextRegistry"/> reads the file
    /// itself.
    /// <code>
    /// &lt;sectionGroup name="spring"&gt;
    ///   &lt;section name="context" type="Spring.Context.Support.SpringConfigSectionHandler, Spring"/&gt;
    ///   &lt;section name="objects" type="Spring.Context.Support.SpringConfigSectionHandler, Spring"/&gt;
    /// &lt;/sectionGroup&gt;
    /// </code>
    /// </summary>
    public class SpringConfigSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }
}
