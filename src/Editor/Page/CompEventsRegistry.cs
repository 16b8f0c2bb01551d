/*
 * Builds a table that maps each designer component type to a list of event names, each paired with
 * the parameter names its handler receives. The private builder methods form an inheritance-like
 * chain. Each one calls the builder of its base kind to get a fresh list, then appends its own
 * entries, so a window's list holds the component-base, box, container and panel events before its
 * own three. The static constructor runs the builders once and stores the results in the public
 * dictionary, which is the only shared state. Every other method is a factory that returns a new
 * list on each call, and JsModel is the name/parameter pair they all produce.
 */
using System.Collections.Generic;
using System.Linq;
using VALRELIO.Runtime.Metadata.Model.UI;


namespace VALRELIO.Studio.Controls.Editor.Page
{
    /// <summary>
    /// Holds the component-type-to-events table. It is only ever read through the static
    /// dictionary, since every builder is private.
    /// </summary>
    public class CompEventsRegistry
    {
        /// <summary>
        /// Panel's 38 entries plus Maximize, Minimize and Restore gives 41. Appending with Add is
        /// only harmless because PanelListeners returns a new List from ToList, so no other
        /// registration sees these additions.
        /// </summary>
        private static IList<JsModel> WindowListeners()
        {
            IList<JsModel> baseFun = PanelListeners();
            baseFun.Add(new JsModel { FnName = "Maximize", FnParam = "item" });
            baseFun.Add(new JsModel { FnName = "Minimize", FnParam = "item" });
            baseFun.Add(new JsModel { FnName = "Restore", FnParam = "item" });
            return baseFun;
        }
        /// <summary>
        /// Field's 27 entries plus one gives 28. Add appends after the inherited entries, so the
        /// inherited Change with parameters "item, newValue, oldValue" stays ahead of this Change
        /// in the list. Both CheckboxGroup and RadioGroup register this builder and get separate
        /// instances.
        /// </summary>
        private static IList<JsModel> CheckboxGroupListeners()
        {
            IList<JsModel> baseFun = FieldListeners();
            baseFun.Add(new JsModel { FnName = "Change", FnParam = "item,item,checked,newValue,oldValue" });
            return baseFun;
        }
        /// <summary>
        /// Standalone set of 9 page-level events, not built on any base builder, so it carries none
        /// of the component lifecycle events. DocumentReady uses an empty parameter string rather
        /// than null.
        /// </summary>
        private static IList<JsModel> ResourceManagerListeners()
        {
            return new List<JsModel>
			{ 
				new JsModel { FnName = "AjaxRequestComplete", FnParam = "response, result, el, eventType, action, extraParams, o" },
				new JsModel { FnName = "AjaxRequestException", FnParam = "response, result, el, eventType, action, extraParams, o" },
				new JsModel { FnName = "BeforeAjaxRequest", FnParam = "item, eventType, action, extraParams, o" },
				new JsModel { FnName = "DocumentReady", FnParam = "" },
				new JsModel { FnName = "TextResize", FnParam = "oldSize, newSize" },
				new JsModel { FnName = "WindowResize", FnParam = "width, height" },
				new JsModel { FnName = "WindowScroll", FnParam = "e, document, config" },
				new JsModel { FnName = "WindowUnload", FnParam = "e" },
				new JsModel { FnName = "BeforeActionDemand", FnParam = "reqArgs" }
			};

        }
        /// <summary>
        /// Own entries are collected apart from the base list and merged with Union. JsModel
        /// overrides neither Equals nor GetHashCode, so Union compares by reference. Every entry is
        /// a new instance, so nothing is dropped. The result is the 38 panel entries in their
        /// order, followed by these 7, for 45 in all.
        /// </summary>
        private static IList<JsModel> TabPanelListeners()
        {
            IList<JsModel> baseFun = PanelListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "BeforeTabChange", FnParam = "item,newTab,currentTab,index,activeIndex" });
            thisFun.Add(new JsModel { FnName = "ContextMenu", FnParam = "item,tab,e" });
            thisFun.Add(new JsModel { FnName = "TabChange", FnParam = "item,tab,index" });
            thisFun.Add(new JsModel { FnName = "BeforeTabClose", FnParam = "item,tab" });
            thisFun.Add(new JsModel { FnName = "BeforeTabHide", FnParam = "item,tab" });
            thisFun.Add(new JsModel { FnName = "TabClose", FnParam = "item,tab" });
            thisFun.Add(new JsModel { FnName = "BeforeTabMenuShow", FnParam = "tab,item,menu" });
            // ToList materialises the lazy Union. Without it, the caller would get a deferred
            // query that re-runs on each enumeration, and builders that call Add on the result
            // would fail.
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Tree-panel's 76 entries plus InitLoader gives 77. Add is used directly on the list
        /// TreePanelListeners just created.
        /// </summary>
        private static IList<JsModel> TreeViewListeners()
        {
            IList<JsModel> baseFun = TreePanelListeners();
            baseFun.Add(new JsModel { FnName = "InitLoader", FnParam = "tree" });
            return baseFun;
        }

        /// <summary>
        /// Panel's 38 entries plus these 38 node, drag and remote-action events gives 76. Node
        /// events such as CollapseNode and ExpandNode sit beside the inherited panel Collapse and
        /// Expand, since the names differ.
        /// </summary>
        private static IList<JsModel> TreePanelListeners()
        {
            IList<JsModel> baseFun = PanelListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "Append", FnParam = "tree, parent, node, index" });
            thisFun.Add(new JsModel { FnName = "BeforeAppend", FnParam = "tree, parent, node" });
            thisFun.Add(new JsModel { FnName = "BeforeChildrenRendered", FnParam = "node" });
            thisFun.Add(new JsModel { FnName = "BeforeClick", FnParam = "node, e" });
            thisFun.Add(new JsModel { FnName = "BeforeCollapseNode", FnParam = "node, deep, anim" });
            thisFun.Add(new JsModel { FnName = "BeforeExpandNode", FnParam = "node, deep, anim" });
            thisFun.Add(new JsModel { FnName = "BeforeInsert", FnParam = "tree, parent, node, refNode" });
            thisFun.Add(new JsModel { FnName = "BeforeLoad", FnParam = "node" });
            thisFun.Add(new JsModel { FnName = "BeforeMoveNode", FnParam = "tree, node, oldParent, newParent, index, refNode" });
            thisFun.Add(new JsModel { FnName = "BeforeNodeDrop", FnParam = "dropEvent" });
            thisFun.Add(new JsModel { FnName = "BeforeRemoteAction", FnParam = "tree, node, action, o" });
            thisFun.Add(new JsModel { FnName = "BeforeRemoteAppend", FnParam = "tree, node, params, insert" });
            thisFun.Add(new JsModel { FnName = "BeforeRemoteMove", FnParam = "tree, node, target, e, params" });
            thisFun.Add(new JsModel { FnName = "BeforeRemoteRemove", FnParam = "tree, node, params" });
            thisFun.Add(new JsModel { FnName = "BeforeRemoteRename", FnParam = "tree, node, params" });
            thisFun.Add(new JsModel { FnName = "BeforeRemoveNode", FnParam = "tree, parent, node" });
            thisFun.Add(new JsModel { FnName = "CheckChange", FnParam = "node, checked" });
            thisFun.Add(new JsModel { FnName = "Click", FnParam = "node, e" });
            thisFun.Add(new JsModel { FnName = "CollapseNode", FnParam = "node" });
            thisFun.Add(new JsModel { FnName = "ContextMenu", FnParam = "node, e" });
            thisFun.Add(new JsModel { FnName = "DblClick", FnParam = "node, e" });
            thisFun.Add(new JsModel { FnName = "DisabledChange", FnParam = "node, disabled" });
            thisFun.Add(new JsModel { FnName = "DragDrop", FnParam = "tree, node, dd, e" });
            thisFun.Add(new JsModel { FnName = "EndDrag", FnParam = "tree, node, e" });
            thisFun.Add(new JsModel { FnName = "ExpandNode", FnParam = "node" });
            thisFun.Add(new JsModel { FnName = "Insert", FnParam = "tree, parent, node, refNode" });
            thisFun.Add(new JsModel { FnName = "Load", FnParam = "node" });
            thisFun.Add(new JsModel { FnName = "MoveNode", FnParam = "tree, node, oldParent, newParent, index" });
            thisFun.Add(new JsModel { FnName = "NodeDragOver", FnParam = "dragOverEvent" });
            thisFun.Add(new JsModel { FnName = "NodeDrop", FnParam = "dropEvent" });
            thisFun.Add(new JsModel { FnName = "RemoteActionException", FnParam = "tree, response, e, o" });
            thisFun.Add(new JsModel { FnName = "RemoteActionRefusal", FnParam = "tree, response, e, o" });
            thisFun.Add(new JsModel { FnName = "RemoteActionSuccess", FnParam = "tree, node, action, o" });
            thisFun.Add(new JsModel { FnName = "RemoveNode", FnParam = "tree, parent, node" });
            thisFun.Add(new JsModel { FnName = "StartDrag", FnParam = "tree, node, e" });
            thisFun.Add(new JsModel { FnName = "Submit", FnParam = "tree, o" });
            thisFun.Add(new JsModel { FnName = "SubmitException", FnParam = "tree, o, response, e" });
            thisFun.Add(new JsModel { FnName = "TextChange", FnParam = "node, text, oldText" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Panel events plus the form submit and validation events.
        /// </summary>
        private static IList<JsModel> FormPanelListeners()
        {
            // Panel's 38 entries plus these 4 gives 42. Each form-specific handler receives the
            // form as item.
            IList<JsModel> baseFun = PanelListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "ActionComplete", FnParam = "item, action" });
            thisFun.Add(new JsModel { FnName = "ActionFailed", FnParam = "item, action" });
            thisFun.Add(new JsModel { FnName = "BeforeAction", FnParam = "item, action" });
            thisFun.Add(new JsModel { FnName = "ClientValidation", FnParam = "item, valid" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Builds on GridPanelListeners, not TreePanelListeners, so a tree grid gets the 84 grid
        /// events plus these 2 row events, 86 in all, and none of the tree-node events.
        /// </summary>
        private static IList<JsModel> TreeGridlListeners()
        {
            IList<JsModel> baseFun = GridPanelListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "BeforeRemoveRow", FnParam = "treegrid, row" });
            thisFun.Add(new JsModel { FnName = "BeforeMoveRow", FnParam = "treegrid, row" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Panel's 38 entries plus these 46 gives 84. Several names also used by ButtonListeners,
        /// such as Click, MouseOver and MouseOut, take only "e" here, so the same event name can
        /// carry different parameter strings depending on the component type.
        /// </summary>
        private static IList<JsModel> GridPanelListeners()
        {
            IList<JsModel> baseFun = PanelListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "AfterEdit", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "BeforeEdit", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "BodyScroll", FnParam = "scrollLeft, scrollTop" });
            thisFun.Add(new JsModel { FnName = "CellClick", FnParam = "item, rowIndex, columnIndex, e" });
            thisFun.Add(new JsModel { FnName = "CellContextMenu", FnParam = "item, rowIndex, cellIndex, e" });
            thisFun.Add(new JsModel { FnName = "CellDblClick", FnParam = "item, rowIndex, columnIndex, e" });
            thisFun.Add(new JsModel { FnName = "CellMouseDown", FnParam = "item, rowIndex, columnIndex, e" });
            thisFun.Add(new JsModel { FnName = "Click", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "ColumnMove", FnParam = "oldIndex, newIndex" });
            thisFun.Add(new JsModel { FnName = "ColumnResize", FnParam = "columnIndex, newSize" });
            thisFun.Add(new JsModel { FnName = "Command", FnParam = "command, record, rowIndex, colIndex" });
            thisFun.Add(new JsModel { FnName = "ContainerClick", FnParam = "el, e" });
            thisFun.Add(new JsModel { FnName = "ContainerContextMenu", FnParam = "el, e" });
            thisFun.Add(new JsModel { FnName = "ContainerDblClick", FnParam = "el, e" });
            thisFun.Add(new JsModel { FnName = "ContainerMouseDown", FnParam = "el, e" });
            thisFun.Add(new JsModel { FnName = "ContextMenu", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "DblClick", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "FilterUpdate", FnParam = "filtersPlugin, filter" });
            thisFun.Add(new JsModel { FnName = "GroupChange", FnParam = "item, groupField" });
            thisFun.Add(new JsModel { FnName = "GroupClick", FnParam = "item, groupField, groupValue, e" });
            thisFun.Add(new JsModel { FnName = "GroupCommand", FnParam = "command, groupId, records" });
            thisFun.Add(new JsModel { FnName = "GroupContextMenu", FnParam = "item, groupField, groupValue, e" });
            thisFun.Add(new JsModel { FnName = "GroupDblClick", FnParam = "item, groupField, groupValue, e" });
            thisFun.Add(new JsModel { FnName = "GroupMouseDown", FnParam = "item, groupField, groupValue, e" });
            thisFun.Add(new JsModel { FnName = "HeaderClick", FnParam = "item, columnIndex, e" });
            thisFun.Add(new JsModel { FnName = "HeaderContextMenu", FnParam = "item, columnIndex, e" });
            thisFun.Add(new JsModel { FnName = "HeaderDblClick", FnParam = "item, columnIndex, e" });
            thisFun.Add(new JsModel { FnName = "HeaderMouseDown", FnParam = "item, columnIndex, e" });
            thisFun.Add(new JsModel { FnName = "KeyDown", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "KeyPress", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "MouseDown", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "MouseOut", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "MouseOver", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "MouseUp", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "Reconfigure", FnParam = "el, store, el" });
            thisFun.Add(new JsModel { FnName = "RowBodyClick", FnParam = "item, rowIndex, e" });
            thisFun.Add(new JsModel { FnName = "RowBodyContextMenu", FnParam = "item, rowIndex, e" });
            thisFun.Add(new JsModel { FnName = "RowBodyDblClick", FnParam = "item, rowIndex, e" });
            thisFun.Add(new JsModel { FnName = "RowBodyMouseDown", FnParam = "item, rowIndex, e" });
            thisFun.Add(new JsModel { FnName = "RowClick", FnParam = "item, rowIndex, e" });
            thisFun.Add(new JsModel { FnName = "RowContextMenu", FnParam = "item, rowIndex, e" });
            thisFun.Add(new JsModel { FnName = "RowDblClick", FnParam = "item, rowIndex, e" });
            thisFun.Add(new JsModel { FnName = "RowMouseDown", FnParam = "item, rowIndex, e" });
            thisFun.Add(new JsModel { FnName = "SortChange", FnParam = "item, sortInfo" });
            thisFun.Add(new JsModel { FnName = "ValidateEdit", FnParam = "e" });
            thisFun.Add(new JsModel { FnName = "ViewReady", FnParam = "el" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Container's 24 entries plus these 14 gives 38. This is the shared base of the window,
        /// tab, tree, form and grid families, so a change here reaches all of them.
        /// </summary>
        private static IList<JsModel> PanelListeners()
        {
            IList<JsModel> baseFun = ContainerListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "Activate", FnParam = "item" });
            thisFun.Add(new JsModel { FnName = "BeforeClose", FnParam = "item" });
            thisFun.Add(new JsModel { FnName = "BeforeCollapse", FnParam = "item, animate" });
            thisFun.Add(new JsModel { FnName = "BeforeExpand", FnParam = "item, animate" });
            thisFun.Add(new JsModel { FnName = "BeforeUpdate", FnParam = "item, e" });
            thisFun.Add(new JsModel { FnName = "BodyResize", FnParam = "item, width, height" });
            thisFun.Add(new JsModel { FnName = "Close", FnParam = "item" });
            thisFun.Add(new JsModel { FnName = "Collapse", FnParam = "item" });
            thisFun.Add(new JsModel { FnName = "Deactivate", FnParam = "item" });
            thisFun.Add(new JsModel { FnName = "Expand", FnParam = "item" });
            thisFun.Add(new JsModel { FnName = "Failure", FnParam = "item, e" });
            thisFun.Add(new JsModel { FnName = "IconChange", FnParam = "item, newCls, oldCls" });
            thisFun.Add(new JsModel { FnName = "TitleChange", FnParam = "item, title" });
            thisFun.Add(new JsModel { FnName = "Update", FnParam = "item, e" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Box-component's 19 entries plus these 5 add/remove/layout events gives 24. Only the
        /// panel family builds on it, so field types never see these entries.
        /// </summary>
        private static IList<JsModel> ContainerListeners()
        {
            IList<JsModel> baseFun = BoxComponentListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "Add", FnParam = "item, component, index" });
            thisFun.Add(new JsModel { FnName = "AfterLayout", FnParam = "item, layout" });
            thisFun.Add(new JsModel { FnName = "BeforeAdd", FnParam = "item, component, index" });
            thisFun.Add(new JsModel { FnName = "BeforeRemove", FnParam = "item, component" });
            thisFun.Add(new JsModel { FnName = "Remove", FnParam = "item, component" });
            return baseFun.Union(thisFun).ToList();

        }
        /// <summary>
        /// Returns the text-field set unchanged, 32 entries. Each call still yields its own list.
        /// </summary>
        private static IList<JsModel> NumberField()
        {
            IList<JsModel> baseFun = TextFieldListeners();
            return baseFun;
        }
        /// <summary>
        /// Same 32 text-field entries as NumberField, returned as a separate list.
        /// </summary>
        private static IList<JsModel> TextArea()
        {
            IList<JsModel> baseFun = TextFieldListeners();
            return baseFun;
        }
        /// <summary>
        /// Text-field's 32 entries plus Ready gives 33. Ready's parameter string has no space after
        /// the comma.
        /// </summary>
        private static IList<JsModel> WebEditorListeners()
        {
            IList<JsModel> baseFun = TextFieldListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "Ready", FnParam = "w,e" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Trigger-field's 33 entries plus these 5 gives 38. The static constructor calls this
        /// twice, for LookupField and LookupControl, so each key holds its own list. TextChange
        /// here has an empty parameter string.
        /// </summary>
        private static IList<JsModel> LookupField()
        {
            IList<JsModel> baseFun = TriggerFieldListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "AfterLookup", FnParam = "data" });
            thisFun.Add(new JsModel { FnName = "BeforeLookup", FnParam = "dialogOpt" });
            thisFun.Add(new JsModel { FnName = "TextChange", FnParam = "" });
            thisFun.Add(new JsModel { FnName = "BeforeDelete", FnParam = "index" });
            thisFun.Add(new JsModel { FnName = "AfterDelete", FnParam = "index" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Returns the combo-box set unchanged, 38 entries.
        /// </summary>
        private static IList<JsModel> EnumField()
        {
            IList<JsModel> baseFun = ComboBoxListeners();
            return baseFun;
        }
        /// <summary>
        /// Trigger-field's 33 entries plus these 5 gives 38. The chain has no panel events, so
        /// Collapse and Expand appear only once here. The static constructor calls this for five
        /// keys, and EnumField adds a sixth call; each call yields a separate list.
        /// </summary>
        private static IList<JsModel> ComboBoxListeners()
        {
            IList<JsModel> baseFun = TriggerFieldListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "BeforeQuery", FnParam = "queryEvent" });
            thisFun.Add(new JsModel { FnName = "BeforeSelect", FnParam = "item, record, index" });
            thisFun.Add(new JsModel { FnName = "Collapse", FnParam = "item" });
            thisFun.Add(new JsModel { FnName = "Expand", FnParam = "item" });
            thisFun.Add(new JsModel { FnName = "Select", FnParam = "item, record, index" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Trigger-field's 33 entries plus Select gives 34. This Select passes "item, date",
        /// whereas the combo-box Select passes "item, record, index".
        /// </summary>
        private static IList<JsModel> DateFieldListeners()
        {
            IList<JsModel> baseFun = TriggerFieldListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "Select", FnParam = "item, date" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Text-field's 32 entries plus TriggerClick gives 33. It is the common base of the lookup,
        /// combo-box and date builders.
        /// </summary>
        private static IList<JsModel> TriggerFieldListeners()
        {
            IList<JsModel> baseFun = TextFieldListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "TriggerClick", FnParam = "index" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Field's 27 entries plus Check gives 28, appended directly with Add on the fresh list
        /// from FieldListeners.
        /// </summary>
        private static IList<JsModel> CheckboxListeners()
        {
            IList<JsModel> baseFun = FieldListeners();
            baseFun.Add(new JsModel { FnName = "Check", FnParam = "item, checked" });
            return baseFun;
        }
        /// <summary>
        /// Field's 27 entries plus these 5 key, size and icon events gives 32. It is the base of
        /// every text-like builder.
        /// </summary>
        private static IList<JsModel> TextFieldListeners()
        {
            IList<JsModel> baseFun = FieldListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "AutoSize", FnParam = "item, width" });
            thisFun.Add(new JsModel { FnName = "IconClick", FnParam = "item, e, t" });
            thisFun.Add(new JsModel { FnName = "KeyDown", FnParam = "item, e" });
            thisFun.Add(new JsModel { FnName = "KeyPress", FnParam = "item, e" });
            thisFun.Add(new JsModel { FnName = "KeyUp", FnParam = "item, e" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Standalone set of 4 upload and delete events with no base, so it has no lifecycle or
        /// field events. It is registered under ImageControl, while the ImageField key receives
        /// FieldListeners instead.
        /// </summary>
        private static IList<JsModel> ImageFieldListeners()
        {
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "BeforeUpload", FnParam = "e,result" });
            thisFun.Add(new JsModel { FnName = "Upload", FnParam = "e,result" });
            thisFun.Add(new JsModel { FnName = "BeforeDelete", FnParam = "e,file" });
            thisFun.Add(new JsModel { FnName = "AfterDelete", FnParam = "result" });
            return thisFun;
        }
        /// <summary>
        /// Component-base's 17 entries plus these 10 focus, change and validation events gives 27.
        /// It is the root of the text, checkbox and checkbox-group chains.
        /// </summary>
        private static IList<JsModel> FieldListeners()
        {
            IList<JsModel> baseFun = ComponentBaseListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "BeforeRemoteValidation", FnParam = "item, options" });
            thisFun.Add(new JsModel { FnName = "Blur", FnParam = "item" });
            thisFun.Add(new JsModel { FnName = "Change", FnParam = "item, newValue, oldValue" });
            thisFun.Add(new JsModel { FnName = "Focus", FnParam = "item" });
            thisFun.Add(new JsModel { FnName = "Invalid", FnParam = "item, msg" });
            thisFun.Add(new JsModel { FnName = "RemoteValidationFailure", FnParam = "item, response, e, o" });
            thisFun.Add(new JsModel { FnName = "RemoteValidationInvalid", FnParam = "item, response, responseObject, result, o" });
            thisFun.Add(new JsModel { FnName = "RemoteValidationValid", FnParam = "item, response, responseObject, result, o" });
            thisFun.Add(new JsModel { FnName = "SpecialKey", FnParam = "item, e" });
            thisFun.Add(new JsModel { FnName = "Valid", FnParam = "item" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Component-base's 17 entries plus Move and Resize gives 19.
        /// </summary>
        private static IList<JsModel> BoxComponentListeners()
        {
            IList<JsModel> baseFun = ComponentBaseListeners();
            List<JsModel> thisFun = new List<JsModel>();
            thisFun.Add(new JsModel { FnName = "Move", FnParam = "item, x, y" });
            thisFun.Add(new JsModel { FnName = "Resize", FnParam = "item, adjWidth, adjHeight, rawWidth, rawHeight" });
            return baseFun.Union(thisFun).ToList();
        }
        /// <summary>
        /// Root of both the field and panel chains, with 17 lifecycle and state events. It returns
        /// a new List on each call, which every derived builder relies on before appending.
        /// </summary>
        private static IList<JsModel> ComponentBaseListeners()
        {
            return new List<JsModel>
			{ 
				new JsModel { FnName = "Added", FnParam = "item, ownerCt, index" },
				new JsModel { FnName = "AfterRender", FnParam = "item" },
				new JsModel { FnName = "BeforeDestroy", FnParam = "item" },
				new JsModel { FnName = "BeforeHide", FnParam = "item" },
				new JsModel { FnName = "BeforeRender", FnParam = "item" },
				new JsModel { FnName = "BeforeShow", FnParam = "item" },
				new JsModel { FnName = "BeforeStateRestore", FnParam = "item, state" },
				new JsModel { FnName = "BeforeStateSave", FnParam = "item, state" },
				new JsModel { FnName = "Destroy", FnParam = "item" },
				new JsModel { FnName = "Disable", FnParam = "item" },
				new JsModel { FnName = "Enable", FnParam = "item" },
				new JsModel { FnName = "Hide", FnParam = "item" },
				new JsModel { FnName = "Removed", FnParam = "item, ownerCt" },
				new JsModel { FnName = "Render", FnParam = "item" },
				new JsModel { FnName = "Show", FnParam = "item" },
				new JsModel { FnName = "StateRestore", FnParam = "item, state" },
				new JsModel { FnName = "StateSave", FnParam = "item, state" }
			};
        }
        /// <summary>
        /// Standalone 8 entries, not built on ComponentBaseListeners, so buttons get no lifecycle
        /// events such as Render or Show. Click and the mouse events pass item before e here.
        /// </summary>
        private static IList<JsModel> ButtonListeners()
        {
            return new List<JsModel>
			{ 
				new JsModel { FnName = "Click", FnParam = "item, e" },
				new JsModel { FnName = "MenuHide", FnParam = "item, menu" },
				new JsModel { FnName = "MenuShow", FnParam = "item, menu" },
				new JsModel { FnName = "MenuTriggerOut", FnParam = "item, menu, e" },
				new JsModel { FnName = "MenuTriggerOver", FnParam = "item, menu, e" },
				new JsModel { FnName = "MouseOut", FnParam = "item, e" },
				new JsModel { FnName = "MouseOver", FnParam = "item, e" },
				new JsModel { FnName = "Toggle", FnParam = "item, pressed" }
			};
        }

        /// <summary>
        /// Filled once by the static constructor and then shared by every reader. The stored lists
        /// are mutable, so adding to or removing from one changes it for every later lookup of that
        /// type. Reading a type with no entry through the indexer throws KeyNotFoundException, and
        /// TryGetValue avoids that.
        /// </summary>
        public static IDictionary<ComponentType, IList<JsModel>> eventsRegistry = new Dictionary<ComponentType, IList<JsModel>>();
        /// <summary>
        /// Runs once, before the first use of the class. Dictionary.Add throws ArgumentException on
        /// a repeated key, which would surface as a TypeInitializationException and leave the class
        /// unusable. Each of the 28 component types is therefore added exactly once. Keys that
        /// share a builder still receive distinct list instances.
        /// </summary>
        static CompEventsRegistry()
        {
            eventsRegistry.Add(ComponentType.TextField, TextFieldListeners());
            eventsRegistry.Add(ComponentType.LookupField, LookupField());
            eventsRegistry.Add(ComponentType.NumberField, NumberField());
            eventsRegistry.Add(ComponentType.DateField, DateFieldListeners());
            eventsRegistry.Add(ComponentType.TextArea, TextArea());
            eventsRegistry.Add(ComponentType.EnumField, EnumField());
            eventsRegistry.Add(ComponentType.ComboBox, ComboBoxListeners());
            eventsRegistry.Add(ComponentType.Button, ButtonListeners());
            eventsRegistry.Add(ComponentType.LookupControl, LookupField());
            // ImageField is given the plain 27 field events, while ImageControl below gets the
            // upload/delete set.
            eventsRegistry.Add(ComponentType.ImageField, FieldListeners());
            eventsRegistry.Add(ComponentType.ImageControl, ImageFieldListeners());
            eventsRegistry.Add(ComponentType.ComponentField, ComboBoxListeners());
            eventsRegistry.Add(ComponentType.WebEditor, WebEditorListeners());
            eventsRegistry.Add(ComponentType.Checkbox, CheckboxListeners());
            // Hidden, NavigateButton and OptionButton all receive the 38 combo-box events, each as
            // its own list.
            eventsRegistry.Add(ComponentType.Hidden, ComboBoxListeners());
            eventsRegistry.Add(ComponentType.NavigateButton, ComboBoxListeners());
            eventsRegistry.Add(ComponentType.OptionButton, ComboBoxListeners());
            eventsRegistry.Add(ComponentType.CheckboxGroup, CheckboxGroupListeners());
            eventsRegistry.Add(ComponentType.RadioGroup, CheckboxGroupListeners());
            eventsRegistry.Add(ComponentType.TabPanel, TabPanelListeners());
            eventsRegistry.Add(ComponentType.FormPanel, FormPanelListeners());
            eventsRegistry.Add(ComponentType.GridPanel, GridPanelListeners());
            eventsRegistry.Add(ComponentType.TreeView, TreeViewListeners());
            eventsRegistry.Add(ComponentType.TreeGrid, TreeGridlListeners());
            eventsRegistry.Add(ComponentType.TreePanel, TreePanelListeners());
            eventsRegistry.Add(ComponentType.Window, WindowListeners());
            eventsRegistry.Add(ComponentType.Panel, PanelListeners());
            // Manager is the only key using the page-level set, whose entries do not start with an
            // item parameter.
            eventsRegistry.Add(ComponentType.Manager, ResourceManagerListeners());
        }
    }
    /// <summary>
    /// Plain pair of an event name and its handler's parameter names. It has no equality override,
    /// so two instances with equal values are still distinct to Union, Contains or Distinct.
    /// </summary>
    public class JsModel
    {
        public string FnName { get; set; }
        /// <summary>
        /// Comma-separated parameter names, with spacing that varies between entries ("item,tab"
        /// versus "item, e"), so splitting on commas leaves leading spaces on some names. An empty
        /// string marks a handler with no parameters.
        /// </summary>
        public string FnParam { get; set; }

    }
}
