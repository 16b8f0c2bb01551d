namespace VALRELIO.Studio.Controls.Resources.Cmd {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class texts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal texts() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VALRELIO.Studio.Controls.Resources.Cmd.texts", typeof(texts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string cmdidAdd {
            get {
                return ResourceManager.GetString("cmdidAdd", resourceCulture);
            }
        }
        
        internal static string cmdidAddAction {
            get {
                return ResourceManager.GetString("cmdidAddAction", resourceCulture);
            }
        }
        
        internal static string cmdidAddAggregationRule {
            get {
                return ResourceManager.GetString("cmdidAddAggregationRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddArgumentItem {
            get {
                return ResourceManager.GetString("cmdidAddArgumentItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddAuthResItem {
            get {
                return ResourceManager.GetString("cmdidAddAuthResItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddBindingItem {
            get {
                return ResourceManager.GetString("cmdidAddBindingItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddBizAuthItemExtData {
            get {
                return ResourceManager.GetString("cmdidAddBizAuthItemExtData", resourceCulture);
            }
        }
        
        internal static string cmdidAddBizLookupModel {
            get {
                return ResourceManager.GetString("cmdidAddBizLookupModel", resourceCulture);
            }
        }
        
        internal static string cmdidAddBizProperty {
            get {
                return ResourceManager.GetString("cmdidAddBizProperty", resourceCulture);
            }
        }
        
        internal static string cmdidAddButton {
            get {
                return ResourceManager.GetString("cmdidAddButton", resourceCulture);
            }
        }
        
        internal static string cmdidAddCalculateField {
            get {
                return ResourceManager.GetString("cmdidAddCalculateField", resourceCulture);
            }
        }
        
        internal static string cmdidAddCategory {
            get {
                return ResourceManager.GetString("cmdidAddCategory", resourceCulture);
            }
        }
        
        internal static string cmdidAddChartView {
            get {
                return ResourceManager.GetString("cmdidAddChartView", resourceCulture);
            }
        }
        
        internal static string cmdidAddCheckBox {
            get {
                return ResourceManager.GetString("cmdidAddCheckBox", resourceCulture);
            }
        }
        
        internal static string cmdidAddColumn {
            get {
                return ResourceManager.GetString("cmdidAddColumn", resourceCulture);
            }
        }
        
        internal static string cmdidAddColumnItem {
            get {
                return ResourceManager.GetString("cmdidAddColumnItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddColumnMap {
            get {
                return ResourceManager.GetString("cmdidAddColumnMap", resourceCulture);
            }
        }
        
        internal static string cmdidAddComboBox {
            get {
                return ResourceManager.GetString("cmdidAddComboBox", resourceCulture);
            }
        }
        
        internal static string cmdidAddComputableMeasure {
            get {
                return ResourceManager.GetString("cmdidAddComputableMeasure", resourceCulture);
            }
        }
        
        internal static string cmdidAddContainerView {
            get {
                return ResourceManager.GetString("cmdidAddContainerView", resourceCulture);
            }
        }
        
        internal static string cmdidAddControl {
            get {
                return ResourceManager.GetString("cmdidAddControl", resourceCulture);
            }
        }
        
        internal static string cmdidAddCustomDataField {
            get {
                return ResourceManager.GetString("cmdidAddCustomDataField", resourceCulture);
            }
        }
        
        internal static string cmdidAddCustomDataItem {
            get {
                return ResourceManager.GetString("cmdidAddCustomDataItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddCustomRule {
            get {
                return ResourceManager.GetString("cmdidAddCustomRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddCustomSubDataItem {
            get {
                return ResourceManager.GetString("cmdidAddCustomSubDataItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddCustomView {
            get {
                return ResourceManager.GetString("cmdidAddCustomView", resourceCulture);
            }
        }
        
        internal static string cmdidAddDataDictItem {
            get {
                return ResourceManager.GetString("cmdidAddDataDictItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddDataSource {
            get {
                return ResourceManager.GetString("cmdidAddDataSource", resourceCulture);
            }
        }
        
        internal static string cmdidAddDateField {
            get {
                return ResourceManager.GetString("cmdidAddDateField", resourceCulture);
            }
        }
        
        internal static string cmdidAddDateTimeRangeRule {
            get {
                return ResourceManager.GetString("cmdidAddDateTimeRangeRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddDeleteItem {
            get {
                return ResourceManager.GetString("cmdidAddDeleteItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddDictField {
            get {
                return ResourceManager.GetString("cmdidAddDictField", resourceCulture);
            }
        }
        
        internal static string cmdidAddEntityField {
            get {
                return ResourceManager.GetString("cmdidAddEntityField", resourceCulture);
            }
        }
        
        internal static string cmdidAddEntityView {
            get {
                return ResourceManager.GetString("cmdidAddEntityView", resourceCulture);
            }
        }
        
        internal static string cmdidAddEnumField {
            get {
                return ResourceManager.GetString("cmdidAddEnumField", resourceCulture);
            }
        }
        
        internal static string cmdidAddEnumItem {
            get {
                return ResourceManager.GetString("cmdidAddEnumItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddEventItem {
            get {
                return ResourceManager.GetString("cmdidAddEventItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddExistBizDetailEntity {
            get {
                return ResourceManager.GetString("cmdidAddExistBizDetailEntity", resourceCulture);
            }
        }
        
        internal static string cmdidAddExistBizMetadata {
            get {
                return ResourceManager.GetString("cmdidAddExistBizMetadata", resourceCulture);
            }
        }
        
        internal static string cmdidAddExpressionCalculationRule {
            get {
                return ResourceManager.GetString("cmdidAddExpressionCalculationRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddExpressionConstraintRule {
            get {
                return ResourceManager.GetString("cmdidAddExpressionConstraintRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddExtData {
            get {
                return ResourceManager.GetString("cmdidAddExtData", resourceCulture);
            }
        }
        
        internal static string cmdidAddField {
            get {
                return ResourceManager.GetString("cmdidAddField", resourceCulture);
            }
        }
        
        internal static string cmdidAddFill {
            get {
                return ResourceManager.GetString("cmdidAddFill", resourceCulture);
            }
        }
        
        internal static string cmdidAddFilter {
            get {
                return ResourceManager.GetString("cmdidAddFilter", resourceCulture);
            }
        }
        
        internal static string cmdidAddFilterItem {
            get {
                return ResourceManager.GetString("cmdidAddFilterItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddForeignKey {
            get {
                return ResourceManager.GetString("cmdidAddForeignKey", resourceCulture);
            }
        }
        
        internal static string cmdidAddGridView {
            get {
                return ResourceManager.GetString("cmdidAddGridView", resourceCulture);
            }
        }
        
        internal static string cmdidAddIndex {
            get {
                return ResourceManager.GetString("cmdidAddIndex", resourceCulture);
            }
        }
        
        internal static string cmdidAddIndexColumn {
            get {
                return ResourceManager.GetString("cmdidAddIndexColumn", resourceCulture);
            }
        }
        
        internal static string cmdidAddInParam {
            get {
                return ResourceManager.GetString("cmdidAddInParam", resourceCulture);
            }
        }
        
        internal static string cmdidAddInsertItem {
            get {
                return ResourceManager.GetString("cmdidAddInsertItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddJoin {
            get {
                return ResourceManager.GetString("cmdidAddJoin", resourceCulture);
            }
        }
        
        internal static string cmdidAddLinkButton {
            get {
                return ResourceManager.GetString("cmdidAddLinkButton", resourceCulture);
            }
        }
        
        internal static string cmdidAddLinkProperty {
            get {
                return ResourceManager.GetString("cmdidAddLinkProperty", resourceCulture);
            }
        }
        
        internal static string cmdidAddLookupField {
            get {
                return ResourceManager.GetString("cmdidAddLookupField", resourceCulture);
            }
        }
        
        internal static string cmdidAddMulti {
            get {
                return ResourceManager.GetString("cmdidAddMulti", resourceCulture);
            }
        }
        
        internal static string cmdidAddNonComputableMeasure {
            get {
                return ResourceManager.GetString("cmdidAddNonComputableMeasure", resourceCulture);
            }
        }
        
        internal static string cmdidAddNotNullRule {
            get {
                return ResourceManager.GetString("cmdidAddNotNullRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddNumberField {
            get {
                return ResourceManager.GetString("cmdidAddNumberField", resourceCulture);
            }
        }
        
        internal static string cmdidAddNumberRangeRule {
            get {
                return ResourceManager.GetString("cmdidAddNumberRangeRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddOperationEventItem {
            get {
                return ResourceManager.GetString("cmdidAddOperationEventItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddOperationItem {
            get {
                return ResourceManager.GetString("cmdidAddOperationItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddOrderItem {
            get {
                return ResourceManager.GetString("cmdidAddOrderItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddOutParam {
            get {
                return ResourceManager.GetString("cmdidAddOutParam", resourceCulture);
            }
        }
        
        internal static string cmdidAddParamItem {
            get {
                return ResourceManager.GetString("cmdidAddParamItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddPersistenceProperty {
            get {
                return ResourceManager.GetString("cmdidAddPersistenceProperty", resourceCulture);
            }
        }
        
        internal static string cmdidAddPrimaryKey {
            get {
                return ResourceManager.GetString("cmdidAddPrimaryKey", resourceCulture);
            }
        }
        
        internal static string cmdidAddProperty {
            get {
                return ResourceManager.GetString("cmdidAddProperty", resourceCulture);
            }
        }
        
        internal static string cmdidAddPropertyComparisionRule {
            get {
                return ResourceManager.GetString("cmdidAddPropertyComparisionRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddQueryView {
            get {
                return ResourceManager.GetString("cmdidAddQueryView", resourceCulture);
            }
        }
        
        internal static string cmdidAddRegexRule {
            get {
                return ResourceManager.GetString("cmdidAddRegexRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddResourceItem {
            get {
                return ResourceManager.GetString("cmdidAddResourceItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddResultItem {
            get {
                return ResourceManager.GetString("cmdidAddResultItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddResultMapItem {
            get {
                return ResourceManager.GetString("cmdidAddResultMapItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddRow {
            get {
                return ResourceManager.GetString("cmdidAddRow", resourceCulture);
            }
        }
        
        internal static string cmdidAddSelectItem {
            get {
                return ResourceManager.GetString("cmdidAddSelectItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddSeparator {
            get {
                return ResourceManager.GetString("cmdidAddSeparator", resourceCulture);
            }
        }
        
        internal static string cmdidAddSort {
            get {
                return ResourceManager.GetString("cmdidAddSort", resourceCulture);
            }
        }
        
        internal static string cmdidAddSpacer {
            get {
                return ResourceManager.GetString("cmdidAddSpacer", resourceCulture);
            }
        }
        
        internal static string cmdidAddState {
            get {
                return ResourceManager.GetString("cmdidAddState", resourceCulture);
            }
        }
        
        internal static string cmdidAddStringLengthRule {
            get {
                return ResourceManager.GetString("cmdidAddStringLengthRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddStringRule {
            get {
                return ResourceManager.GetString("cmdidAddStringRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddTab {
            get {
                return ResourceManager.GetString("cmdidAddTab", resourceCulture);
            }
        }
        
        internal static string cmdidAddTabView {
            get {
                return ResourceManager.GetString("cmdidAddTabView", resourceCulture);
            }
        }
        
        internal static string cmdidAddText {
            get {
                return ResourceManager.GetString("cmdidAddText", resourceCulture);
            }
        }
        
        internal static string cmdidAddTextField {
            get {
                return ResourceManager.GetString("cmdidAddTextField", resourceCulture);
            }
        }
        
        internal static string cmdidAddToolBarItem {
            get {
                return ResourceManager.GetString("cmdidAddToolBarItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddToolBarView {
            get {
                return ResourceManager.GetString("cmdidAddToolBarView", resourceCulture);
            }
        }
        
        internal static string cmdidAddTreeGridView {
            get {
                return ResourceManager.GetString("cmdidAddTreeGridView", resourceCulture);
            }
        }
        
        internal static string cmdidAddTreeView {
            get {
                return ResourceManager.GetString("cmdidAddTreeView", resourceCulture);
            }
        }
        
        internal static string cmdidAddUniqueRule {
            get {
                return ResourceManager.GetString("cmdidAddUniqueRule", resourceCulture);
            }
        }
        
        internal static string cmdidAddUnPersistenceProperty {
            get {
                return ResourceManager.GetString("cmdidAddUnPersistenceProperty", resourceCulture);
            }
        }
        
        internal static string cmdidAddUpdateItem {
            get {
                return ResourceManager.GetString("cmdidAddUpdateItem", resourceCulture);
            }
        }
        
        internal static string cmdidAddValidator {
            get {
                return ResourceManager.GetString("cmdidAddValidator", resourceCulture);
            }
        }
        
        internal static string cmdidAddView {
            get {
                return ResourceManager.GetString("cmdidAddView", resourceCulture);
            }
        }
        
        internal static string cmdidAddWindowView {
            get {
                return ResourceManager.GetString("cmdidAddWindowView", resourceCulture);
            }
        }
        
        internal static string cmdidConvertToPersistenceProperty {
            get {
                return ResourceManager.GetString("cmdidConvertToPersistenceProperty", resourceCulture);
            }
        }
        
        internal static string cmdidConvertToUnPersistenceProperty {
            get {
                return ResourceManager.GetString("cmdidConvertToUnPersistenceProperty", resourceCulture);
            }
        }
        
        internal static string cmdidCopy {
            get {
                return ResourceManager.GetString("cmdidCopy", resourceCulture);
            }
        }
        
        internal static string cmdidCut {
            get {
                return ResourceManager.GetString("cmdidCut", resourceCulture);
            }
        }
        
        internal static string cmdidDelete {
            get {
                return ResourceManager.GetString("cmdidDelete", resourceCulture);
            }
        }
        
        internal static string cmdidDeleteDataSource {
            get {
                return ResourceManager.GetString("cmdidDeleteDataSource", resourceCulture);
            }
        }
        
        internal static string cmdidDeleteField {
            get {
                return ResourceManager.GetString("cmdidDeleteField", resourceCulture);
            }
        }
        
        internal static string cmdidDeleteInParam {
            get {
                return ResourceManager.GetString("cmdidDeleteInParam", resourceCulture);
            }
        }
        
        internal static string cmdidDeleteOutParam {
            get {
                return ResourceManager.GetString("cmdidDeleteOutParam", resourceCulture);
            }
        }
        
        internal static string cmdidEditDataSource {
            get {
                return ResourceManager.GetString("cmdidEditDataSource", resourceCulture);
            }
        }
        
        internal static string cmdidEditFilter {
            get {
                return ResourceManager.GetString("cmdidEditFilter", resourceCulture);
            }
        }
        
        internal static string cmdidEditJoin {
            get {
                return ResourceManager.GetString("cmdidEditJoin", resourceCulture);
            }
        }
        
        internal static string cmdidEditSort {
            get {
                return ResourceManager.GetString("cmdidEditSort", resourceCulture);
            }
        }
        
        internal static string cmdidImportDataSource {
            get {
                return ResourceManager.GetString("cmdidImportDataSource", resourceCulture);
            }
        }
        
        internal static string cmdidImportParams {
            get {
                return ResourceManager.GetString("cmdidImportParams", resourceCulture);
            }
        }
        
        internal static string cmdidImportProperty {
            get {
                return ResourceManager.GetString("cmdidImportProperty", resourceCulture);
            }
        }
        
        internal static string cmdidImportSubEntity {
            get {
                return ResourceManager.GetString("cmdidImportSubEntity", resourceCulture);
            }
        }
        
        internal static string cmdidImportSysAction {
            get {
                return ResourceManager.GetString("cmdidImportSysAction", resourceCulture);
            }
        }
        
        internal static string cmdidLocateMetadata {
            get {
                return ResourceManager.GetString("cmdidLocateMetadata", resourceCulture);
            }
        }
        
        internal static string cmdidMakeCopy {
            get {
                return ResourceManager.GetString("cmdidMakeCopy", resourceCulture);
            }
        }
        
        internal static string cmdidMarkMasterEntity {
            get {
                return ResourceManager.GetString("cmdidMarkMasterEntity", resourceCulture);
            }
        }
        
        internal static string cmdidModify {
            get {
                return ResourceManager.GetString("cmdidModify", resourceCulture);
            }
        }
        
        internal static string cmdidMoveDown {
            get {
                return ResourceManager.GetString("cmdidMoveDown", resourceCulture);
            }
        }
        
        internal static string cmdidMoveUp {
            get {
                return ResourceManager.GetString("cmdidMoveUp", resourceCulture);
            }
        }
        
        internal static string cmdidNewBizCustomPage {
            get {
                return ResourceManager.GetString("cmdidNewBizCustomPage", resourceCulture);
            }
        }
        
        internal static string cmdidNewBizDetailEntity {
            get {
                return ResourceManager.GetString("cmdidNewBizDetailEntity", resourceCulture);
            }
        }
        
        internal static string cmdidNewBizPage {
            get {
                return ResourceManager.GetString("cmdidNewBizPage", resourceCulture);
            }
        }
        
        internal static string cmdidOverrideLinkProperty {
            get {
                return ResourceManager.GetString("cmdidOverrideLinkProperty", resourceCulture);
            }
        }
        
        internal static string cmdidPaste {
            get {
                return ResourceManager.GetString("cmdidPaste", resourceCulture);
            }
        }
        
        internal static string cmdidReDo {
            get {
                return ResourceManager.GetString("cmdidReDo", resourceCulture);
            }
        }
        
        internal static string cmdidSave {
            get {
                return ResourceManager.GetString("cmdidSave", resourceCulture);
            }
        }
        
        internal static string cmdidSplitMergedCells {
            get {
                return ResourceManager.GetString("cmdidSplitMergedCells", resourceCulture);
            }
        }
        
        internal static string cmdidSwichEditor {
            get {
                return ResourceManager.GetString("cmdidSwichEditor", resourceCulture);
            }
        }
        
        internal static string cmdidSwitchDataColumn {
            get {
                return ResourceManager.GetString("cmdidSwitchDataColumn", resourceCulture);
            }
        }
        
        internal static string cmdidUnDo {
            get {
                return ResourceManager.GetString("cmdidUnDo", resourceCulture);
            }
        }
        
        internal static string cmdidUpdateEvent {
            get {
                return ResourceManager.GetString("cmdidUpdateEvent", resourceCulture);
            }
        }
        
        internal static string cmdidUpdateProperty {
            get {
                return ResourceManager.GetString("cmdidUpdateProperty", resourceCulture);
            }
        }
    }
}
