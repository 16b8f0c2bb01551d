/*
 * Converts an EntityLayoutInfo's column widths between a bracketed, comma-separated string such as
 * "[80,120]" and a list of settings, and edits that list. UpdateCol, InsertCol and DeleteCol all
 * go through DoSettings, which parses ColWidths, applies the change, then writes back both
 * ColCount and ColWidths so the count always matches the stored widths. UpdateCol takes a 1-based
 * column index, while InsertCol and DeleteCol take zero-based positions.
 */
using System.Collections.Generic;
using VALRELIO.Runtime.Metadata.Model.UI;
using System;

namespace VALRELIO.Studio.Controls.Editor.Page.Entity
{
    class EntityColumnSetting
    {
        public int ColumnOrder { get; set; }
        public int ColumnWidth { get; set; }

        public static void UpdateCol(EntityLayoutInfo _entityLayout,int _colIndex, int _width)
        {
            DoSettings(_entityLayout,(settings)=>
                           {
                               // Index is 1-based here: column 1 updates settings[0].
                               settings[_colIndex - 1].ColumnWidth = _width;
                           });
        } 


        public static void InsertCol(EntityLayoutInfo _entityLayout,int _colIndex, int _width)
        {
            DoSettings(_entityLayout,(settings) =>
                                         {
                                             // Position is zero-based; 0 puts the new width first.
                                             // Only widths are written back, so the new item's
                                             // ColumnOrder does not matter.
                                             settings.Insert(_colIndex,
                                                             new EntityColumnSetting() {ColumnWidth = _width});
                                         });
        }

        public static void DeleteCol(EntityLayoutInfo _entityLayout,int _colIndex)
        {
            DoSettings(_entityLayout,(settings) =>
                                         {
                                             // Zero-based position, unlike UpdateCol.
                                             settings.RemoveAt(_colIndex );
                                         });
        }



        public static void ClearColInfo(EntityLayoutInfo _entityLayout)
        {
            _entityLayout.ColCount = 0;
            _entityLayout.ColWidths = "[]";
        }

        /// <summary>
        /// Parse, mutate, then write back both the count and the string, so callers never update
        /// one without the other.
        /// </summary>
        private static void DoSettings( EntityLayoutInfo _entityLayout,Action<List<EntityColumnSetting>> action)
        {
            var settings = ToList( _entityLayout);
            action.Invoke(settings);
            _entityLayout.ColCount = settings.Count;
            _entityLayout.ColWidths = ToString(settings);
        }

        public static List<EntityColumnSetting> ToList(EntityLayoutInfo _entityLayout)
        {

            List<EntityColumnSetting> settings = new List<EntityColumnSetting>();
            // Brackets are stripped, so "[]" becomes "" and yields an empty list. For "[80,120]"
            // the loop gives width 80 with order 0 and width 120 with order 1. int.Parse throws on
            // any non-numeric entry.
            string csstr = _entityLayout.ColWidths.Replace("[", "").Replace("]", "");
            if(csstr=="")
            {
                return settings;
            }
            var  csarr = csstr.Split(new char[] { ',' });
            for (int i = 0; i < csarr.Length; i++)
            {
                EntityColumnSetting css= new EntityColumnSetting() { ColumnOrder = i, ColumnWidth = int.Parse(csarr[i]) };
                settings.Add(css);
            }
            return settings;
        }

        public static string ToString(List<EntityColumnSetting> settings)
        {
            string webStr = "[";
            foreach (var setting in settings)
            {
                webStr += setting.ColumnWidth.ToString() + ",";
            }
            // Each width was followed by a comma, so the last one is trimmed. An empty list gives
            // "[]", the same value ClearColInfo writes. ColumnOrder is not stored.
            webStr = webStr.TrimEnd(new[] { ',' });
            webStr += "]";
            return webStr;
        }
    }
}
