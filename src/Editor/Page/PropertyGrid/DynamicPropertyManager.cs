/*
 * Holds the process-wide property configuration for the page editor. LoadPropertyConfig runs once:
 * it attaches editor and converter attributes to two model types, reads CompProperties.xml from
 * Resources\Config beside the assembly into ComponentDescrip keyed by component type, then copies
 * each matching type's property names and defaults into CompPropertyRegistry. GetProperties turns
 * a descriptor into a cached PropertyDescriptorCollection of XmlPropertyDescriptor objects for the
 * grid. GetPropType resolves the type names the configuration uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.IO;
using System.Xml;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Editor.Page.PropertyGrid
{
    public class DynamicPropertyManager
    {
        /// <summary>
        /// Read for CurrentCulture when typed defaults are parsed during loading, so it must be
        /// assigned before LoadPropertyConfig runs.
        /// </summary>
        public static StudioContext context;

        /// <summary>
        /// Cache keyed by descriptor instance. ComponentDescriptor does not override equality, so
        /// lookups match by reference.
        /// </summary>
        private readonly static IDictionary<ComponentDescriptor, PropertyDescriptorCollection> _properties
            = new Dictionary<ComponentDescriptor, PropertyDescriptorCollection>();

        private static IDictionary<string, ComponentDescriptor> componentDescrip;

        private static bool loaded = false;

        public static IDictionary<string, ComponentDescriptor> ComponentDescrip
        {
            get
            {
                // Created lazily, so readers see an empty dictionary rather than null before
                // loading.
                if (componentDescrip == null)
                {
                    componentDescrip = new Dictionary<string, ComponentDescriptor>();
                }
                return componentDescrip;
            }
        }

        static void loadEditor()
        {

            EditorAttribute editorAtt = new EditorAttribute(typeof(VALRELIO.Studio.Controls.Editor.Page.PropertyGrid.Editor.MultiFieldEditor), typeof(System.Drawing.Design.UITypeEditor));
            TypeConverterAttribute converterAtt = new TypeConverterAttribute(typeof(VALRELIO.Studio.Controls.Editor.Page.PropertyGrid.Editor.MultiFieldConverter));
            // The registration goes through TypeDescriptor, so any grid that later asks
            // TypeDescriptor for MultilingualField's editor or converter gets the MultiField pair.
            // The same holds for MenuInfo below.
            TypeDescriptor.AddAttributes(typeof(MultilingualField), new Attribute[] { editorAtt, converterAtt });

            editorAtt = new EditorAttribute(typeof(VALRELIO.Studio.Controls.Editor.Page.PropertyGrid.Editor.MenuInfoEditor), typeof(System.Drawing.Design.UITypeEditor));
            converterAtt = new TypeConverterAttribute(typeof(VALRELIO.Studio.Controls.Editor.Page.PropertyGrid.Editor.MenuInfoConverter));
            TypeDescriptor.AddAttributes(typeof(VALRELIO.Runtime.Metadata.Model.UI.Menu.MenuInfo), new Attribute[] { editorAtt, converterAtt });
        }


        public static void LoadPropertyConfig()
        {
            // loaded is set only after a call that returns normally. A call that throws leaves it
            // false.
            if (!loaded)
            {
                loadEditor();
                DirectoryInfo destFolder = PathUtils.GetCurrentAssemblyFolder();
                string fileName = Path.Combine(destFolder.ToString(), @"Resources\Config\CompProperties.xml");
                XmlDocument doc = new XmlDocument();
                // A null resolver keeps the document from fetching external DTDs or entities while
                // it loads.
                doc.XmlResolver = null;
                doc.Load(fileName);

                foreach (XmlNode componentsNode in doc.ChildNodes)
                {
                    if (componentsNode.Name != "components")
                    {
                        continue;
                    }

                    foreach (XmlNode componentNode in componentsNode.ChildNodes)
                    {
                        if (componentNode.Name == "component")
                        {
                            ComponentDescriptor component = new ComponentDescriptor(componentNode);
                            // Dictionary.Add throws if two components share a type or one has no
                            // type attribute.
                            ComponentDescrip.Add(component.CompType, component);
                        }
                    }
                }
                BuildPropertyDictionary();
            }
            loaded = true;
        }




        /// <summary>
        /// For each ComponentType name that has a configured component, registers a list of
        /// ComponentPropertyInfo carrying only the name and default. Configured types that are not
        /// enum names are never registered. A type that is already registered keeps its existing
        /// list.
        /// </summary>
        private static void BuildPropertyDictionary()
        {
            string[] componentTypes = Enum.GetNames(typeof(ComponentType));
            for (int i = 0; i < componentTypes.Length; i++)
            {
                if (ComponentDescrip.ContainsKey(componentTypes[i]))
                {
                    IList<ComponentPropertyInfo> props = new List<ComponentPropertyInfo>();
                    ComponentDescriptor comp = ComponentDescrip[componentTypes[i]];
                    foreach (KeyValuePair<string, PropGridPropertyDescritor> val in comp.Properties)
                    {
                        ComponentPropertyInfo prop = new ComponentPropertyInfo();
                        prop.Name = val.Value.Name;
                        prop.DefaultValue = val.Value.DefaultValue;
                        props.Add(prop);
                    }
                    ComponentType cType = (ComponentType)Enum.Parse(typeof(ComponentType), componentTypes[i]);
                    if (!CompPropertyRegistry.PropertyRegisted.ContainsKey(cType))
                    {
                        CompPropertyRegistry.PropertyRegisted.Add(cType, props);
                    }
                }
            }
        }

        /// <summary>
        /// The collection is built on the first request for a descriptor, and the same cached
        /// instance is returned afterwards. Later changes to the descriptor's Properties are
        /// therefore not reflected. Property order follows the dictionary's enumeration.
        /// </summary>
        public static PropertyDescriptorCollection GetProperties(ComponentDescriptor componentDescrip)
        {
            PropertyDescriptorCollection list;
            _properties.TryGetValue(componentDescrip, out list);
            if (list == null)
            {
                List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
                foreach (PropGridPropertyDescritor propDes in componentDescrip.Properties.Values)
                {
                    properties.Add(new XmlPropertyDescriptor(propDes));
                }
                list = new PropertyDescriptorCollection(properties.ToArray());
                _properties[componentDescrip] = list;
            }
            return list;
        }

        /// <summary>
        /// Tries the name as given, then with the Ext.Net or VALRELIO.Runtime.Metadata assembly
        /// appended; throws if none resolves.
        /// </summary>
        public static Type GetPropType(string typeName)
        {
            if (string.IsNullOrEmpty(typeName))
            {
                throw new ArgumentNullException();
            }

            // A bare name resolves here only for types in the calling assembly or the core
            // library, for example System.String. The test below looks for Ext.Net anywhere in the
            // name, not only as a prefix.
            Type propType = Type.GetType(typeName);
            //取Type时，如果是程序集中的类型，需要加上程序集名称
            if (propType == null)
            {
                if (typeName.IndexOf("Ext.Net") > -1)
                {
                    propType = Type.GetType(typeName + ",Ext.Net");
                }
                else
                {
                    propType = Type.GetType(typeName + ",VALRELIO.Runtime.Metadata");
                }
            }

            if (propType == null)
            {
                // An unresolved name raises ArgumentNullException naming the configured type. The
                // same exception surfaces from PropertyType and from default-value parsing.
                throw new ArgumentNullException("Type", "配置文件使用了系统无法识别的<type>" + typeName);
            }
            return propType;
        }
    }


}
