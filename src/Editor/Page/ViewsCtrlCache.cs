/*
 * Caches editor controls per page. GetInstance keys a child ViewsCtrlCache by the IPageInfo that
 * owns a metadata object. Each child holds at most one control per exact type. AddCtrlToContainer
 * fetches or creates that control and shows it in a panel, and RemoveInstance resets the tree
 * controls before dropping a page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Page
{
   public sealed class ViewsCtrlCache
   {
       /// <summary>
       /// A null page key makes ContainsKey throw an ArgumentNullException.
       /// </summary>
       private Dictionary<IPageInfo,ViewsCtrlCache> instances = new Dictionary<IPageInfo, ViewsCtrlCache>();
       private List<StudioModelEditorBaseCtrl> _ctrls = new List<StudioModelEditorBaseCtrl>();
       
      public ViewsCtrlCache()
       {
       }

       public ViewsCtrlCache GetInstance(IMetadataObject metaData)
        {
            var pageInfo = MetadataUtils.GetParent<IPageInfo>(metaData);
            if (!instances.ContainsKey(pageInfo))
            {
                // Creates the child cache the first time a page is asked for.
                instances.Add(pageInfo, new ViewsCtrlCache());
            }
            return instances[pageInfo];
        }

       public void RemoveInstance(IPageInfo key)
       {
           if (instances.ContainsKey(key))
           {
               ViewsCtrlCache cca = instances[key];
               // Tree containers get InitTree(null, false) before the page is removed. The
               // controls are not disposed here.
               foreach (Control cc in cca._ctrls)
               {
                   if (cc is TreeContainerBaseCtrl)
                   {
                       (cc as TreeContainerBaseCtrl).InitTree(null,false);
                   }
               }

               instances.Remove(key);
           }
       }

        public T GetEditorCtrl<T>() where T : StudioModelEditorBaseCtrl
        {
            // Controls are matched by exact type, so a T and a subclass of T are cached
            // separately.
            if (!_ctrls.Any(c => c.GetType() == typeof(T)))
            {
                // Needs a public parameterless constructor, otherwise a MissingMethodException is
                // thrown.
                T t = Activator.CreateInstance<T>();
                _ctrls.Add(t);
                return t;
            }
            // Single would throw if two matched, but a type is only added when none matches.
            return (T) _ctrls.Single(c => c.GetType() == typeof(T));
        }

       public void AddBaseCtrl<T>(StudioModelEditorBaseCtrl mebc,Panel container) where T:StudioModelEditorBaseCtrl
       {
           // The panel is only rebuilt when its first control differs. Controls.Clear removes the
           // old controls without disposing them.
           if (container.Controls.Count==0 ||container.Controls[0]!=mebc)
           {
               container.Controls.Clear();
               container.Controls.Add(mebc);
           }
       }
       public  T AddCtrlToContainer<T>(IMetadataObject key, Panel container) where T : StudioModelEditorBaseCtrl
       {
           // Uses the child cache of the key's page, so each page keeps its own controls.
           T controlCreate = this.GetInstance(key).GetEditorCtrl<T>();
           if (controlCreate != null)
           {
               AddBaseCtrl<T>(controlCreate, container);
           }
           return controlCreate;
       }
   }
}
