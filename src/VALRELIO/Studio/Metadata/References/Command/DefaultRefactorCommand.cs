/*
 * Computes and applies a rename across all root metadata in the design-time engine. GetChanges
 * turns each description into a list of string values to rewrite: the edited value itself,
 * full-name references (matched by ReferenceManager.IsReference), and bare member names under
 * objects that reference the target. PreviewChange reports every change except the self edits
 * through the handler. Excute recomputes the list, writes each value through its property setter,
 * and then saves every touched root once. Both read the current engine state, so a preview taken
 * before other edits may differ from what Excute writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Metadata.References.Process;

namespace VALRELIO.Studio.Metadata.References.Command
{
    /// <summary>
    /// 按名称重构：修改元数据本身的值，并把引用它的元数据中的旧名称改为新名称。
    /// 根元数据改名时替换引用它的全名；成员改名时，在该根元数据自身和引用了它的对象之下替换成员名，
    /// 以及“全名.成员名”形式的引用；根元数据移到另一命名空间时替换引用它的全名。修改通过属性的 setter 进行，被修改的根元数据通过引擎保存。
    /// </summary>
    public class DefaultRefactorCommand : IRefactorCommand
    {
        private readonly IReferenceManager _refManager;

        public DefaultRefactorCommand(IReferenceManager refManager, MetadataDescription[] descriptions)
        {
            _refManager = refManager;
            Descriptions = descriptions;
        }

        public MetadataDescription[] Descriptions { get; private set; }

        private class Change
        {
            public MetadataValue Target;
            public string NewValue;
            /// <summary>被重构的元数据本身的修改，预览时不列出</summary>
            public bool Self;
        }

        private List<Change> GetChanges()
        {
            List<Change> changes = new List<Change>();
            var engine = _refManager.Engine;
            IRootMetadataObject[] roots = ReferenceManager.GetRoots(engine).ToArray();
            foreach (MetadataDescription d in Descriptions)
            {
                string oldName = d.OldValue as string;
                string newName = d.NewValue as string;
                // Descriptions are skipped when the old or new value is not a non-empty string, or
                // when the two are equal.
                if (string.IsNullOrEmpty(oldName) || string.IsNullOrEmpty(newName) || oldName == newName) continue;
                // 根元数据改名后引擎中的键仍为旧全名，按对象当前的全名查找
                IRootMetadataObject target = roots.FirstOrDefault(r => string.Equals(r.FullName, d.FullName, StringComparison.OrdinalIgnoreCase));
                if (target == null) continue;

                // The edited value is found by matching its object path to ModelPath. It is
                // rewritten only if it still holds the old name.
                MetadataValue self = ReferenceManager.GetValues(target).FirstOrDefault(v => v.ObjectPath == d.ModelPath);
                if (self != null && self.Value == oldName)
                    changes.Add(new Change { Target = self, NewValue = newName, Self = true });

                // A root rename is a Name property owned directly by the root object, not by one
                // of its members.
                bool rootRenamed = self != null && self.Owner == target && self.Property.Name == "Name";
                // 根元数据移到另一命名空间(ModelPath 为 Namespace, 值为原、新命名空间)时, 引用其全名的值随之改
                bool moved = self == null && d.ModelPath == "Namespace";
                int index = d.FullName.LastIndexOf('.');
                string prefix = index < 0 ? string.Empty : d.FullName.Substring(0, index + 1);
                // Example: a member rename Code→No on "a.b.Order" gives
                // "a.b.Order.Code"→"a.b.Order.No". A root rename Order→Bill with FullName
                // "a.b.Bill" uses the prefix "a.b." and gives "a.b.Order"→"a.b.Bill". A move from
                // a.b to a.c gives "a.b.Order"→"a.c.Order".
                string oldRef = moved ? oldName + "." + target.Name : rootRenamed ? prefix + oldName : d.FullName + "." + oldName;
                string newRef = moved ? newName + "." + target.Name : rootRenamed ? prefix + newName : d.FullName + "." + newName;

                foreach (IRootMetadataObject root in roots)
                {
                    // For a root rename the target root is not scanned. Its own Name change was
                    // already recorded as the self change.
                    if (root == target && rootRenamed) continue;
                    List<MetadataValue> values = ReferenceManager.GetValues(root);
                    // For a member rename, holders are the values in this root that reference the
                    // target's full name, or a name below it.
                    MetadataValue[] holders = rootRenamed || moved ? new MetadataValue[0]
                        : values.Where(v => ReferenceManager.IsReference(v.Value, d.FullName)).ToArray();
                    // Full-name references are checked first, so a value gets at most one change.
                    // A bare old member name that is not a Name property is rewritten anywhere
                    // inside the target root except at the edited value itself; in other roots it
                    // is rewritten only below a holder's owner.
                    foreach (MetadataValue v in values)
                    {
                        // The tail after oldRef is kept. For example, "a.b.Order.Code.X" becomes
                        // newRef + ".X". The matched prefix is replaced even if it differed only
                        // in case.
                        if (ReferenceManager.IsReference(v.Value, oldRef))
                            changes.Add(new Change { Target = v, NewValue = newRef + v.Value.Substring(oldRef.Length) });
                        else if (!rootRenamed && !moved && v.Value == oldName && v.Property.Name != "Name"
                                 && (root == target ? v.ObjectPath != d.ModelPath : holders.Any(h => v.Path.Contains(h.Owner))))
                            changes.Add(new Change { Target = v, NewValue = newName });
                    }
                }
            }
            return changes;
        }

        public void PreviewChange(MetadataChangeHandler handler)
        {
            foreach (Change change in GetChanges().Where(c => !c.Self))
            {
                handler(change.Target.Root, change.Target.ObjectPath, change.Target.Value, change.NewValue);
            }
        }

        public bool Excute()
        {
            List<Change> changes = GetChanges();
            foreach (Change change in changes)
            {
                // Values are written by reflection on the owning object, in the order GetChanges
                // listed them.
                change.Target.Property.SetValue(change.Target.Owner, change.NewValue, null);
            }
            // Each changed root is saved once, after all of its values have been written.
            foreach (IRootMetadataObject root in changes.Select(c => c.Target.Root).Distinct())
            {
                _refManager.Engine.SaveObject(root);
            }
            // This always returns true; exceptions from setters or from saving propagate to the
            // caller.
            return true;
        }
    }
}
