/*
 * Keeps one shared instance of each locate style, created once in the static constructor, and
 * returns the instance whose StyleType matches the requested one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Studio.Controls.Common.LocateMetadata
{
    internal class MetadataLocateFactory
    {
        private static List<IMetadataLocate> _metadataLocateStyleConstructor;

        static MetadataLocateFactory()
        {
            _metadataLocateStyleConstructor = new List<IMetadataLocate>();
            _metadataLocateStyleConstructor.Add(new RightClickMenu());
            _metadataLocateStyleConstructor.Add(new SuspensionPane());
        }

        public static IMetadataLocate GetStyleConstructor(StyleConstructorType defaultStyle = StyleConstructorType.RightClickMenu)
        {
            // First throws InvalidOperationException when no registered instance has the requested
            // style. Only RightClickMenu and SuspensionPane are registered.
            return _metadataLocateStyleConstructor.ToArray().Where(styleConstructor => styleConstructor.StyleType.Equals(defaultStyle)).First();
        }
    }
}
