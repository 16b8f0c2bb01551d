/*
 * Static helpers for studio editor controls. They find the editor control that encloses a given
 * control, and build names that avoid existing ones by adding a growing numeric suffix. They also
 * derive a database column name from a property name and keep a bound text control in step with it
 * when the property is renamed, match strings against case-insensitive wildcards, and reject
 * duplicate names by showing an error and reloading the control's bindings.
 * SynchronousPropertyColumnName relies on GetPropertyColumnName, and IsMatch relies on
 * CompareWildcard. No state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Runtime.Metadata.Model.Service;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Runtime.Metadata.Model.Enumeration;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Metadata.Utils;

namespace VALRELIO.Studio.Editor.Utils
{
    public static partial class EditorUtils
    {
        /// <summary>
        /// Starts at ctrl.Parent, so ctrl itself is never returned even when it is an editor.
        /// Returns the nearest enclosing StudioModelEditorBaseCtrl, or null once the top of the
        /// control tree is passed.
        /// </summary>
        public static StudioModelEditorBaseCtrl GetParentEditor(Control ctrl)
        {
            Control parent = ctrl.Parent;

            while (parent != null)
            {
                if (parent is StudioModelEditorBaseCtrl)
                {
                    return parent as StudioModelEditorBaseCtrl;
                }

                parent = parent.Parent;
            }

            return null;
        }

       

        /// <summary>
        /// Returns baseName unchanged when no item has that exact name (case-sensitive). Otherwise
        /// it tries baseName1, baseName2 and so on, rescanning the whole array after each change.
        /// For example, names {"Field", "Field1"} with base "Field" give "Field2".
        /// </summary>
        public static string GetUniqueName(this IMetadataObject[] metadatas, string baseName)
        {
            string uniqueName = baseName;
            bool exist = true;
            int suffix = 0;
            while (exist)
            {
                exist = false;
                foreach (var item in metadatas)
                {
                    if (item.Name == uniqueName)
                    {
                        exist = true;
                        suffix++;
                        uniqueName = baseName + suffix;
                        break;
                    }
                }
            }

            return uniqueName;
        }

        /// <summary>
        /// The first candidate is already baseName + "1", so the result always carries a suffix. A
        /// collision on baseName1 rebuilds the same candidate on the first increment, so the next
        /// pass matches again and moves on. For example, {"Col1"} with base "Col" gives "Col2".
        /// </summary>
        public static string GetUniqueStr(string[] existFullNames, string baseName)
        {
            string uniqueName = baseName + "1";
            bool exist = true;
            int suffix = 0;
            while (exist)
            {
                exist = false;
                foreach (var item in existFullNames)
                {
                    if (item == uniqueName)
                    {
                        exist = true;
                        suffix++;
                        uniqueName = baseName + suffix;
                        break;
                    }
                }
            }

            return uniqueName;
        }

        /// <summary>
        /// Runs only for persistent or link properties that sit inside a persistent entity.
        /// e.OldValue and e.NewValue must be non-null because ToString is called on them.
        /// </summary>
        public static void SynchronousPropertyColumnName(IPropertyInfo prop, Control tb, PropertyChangedArgs e, bool IsManyToOneLinkProp = false)
        {
            if (!(prop is IPersistentPropertyInfo) && !(prop is ILinkPropertyInfo))
            {
                return;
            }
            IPersistentEntityInfo parent = prop.GetParent<PersistentEntityInfo>();
            if (parent == null)
            {
                return;
            }

            // Holds the distinct, non-empty column names of every persistent and link property of
            // the entity. GetPropertyColumnName uses them only to keep a truncated name unique.
            IList<string> propNames = new List<string>();

            foreach (var item in parent.GetAllPersistentProperties())
            {
                if (!string.IsNullOrEmpty(item.ColumnName) && !propNames.Contains(item.ColumnName))
                {
                    propNames.Add(item.ColumnName);
                }
            }
            foreach (var item in parent.GetAllLinkProperties())
            {
                if (!string.IsNullOrEmpty(item.ColumnName) && !propNames.Contains(item.ColumnName))
                {
                    propNames.Add(item.ColumnName);
                }
            }
            // This is the column name the old property name would have produced. With
            // IsManyToOneLinkProp set it is recomputed with the "_ID" rule, so it is compared
            // against a name built the same way.
            var oldColumnName = GetPropertyColumnName(propNames.ToArray(), e.OldValue.ToString().Trim());
            if(IsManyToOneLinkProp)
            {
                oldColumnName = GetPropertyColumnName(propNames.ToArray(), e.OldValue.ToString().Trim(),true);
            }
            // The column is renamed only when the text box is empty or still shows the derived
            // name. A column name the user typed by hand is left alone.
            if (string.IsNullOrEmpty(tb.Text) || tb.Text.Trim() == oldColumnName)
            {
                var newColumnName = GetPropertyColumnName(propNames.ToArray(), e.NewValue.ToString().Trim());
                if (IsManyToOneLinkProp)
                {
                    newColumnName = GetPropertyColumnName(propNames.ToArray(), e.NewValue.ToString().Trim(), true);
                }
                // The concrete PersistentPropertyInfo class is tested here. A persistent property
                // of another implementing type that is not a link therefore reaches the exception.
                if (prop is PersistentPropertyInfo)
                {
                    (prop as PersistentPropertyInfo).ColumnName = newColumnName; ;
                }
                else if (prop is ILinkPropertyInfo)
                {
                    (prop as ILinkPropertyInfo).ColumnName = newColumnName;
                }
                else
                {
                    // The exception message includes the property's name.
                    throw new Exception(string.Format("属性【{0}】同步对应字段出错！", prop.Name));
                }
                // The text box is updated after the property, so both show the same new column
                // name.
                tb.Text = newColumnName;
            }
        }

        /// <summary>
        /// The "_ID" suffix is added before the length check, so it counts toward the 30-character
        /// limit. A derived name over 30 characters is cut to its first 30 and made unique against
        /// existNames; shorter names are returned without any uniqueness check.
        /// </summary>
        public static string GetPropertyColumnName(string[] existNames, string propName, bool IsManyToOneLinkProp = false)
        {
            string name = Metadata.Model.Converter.EntityToTableBuilder.PropertyNameToColumnName(propName);
            if (IsManyToOneLinkProp && (!name.EndsWith("_ID")))
            {
                name += "_ID";
            }
            if (!string.IsNullOrEmpty(name) && name.Length > 30)
            {
                name = Metadata.Utils.ModelUtils.GetTbElementUniqueStr(existNames, name.Substring(0, 30));
            }
            return name;
        }

        /// <summary>
        /// Builds a new array of four fixed type names on every call, sorted with the default
        /// string comparer.
        /// </summary>
        public static string[] GetSysRuntimeClass()
        {
            List<string> sysRtClasses = new List<string>();
            sysRtClasses.Add("VALRELIO.Runtime.Biz.Query.Criteria");
            sysRtClasses.Add("VALRELIO.Runtime.Biz.Query.Filter");
            sysRtClasses.Add("VALRELIO.Runtime.Biz.Service.IPagedList");
            sysRtClasses.Add("VALRELIO.Runtime.DataObject.Entity.IEntity");
            string[] sysRt = sysRtClasses.ToArray();
            Array.Sort(sysRt);
            return sysRt;
        }

        /// <summary>
        /// A null or empty pattern matches everything. A trailing '*' is always added, so the
        /// pattern matches a prefix; with wildStart a leading '*' is added too, so it matches a
        /// substring. For example, "Order" with "rd" becomes "*rd*" and matches, but with wildStart
        /// false it becomes "rd*" and does not. Any exception, such as one from a null s, yields
        /// false.
        /// </summary>
        public static bool IsMatch(string s, string pattern, bool wildStart = true)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return true;
            }
            try
            {
                if (!pattern.EndsWith("*"))
                {
                    pattern += "*";
                }
                if (wildStart)
                {
                    if (!pattern.StartsWith("*"))
                    {
                        pattern = "*" + pattern;
                    }
                }
                return CompareWildcard(s, pattern, true);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// '?' matches any single character and '*' matches any run of characters. At a '*', the
        /// rest of the pattern is tried recursively against each remaining suffix of the string.
        /// For example, "abc" against "a*c" tries "bc" against "c" (no match), then "c" against "c"
        /// (match).
        /// </summary>
        public static bool CompareWildcard(string wildString, string pattern, bool ignoreCase)
        {

            int r = 0, i = 0;
            for (i = 0; i != wildString.Length; i++)
            {
                // The pattern ran out while characters remain, so there is no match.
                if (r >= pattern.Length)
                    return false;
                switch (pattern[r])
                {
                    case '?':
                        break;
                    case '*':
                        // A '*' at the end of the pattern accepts whatever is left of the string.
                        if (r + 1 == pattern.Length)
                            return true;
                        while (i != wildString.Length)
                        {
                            if (CompareWildcard(wildString.Substring(i), pattern.Substring(r + 1), ignoreCase))
                                return true;
                            i++;
                        }
                        return false;
                    default:
                        if (!ignoreCase && wildString[i] != pattern[r])
                            return false;
                        if (ignoreCase && char.ToLower(wildString[i]) != char.ToLower(pattern[r]))
                            return false;
                        break;
                }
                r++;
            }

            if (i == wildString.Length)
            {
                // Leftover pattern made only of '*' still counts as a match; for example, "ab"
                // matches "ab**".
                if ((r == pattern.Length || pattern.Substring(r).Replace("*", "") == ""))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Passes when metadata is null or the name is unchanged. It checks only when the owner is
        /// an IMetadataList. On a duplicate it shows message and calls ReadValue on every binding
        /// of control, which puts the source value back into the control, and then returns false.
        /// </summary>
        public static bool ValidatMetadataListItemUnique(Control control, IMetadataObject metadata, string newName,string message)
        {
            if (metadata == null || metadata.Name == newName) return true;
            IOwnerAware metalist = metadata.Owner;
            if (metalist != null && metalist is IMetadataList)
            {
                if (((IMetadataList)metalist).ContainsKey(newName))
                {
                    UIUtils.ShowError(message);
                    foreach (var item in control.DataBindings)
                    {
                        var binding = item as Binding;
                        if (binding != null)
                        {
                            binding.ReadValue();
                        }
                    }
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Unlike the other overload, this one does not skip an unchanged name. The caller must
        /// leave the edited object out of metadataList, or its own name counts as a duplicate.
        /// </summary>
        public static bool ValidatMetadataListItemUnique(Control control, IMetadataObject[] metadataList, string newName, string message)
        {
            foreach (var metadata in metadataList)
            {
                if (metadata.Name == newName)
                {
                    UIUtils.ShowError(message);
                    foreach (var item in control.DataBindings)
                    {
                        var binding = item as Binding;
                        if (binding != null)
                        {
                            binding.ReadValue();
                        }
                    }
                    return false;
                }
            }

            return true;
        }
    }
}
