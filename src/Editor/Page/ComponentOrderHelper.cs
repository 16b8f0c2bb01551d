/*
 * Renumbers the Order values of IOrderComponent items held in untyped lists so they run 0, 1, 2 in
 * step with list positions. OrderItems sorts by the existing Order values and rebuilds the list,
 * while Move keeps the current order of the first moved node's owner list and only rewrites the
 * numbers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Controls.Common.Tree;

namespace VALRELIO.Studio.Controls.Editor.Page
{
    public class ComponentOrderHelper
    {

        public static void OrderItems(IList compList)
        {
            bool isNeedOrder = false;
            var comps = from IOrderComponent comp in compList select comp;
            var comps_list = comps.ToList();
            // Stops at the first item whose Order differs from its index; Orders 0, 2, 1 fail at
            // index 1, while 0, 1, 2 leave the list untouched.
            for (int i = 0; i < comps_list.Count; i++)
            {
                if (comps_list[i].Order != i)
                {
                    isNeedOrder = true;
                    break ;
                }
            }
            if (isNeedOrder)
            {
                // The query is lazy, so its items are copied to an array before Clear empties the
                // list it reads from.
                var all = comps.ToArray();
                compList.Clear();
                foreach (IOrderComponent comp in from o in all orderby o.Order select o)
                {
                    // Count before Add equals the item's new index, so Orders 0, 0, 3 become 0, 1,
                    // 2, with ties kept in list order because OrderBy is stable.
                    comp.Order = compList.Count;
                    compList.Add(comp);
                }
            }
        }


        public static void Move(INodeModel[] movedNodes)
        {
            if (movedNodes.Length == 0)
                return;
            var target_node = movedNodes[0];
            var component = (IOwnerAware)target_node.TargetModel;
            var md_list = component.Owner as IList;
            bool isNeedOrder = false;
            foreach (var md in md_list)
            {
                if (md is IOrderComponent)
                {
                    isNeedOrder = true;
                    break ;
                }
            }
            if (isNeedOrder)
            {
                // Each item takes its current list position as its Order, so whatever order the
                // list already has becomes the stored order.
                var comps = (from IOrderComponent comp in component.Owner as IList select comp).ToList();
                for (int i = 0; i < comps.Count; i++)
                {
                    comps[i].Order = i;
                }
            }
        }
        
    }
}
