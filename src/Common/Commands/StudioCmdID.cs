/*
 * Lists the command identifiers that IStudioCommand.CommandId reports and that
 * IStudioCommandTarget.ExecuteCommand and GetCommandState take. Members are grouped in blocks
 * under a comment that names each metadata or view kind. The blocks rise in value and never
 * overlap, so no two members share a value and a switch can match each one. Every literal is
 * hexadecimal even though its digits look decimal, so 0x000000101 is 257. Gaps such as 10 to 15,
 * or 0x203 to 0x205, have no member.
 */
namespace VALRELIO.Studio.Controls.Common.Commands
{
    /// <summary>
    /// Any new member needs a value not already used here; a repeated value makes two names equal,
    /// and a switch with both as case labels won't compile.
    /// </summary>
    public enum StudioCmdID
    {
        /// <summary>
        /// The general commands, which sit under no heading, take 0x1 to 0x14 (1 to 20), well below
        /// the first block at 0x101.
        /// </summary>
        cmdidAdd = 0x000000001,
        cmdidCut = 0x000000002,
        cmdidCopy = 0x000000003,
        cmdidPaste = 0x000000004,
        cmdidDelete = 0x000000005,
        cmdidMoveUp = 0x000000006,
        cmdidMoveDown = 0x000000007,
        cmdidUnDo = 0x000000008,
        cmdidReDo = 0x000000009,
        /// <summary>
        /// 0x010 is 16, not 10, so no member has a value from 10 to 15 and Save sits six above ReDo
        /// (9).
        /// </summary>
        cmdidSave = 0x000000010,
        cmdidSplitMergedCells = 0x000000011,
        cmdidMakeCopy = 0x000000012,
        cmdidModify = 0x000000013,
        /// <summary>
        /// 0x14 is 20, the highest of the general commands.
        /// </summary>
        cmdidLocateMetadata = 0x000000014,
        //DataDictField
        cmdidAddPrimaryKey  = 0x000000101,
        /// <summary>
        /// Part of the DataDictField block, 0x101 to 0x108 (257 to 264); the DimInfo and DataDict
        /// blocks follow at 0x113 and 0x114.
        /// </summary>
        cmdidAddPersistenceProperty = 0x000000102,
        cmdidAddLinkProperty = 0x000000103,
        cmdidAddUnPersistenceProperty = 0x000000104,
        cmdidAddValidator = 0x000000105,
        cmdidConvertToPersistenceProperty = 0x000000106,
        cmdidConvertToUnPersistenceProperty = 0x000000107,
        cmdidOverrideLinkProperty = 0x000000108,
        //DataDictField//Add

        //DimInfo
        cmdidAddBizDimension = 0x000000113,
        //DimInfo//Add

        //DataDict
        cmdidAddDataDictItem = 0x000000114,
        //DataDict//Add

        //EnumInfo
        cmdidAddEnumItem = 0x000000121,
        //EnumInfo//Add

        //Procedure
        cmdidAddResultItem = 0x000000131,
        /// <summary>
        /// The Procedure block runs 0x131 to 0x134, and the NamedSql block carries straight on at
        /// 0x135, so the two blocks share the 0x13x range.
        /// </summary>
        cmdidAddResultMapItem=0x000000132,
        cmdidImportParams=0x000000133,
        cmdidAddParamItem = 0x000000134,
        //Procedure//Add

        //NamedSql
        cmdidAddSelectItem = 0x000000135,
        cmdidAddInsertItem = 0x000000136,
        cmdidAddUpdateItem = 0x000000137,
        cmdidAddDeleteItem = 0x000000138,
        //NamedSql//Add

        //PersistenceEntity
        cmdidAddProperty = 0x000000141,
        //PersistenceEntity//Add

        //QueryEntity
        cmdidAddFilter = 0x000000151,
        /// <summary>
        /// The QueryEntity block uses 0x151 to 0x158, with the add and edit members for filter,
        /// sort and join placed side by side.
        /// </summary>
        cmdidEditFilter = 0x000000152,
        cmdidImportProperty = 0x000000153,
        cmdidAddSort = 0x000000154,
        cmdidEditSort = 0x000000155,
        cmdidImportSubEntity = 0x000000156,
        cmdidAddJoin = 0x000000157,
        cmdidEditJoin = 0x000000158,
        //QueryEntity//Add

        //JDBCEntityInfo
        cmdidAddResourceItem = 0x000000161,
        //JDBCEntityInfo//Add

        //EventInfo
        cmdidAddArgumentItem = 0x000000171,
        //EventInfo//Add

        //OperationEventInfo
        cmdidAddEventItem = 0x000000172,
        //OperationEventInfo//Add

        //OperationInfo
        cmdidAddOperationItem = 0x000000173,
        //OperationInfo//Add

        //EntityOperationEventInfo
        cmdidAddOperationEventItem = 0x000000174,
        //EntityOperationEventInfo//Add

        //TableInfo
        cmdidAddColumnItem = 0x000000181,
        /// <summary>
        /// The TableInfo block takes 0x181 to 0x185, which is 385 to 389 in decimal.
        /// </summary>
        cmdidAddColumnMap = 0x000000182,
        cmdidAddIndexColumn = 0x000000183,
        cmdidAddIndex = 0x000000184,
        cmdidAddForeignKey = 0x000000185,
        //TableInfo//Add

        //DbProviderInfo
        cmdidAddInParam = 0x000000201,
        /// <summary>
        /// The DbProviderInfo block leaves 0x203 to 0x205 empty between the in-parameter pair
        /// (0x201, 0x202) and the out-parameter pair (0x206, 0x207).
        /// </summary>
        cmdidDeleteInParam = 0x000000202,
        cmdidAddOutParam = 0x000000206,
        cmdidDeleteOutParam = 0x000000207,
        //DbProviderInfo//Add

        //SysArgInfo
        cmdidAddAction = 0x000000211,
        /// <summary>
        /// The SysArgInfo block ends here at 0x212, and SysStateInfo starts at 0x215, so 0x213 and
        /// 0x214 are unused.
        /// </summary>
        cmdidImportSysAction = 0x000000212,
        //SysArgInfo//Add

        //SysStateInfo
        cmdidAddState = 0x000000215,
        //SysStateInfo//Add

        //EntityViewInfo
        cmdidAddFilterItem = 0x000000220,
        /// <summary>
        /// 0x225 is 549, five above 0x220 (544); nothing uses the values between.
        /// </summary>
        cmdidAddOrderItem = 0x000000225,
        //EntityViewInfo//Add

        //DataSourceInfo
        cmdidAddDataSource = 0x000000230,
        /// <summary>
        /// The DataSourceInfo block fills 0x230 to 0x237 with no gaps.
        /// </summary>
        cmdidImportDataSource = 0x000000231,
        cmdidAddCustomDataItem = 0x000000232,
        cmdidEditDataSource = 0x000000233,
        cmdidAddCustomDataField = 0x000000234,
        cmdidDeleteDataSource = 0x000000235,
        cmdidSwitchDataColumn = 0x000000236,
        cmdidAddCustomSubDataItem = 0x000000237,
        //DataSourceInfo//Add

        //EntityPropertyContainer
        cmdidAddField = 0x000000243,
        /// <summary>
        /// The EntityPropertyContainer block starts at 0x243, so 0x238 to 0x242 have no member.
        /// </summary>
        cmdidDeleteField = 0x000000244,
        cmdidAddEntityField = 0x000000245,
        cmdidAddCalculateField = 0x000000246,
        //EntityPropertyContainer//Add

        //ViewInfo
        cmdidAddView = 0x000000250,
        /// <summary>
        /// The ViewInfo block runs 0x250 to 0x261; after 0x259 (601) the next value is 0x260 (608),
        /// because hex 0x25A to 0x25F lie between.
        /// </summary>
        cmdidAddToolBarView = 0x000000251,
        cmdidAddEntityView = 0x000000252,
        cmdidAddGridView = 0x000000253,
        cmdidAddQueryView = 0x000000254,
        cmdidAddTabView = 0x000000255,
        cmdidAddTreeView = 0x000000256,
        cmdidAddTreeGridView = 0x000000257,
        cmdidAddChartView = 0x000000258,
        cmdidAddCustomView = 0x000000259,
        cmdidAddWindowView = 0x000000260,
        cmdidAddContainerView = 0x000000261,
        //ViewInfo//Add

        //CategoryInfo
        cmdidAddCategory = 0x000000270,
        //CategoryInfo//Add

        //PageControlInfo
        cmdidAddControl = 0x000000271,
        //PageControlInfo//Add

        //ToolBarInfo
        cmdidAddToolBarItem = 0x000000280,
        //ToolBarInfo//Add

        //ButtonInfo
        cmdidAddButton = 0x000000281,
        //ButtonInfo//Add

        //SeparatorInfo
        cmdidAddSeparator = 0x000000282,
        //SeparatorInfo//Add

        //FillInfo
        cmdidAddFill = 0x000000283,
        //FillInfo//Add

        //SpacerInfo
        cmdidAddSpacer = 0x000000284,
        //SpacerInfo//Add

        //TextInfo
        cmdidAddText = 0x000000285,
        //TextInfo//Add

        //TextFieldInfo
        cmdidAddTextField = 0x000000286,
        //TextFieldInfo//Add

        //NumberFieldInfo
        cmdidAddNumberField = 0x000000287,
        //NumberFieldInfo//Add

        //DateTimeFieldInfo
        cmdidAddDateField = 0x000000288,
        //DateTimeFieldInfo//Add

        //EnumFieldInfo
        cmdidAddEnumField = 0x000000289,
        //EnumFieldInfo//Add

        //LookupFieldInfo
        cmdidAddLookupField = 0x000000290,
        //LookupFieldInfo//Add

        //EditComboBoxInfo
        cmdidAddComboBox = 0x000000291,
        //EditComboBoxInfo//Add

        //CheckBoxInfo
        cmdidAddCheckBox = 0x000000292,
        //CheckBoxInfo//Add

        //DictFieldInfo
        cmdidAddDictField = 0x000000293,
        //DictFieldInfo//Add

        //LinkButtonInfo
        cmdidAddLinkButton = 0x000000294,
        //LinkButtonInfo//Add

        //WebLayoutTable
        cmdidAddRow = 0x000000300,
        /// <summary>
        /// The WebLayoutTable block uses 0x300 to 0x303 and then jumps to 0x311, leaving 0x304 to
        /// 0x310 free.
        /// </summary>
        cmdidAddColumn = 0x000000301,
        cmdidSwichEditor = 0x000000302,
        cmdidAddMulti = 0x000000303,
        cmdidAddTab = 0x000000311,
        //WebLayoutTable//Add

        //BizPropertyInfo、BizEventInfo
        cmdidUpdateProperty = 0x000000350,
        /// <summary>
        /// 0x350 and 0x351 are the only two members of the BizPropertyInfo/BizEventInfo block.
        /// </summary>
        cmdidUpdateEvent = 0x000000351,
        //BizPropertyInfo、BizEventInfo//Add

        //ResourceViewerLeftViewerServant
        cmdidPreviewModuleTree = 0x000000360,
        //ResourceViewerLeftViewerServant//Add

        //NotNullValidatorInfo
        cmdidAddNotNullRule = 0x000000400,
        //NotNullValidatorInfo//Add

        //UniqueValidatorInfo
        cmdidAddUniqueRule = 0x000000401,
        //UniqueValidatorInfo//Add

        //NumberRangeValidatorInfo
        cmdidAddNumberRangeRule = 0x000000402,
        //NumberRangeValidatorInfo//Add

        //DateTimeRangeValidatorInfo
        cmdidAddDateTimeRangeRule = 0x000000403,
        //DateTimeRangeValidatorInfo//Add

        //PropertyComparisonValidatorInfo
        cmdidAddPropertyComparisionRule = 0x000000404,
        //PropertyComparisonValidatorInfo//Add

        //StringValidatorInfo
        cmdidAddStringRule = 0x000000405,
        //StringValidatorInfo//Add

        //StringLengthValidatorInfo
        cmdidAddStringLengthRule = 0x000000406,
        //StringLengthValidatorInfo//Add

        //AggregationValidatorInfo
        cmdidAddAggregationRule = 0x000000407,
        //AggregationValidatorInfo//Add

        //ExpressionCalculationValidatorInfo
        cmdidAddExpressionCalculationRule = 0x000000408,
        //ExpressionCalculationValidatorInfo//Add

        //RegexValidatorInfo
        cmdidAddRegexRule = 0x000000409,
        //RegexValidatorInfo//Add

        //CustomValidatorInfo
        cmdidAddCustomRule = 0x000000410,
        //CustomValidatorInfo//Add

        //ExpressionConstraintInfo
        cmdidAddExpressionConstraintRule = 0x000000411,
        //ExpressionConstraintInfo//Add

        //添加动态扩展实体信息
        cmdidAddExtData = 0x000000611,

        //BizStructureViewItem
  
        cmdidNewBizDetailEntity = 0x000000701,
        /// <summary>
        /// The BizStructureViewItem block spans 0x701 to 0x709, which is 1793 to 1801 in decimal.
        /// </summary>
        cmdidAddExistBizDetailEntity = 0x000000702,
        cmdidNewBizPage = 0x000000703,
        cmdidAddBizLookupModel = 0x000000704,
        cmdidAddBizProperty = 0x000000705,
        cmdidAddBizAuthItemExtData = 0x000000706,
        cmdidAddExistBizMetadata = 0x000000707,
        cmdidMarkMasterEntity = 0x000000708,   // 标记主实体
        cmdidNewBizCustomPage = 0x000000709,   // 创建自定义页面

        //MeasureInfo
        cmdidAddComputableMeasure = 0x000000801,
        /// <summary>
        /// The last member, 0x802 = 2050, holds the largest value; it has no trailing comma, so a
        /// member added after it needs one.
        /// </summary>
        cmdidAddNonComputableMeasure = 0x000000802
        //MeasureInfo//Add
    }
}
