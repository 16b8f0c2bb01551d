/*
 * Reads one <component> element of the property configuration XML into a descriptor that holds its
 * property definitions by name and its event names in order. The constructor checks the element
 * name and takes the optional type attribute as CompType. LoadAll then follows the inherited chain
 * first and loads the element's own <properties> and <events> afterwards, so its own definitions
 * land last. Typed defaults are parsed through DynamicPropertyManager, whose static context must
 * be set before such a default is read.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid
{
    public class ComponentDescriptor
    {
        /// <summary>
        /// Keyed by property name. A later definition with the same name replaces the earlier one,
        /// which lets a component override what it inherits.
        /// </summary>
        private IDictionary<string, PropGridPropertyDescritor> _properties;
        /// <summary>
        /// Events are only appended, so an event declared by both a base and a derived component
        /// appears twice, base first.
        /// </summary>
        private IList<IEventDescriptor> _events;

        public ComponentDescriptor(XmlNode componentNode)
        {
            _properties = new Dictionary<string, PropGridPropertyDescritor>();
            _events = new List<IEventDescriptor>();
            if (componentNode.Name != "component")
            {
                throw new ArgumentException("XmlNode must be a component!");
            }

            // Without a type attribute CompType stays null, and the manager's Dictionary.Add of
            // this descriptor then throws for the null key.
            XmlAttribute att = componentNode.Attributes["type"];
            if (att != null)
            {
                this.CompType = att.Value;
            }

            LoadAll(componentNode);
        }

        private void LoadAll(XmlNode componentNode)
        {
            XmlAttribute att = componentNode.Attributes["inherited"];
            if (att != null)
            {
                string typeName = att.Value;
                // Recursion happens before this element's children are read, so base definitions
                // come first. The base must be a direct child of the root <components> element
                // with a matching type attribute. If none matches, null is passed to LoadAll, and
                // a chain that loops recurses without end.
                XmlNode inheritedCompNode = componentNode.OwnerDocument.SelectSingleNode("/components/component[@type='" + typeName + "']");
                LoadAll(inheritedCompNode);
            }

            foreach (XmlNode node in componentNode.ChildNodes)
            {
                if (node.Name == "properties")
                {
                    LoadProperties(node);
                }
                else if (node.Name == "events")
                {
                    LoadEvents(node);
                }
            }
        }

        public string CompType { get; set; }

        public IDictionary<string, PropGridPropertyDescritor> Properties
        {
            get
            {
                return _properties;
            }
        }

        public IList<IEventDescriptor> Events
        {
            get
            {
                return _events;
            }
        }

        private void LoadProperties(XmlNode propertiesNode)
        {
            foreach (XmlNode proNode in propertiesNode.ChildNodes)
            {
                if (proNode.Name != "property")
                {
                    continue;
                }

                PropGridPropertyDescritor propDes = new PropGridPropertyDescritor();
                XmlNode defaultValueNode = null;
                foreach (XmlNode childNode in proNode.ChildNodes)
                {
                    switch (childNode.Name)
                    {
                        case "name":
                            propDes.Name = childNode.InnerText;
                            break;
                        case "type":
                            propDes.Type = childNode.InnerText;
                            break;
                        case "description":
                            propDes.Description = childNode.InnerText;
                            break;
                        case "category":
                            propDes.Category = childNode.InnerText;
                            break;
                        case "defaultValue":
                            // The default is only remembered here and parsed after the loop, so
                            // <defaultValue> may come before <type> inside a property.
                            defaultValueNode = childNode;
                            break;
                        case "readOnly":
                            // bool.Parse accepts true or false in any letter case and throws
                            // FormatException otherwise, which aborts the whole load.
                            propDes.ReadOnly = bool.Parse(childNode.InnerText);
                            break;
                        case "editor":
                            propDes.Editor = childNode.InnerText;
                            break;
                        case "displayName":
                            propDes.DisplayName = childNode.InnerText;
                            break;
                        case "typeConverter":
                            propDes.TypeConverter = childNode.InnerText;
                            break;

                        case "editorParam":
                            propDes.EditorParam = childNode.InnerText;
                            break;
                    }
                }

                //解析默认值
                if (defaultValueNode != null && !string.IsNullOrEmpty(propDes.Type))
                {
                    // GetPropType throws for a name it cannot resolve, and ConvertFromString
                    // throws for text that is invalid for the type. Example: type System.Int32
                    // with default 5 stores the boxed integer 5, while with no type the text "5"
                    // stays a string.
                    Type type = DynamicPropertyManager.GetPropType(propDes.Type);
                    System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(type);
                    if (converter != null)
                    {
                        propDes.DefaultValue = converter.ConvertFromString(null,DynamicPropertyManager.context.CurrentCulture, defaultValueNode.InnerText);
                    }

                }
                else if (defaultValueNode != null)
                {
                    propDes.DefaultValue = defaultValueNode.InnerText;
                }

                // A property without <name> leaves Name null, and this lookup throws
                // ArgumentNullException. A repeated name keeps the last definition.
                if (_properties.ContainsKey(propDes.Name))
                {
                    _properties[propDes.Name] = propDes;
                }
                else
                {
                    _properties.Add(propDes.Name, propDes);
                }
            }
        }

        private void LoadEvents(XmlNode eventsNode)
        {
            foreach (XmlNode eventNode in eventsNode.ChildNodes)
            {
                if (eventNode.Name != "event")
                {
                    continue;
                }

                // Only <name> is read. An event without it is still added, with a null Name.
                DefaultEventDescriptor eventDes = new DefaultEventDescriptor();

                foreach (XmlNode childNode in eventNode.ChildNodes)
                {
                    switch (childNode.Name)
                    {
                        case "name":
                            eventDes.Name = childNode.InnerText;
                            break;
                    }
                }

                _events.Add(eventDes);
            }

        }

    }

    /// <summary>
    /// Plain record of one configured property. Type, editor and converter names stay strings until
    /// XmlPropertyDescriptor resolves them.
    /// </summary>
    public class PropGridPropertyDescritor
    {
        public string Name
        {
            get;
            set;
        }

        public string Type
        {
            get;
            set;
        }

        public string Description
        {
            get;
            set;
        }

        public string Category
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the converted value when the property has a type, the raw text when it has none,
        /// and null when no default is configured.
        /// </summary>
        public object DefaultValue
        {
            get;
            set;
        }

        public string Editor
        {
            get;
            set;
        }

        public bool ReadOnly
        {
            get;
            set;
        }

        public string DisplayName
        {
            get;
            set;
        }

        public string TypeConverter
        {
            get;
            set;
        }

        public string EditorParam
        {
            get;
            set;
        }
    }

    public class DefaultEventDescriptor : IEventDescriptor
    {
        #region IEventDescriptor 成员

        #region IEventDescriptor 成员

        public string Name
        {
            get;
            set;
        }

        #endregion

        #endregion
    }
}
