/*
 * A WinForms dialog that collects a name, a namespace suffix, a dimension type and, for most
 * types, a source metadata object, and turns them into a new IDimInfo. Changing the type clears
 * the current pick and swaps one selector control in or out of panel1, growing or shrinking the
 * form by one row. Edits and picks run ValidateFullName, which enables OK only when the name
 * passes the pattern and the full name is not yet in the engine. On OK, CreateDimension creates a
 * fresh DimInfo and hands it to one SetDimInfoOf method per type, which fills its levels and
 * hierarchies. If the result is null the dialog stays open; otherwise WritePackagesInfo records
 * the namespace in a package, and the caller reads DimInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VALRELIO.Runtime.Ioc;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.BI;
using VALRELIO.Runtime.Metadata.Model.DataDict;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Enums;
using VALRELIO.Runtime.Metadata.Model.Packages;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.BI
{
    /// <summary>
    /// 新建维度
    /// </summary>
    public class CreateDimDialog : StudioForm
    {
        /// <summary>
        /// Height of the selector row, added when the row appears and removed when it goes;
        /// InitControls subtracts it once so the form starts without that row.
        /// </summary>
        private const int FORM_INIT_AJUSTHIGHT = 35;
        private const int FORM_INIT_WIDTH = 350;
        private readonly Point DYNAMICCONTROL_LOCATION = new Point(76, 123);
        /// <summary>
        /// Key used with ContainsKey and RemoveByKey to find the single selector control in panel1.
        /// </summary>
        private const string DYNAMICCONTROL_NAME = "DYNAMICCONTROL_NAME";
        private const AnchorStyles DYNAMICCONTROL_ANCHORSTYLES = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        private StudioContext _studioContext;

        /// <summary>
        /// Shows the fixed namespace prefix just left of tbNamespace; its width drives the layout
        /// set in InitNamespace.
        /// </summary>
        private Label _lblInitNamespace;

        #region DIMENSION INFO

        /// <summary>
        /// The object picked in the current selector: an IPersistentEntityInfo, IEnumInfo,
        /// IDictionary or IDataDictInfo depending on the type. Each type change clears it.
        /// </summary>
        private object _SelectedmetadataObject;
        private string _initNamespace;
        /// <summary>
        /// The built dimension; null until OK builds one, and set back to null through ref when the
        /// entity-level dialog is cancelled or the date template is missing.
        /// </summary>
        private IDimInfo _DimInfo;
        private MetadataSelectEditor _metadataSelectCtrl;
        private DataDictSelector _dataDictSelector;

        #endregion


        #region Init DimInfo

        /// <summary>
        /// Opens SelectEntityLevelsDialog for the entity and builds one hierarchy per chain it
        /// returns; each chain node whose entity resolves in the engine becomes a level (added once
        /// by name) and a level ref in that hierarchy. Cancelling sets dimInfo to null through ref,
        /// so btnOK_Click keeps the dialog open. An empty or null chain list returns with only
        /// DimType set.
        /// </summary>
        private void SetDimInfoOfEntityType(ref IDimInfo dimInfo,IPersistentEntityInfo entityInfo)
        {
            if (dimInfo == null)
            {
                return;
            }
            dimInfo.DimType = DimType.MultiLayerParentChild;
            Dictionary<string, IPersistentEntityInfo> entityDict = null;
            List<Dictionary<VALRELIO.Studio.Controls.Editor.BI.Dimension.Controls.ChainNode, bool>> many2OneChain = null;
            using (var dlg = new SelectEntityLevelsDialog(entityInfo, _studioContext))
            {
                dlg.StartPosition = FormStartPosition.CenterScreen;
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    dimInfo = null;
                    return;
                }
                many2OneChain = dlg.Many2OneChain;
                entityDict = dlg.SelectedEntities;
            }
            if (many2OneChain == null || many2OneChain.Count <= 0)
            {
                return;
            }
            dimInfo.LevelInfos.Clear();
            dimInfo.HieInfos.Clear();

            int restCount = 0;
            IHieInfo hieInfo = null;
            IEntityLevelInfo levelInfo = null;
            ILevelRefInfo levelRefInfo = null;
            IPersistentEntityInfo parentEntityInfo = null;
            IPropertyInfo propInfo = null;
            foreach (var chain in many2OneChain)
            {
                restCount = chain.Count;
                hieInfo = new HieInfo();
                // The first hierarchy gets no suffix and later ones get the current count, so
                // three chains give "hieInfo", "hieInfo1" and "hieInfo2".
                hieInfo.Name = "hieInfo" + (dimInfo.HieInfos.Count == 0 ? "" : dimInfo.HieInfos.Count.ToString());
                dimInfo.HieInfos.Add(hieInfo);
                foreach (var c2p in chain)
                {
                    // Decremented before the skip checks, so the value passed to InitLevelRefInfo
                    // stays tied to the node's place in the chain even when earlier nodes are
                    // skipped; a three-node chain yields 2, 1, 0.
                    restCount--;
                    if (string.IsNullOrWhiteSpace(c2p.Key.EntityFullName))
                    {
                        continue;
                    }
                    parentEntityInfo = _studioContext.Engine.TryGetObject<IPersistentEntityInfo>(c2p.Key.EntityFullName);
                    if (parentEntityInfo == null)
                    {
                        continue;
                    }
                    levelInfo = BIHelper.InitEntityLevelInfo(dimInfo, parentEntityInfo);
                    // The smallest numeric suffix that no warehouse table uses yet is appended to
                    // the name. A second "DimX" table becomes "DimX1".
                    levelInfo.DwTable = levelInfo.DwTable + BIHelper.GetSameNameDWTableCount(parentEntityInfo.Engine, levelInfo.DwTable);
                    // A level reached by more than one chain is stored once; each hierarchy still
                    // gets its own ref to it by name.
                    if (!dimInfo.LevelInfos.ContainsKey(levelInfo.Name))
                    {
                        dimInfo.LevelInfos.Add(levelInfo);
                    }

                    levelRefInfo = BIHelper.InitLevelRefInfo(hieInfo, c2p.Value, restCount, levelInfo.Name, c2p.Key.LinkPropertyName);
                    // Built before the ref is added, so hieInfo.LevelRefs does not yet contain
                    // this ref when BuildForeignKey reads the hierarchy.
                    levelRefInfo.ForeignKey = BIHelper.BuildForeignKey(dimInfo, hieInfo);
                    hieInfo.LevelRefs.Add(levelRefInfo);
                }
                propInfo = null;
                // Adds the starting entity itself so its properties can be looked up in the
                // backward pass below.
                if (entityDict != null && !entityDict.ContainsKey(entityInfo.FullName))
                {
                    entityDict.Add(entityInfo.FullName, entityInfo);
                }
                // Walks the refs from last to first, moving each ref's link property name onto the
                // next ref and copying that property's alias onto the ref before it. With refs A,
                // B, C holding links a, b, c: C gets b and B's alias comes from property b on C's
                // source entity; then B gets a; A is cleared below. Going backward keeps each read
                // ahead of its overwrite.
                for (int index = hieInfo.LevelRefs.Count - 1; index > 0; index--)
                {
                    hieInfo.LevelRefs[index].LinkPropertyName2ParentEntity = hieInfo.LevelRefs[index - 1].LinkPropertyName2ParentEntity;
                    string parentEntityShortFullName = hieInfo.LevelRefs[index].LevelInfo.SourceName;
                    if (entityDict.ContainsKey(parentEntityShortFullName))
                    {
                        propInfo = entityDict[parentEntityShortFullName][hieInfo.LevelRefs[index].LinkPropertyName2ParentEntity];
                        if (propInfo != null && propInfo.Alias != null)
                        {
                            hieInfo.LevelRefs[index - 1].Alias.Assign(propInfo.Alias);
                        }
                    }
                }
                // The first ref has no parent, so its link is blanked; at this point it still held
                // its own original name.
                hieInfo.LevelRefs[0].LinkPropertyName2ParentEntity = string.Empty;
            }
        }

        /// <summary>
        /// Builds a single level from the entity's alias and name, lets BIHelper fill in the
        /// parent-child details (it may replace the level through ref), and wraps it in one
        /// hierarchy. Clearing first leaves exactly one level.
        /// </summary>
        private void SetDimInfoOfEntityWithPaternityType(ref IDimInfo dimInfo, IPersistentEntityInfo entityInfo)
        {
            if (dimInfo == null || entityInfo == null)
            {
                return;
            }
            dimInfo.DimType = DimType.PaternityParentChild;
            IEntityLevelInfo levelInfo = new EntityLevelInfo()
            {
                Alias = (MultilingualField)entityInfo.Alias,
                IsAutoAggregation = true,
                Name = entityInfo.Name
            };
            BIHelper.SetPaternityLevelInfo(dimInfo, entityInfo, ref levelInfo);
            dimInfo.LevelInfos.Clear();
            dimInfo.LevelInfos.Add(levelInfo);
            BIHelper.AddOnlyOneHierarchy2Dim(ref dimInfo, levelInfo);
        }

        /// <summary>
        /// Builds one level whose warehouse table, key and value column names come from the
        /// dimension name and the enum name, gives the dimension the enum's alias, and wraps the
        /// level in one hierarchy.
        /// </summary>
        private void SetDimInfoOfEnumType(ref IDimInfo dimInfo, IEnumInfo enumInfo)
        {
            if (dimInfo == null || enumInfo == null)
            {
                return;
            }
            dimInfo.DimType = DimType.Enum;
            dimInfo.Alias = (MultilingualField)enumInfo.Alias;
            var levelInfo = new EnumLevelInfo
            {
                Alias = (MultilingualField)enumInfo.Alias,
                DwKey = DwTableBuilder.BuildDimTableKeyColumnName(dimInfo.Name, enumInfo.Name),
                DwTable = DwTableBuilder.BuildDimTableName(dimInfo.Name, enumInfo.Name),
                DwValue = DwTableBuilder.BuildDimTableValueColumnName(dimInfo.Name, enumInfo.Name),
                EnumFullName = enumInfo.FullName,
                IsAutoAggregation = true,
                Name = enumInfo.Name
            };
            // Appends BIHelper's same-name count to the table name so it does not collide with an
            // existing warehouse table of that name.
            levelInfo.DwTable = levelInfo.DwTable + BIHelper.GetSameNameDWTableCount(_studioContext.Engine, levelInfo.DwTable);
            dimInfo.LevelInfos.Add(levelInfo);
            BIHelper.AddOnlyOneHierarchy2Dim(ref dimInfo, levelInfo);
        }

        /// <summary>
        /// Builds one dictionary level from either a data-dictionary object or an IDictionary and
        /// wraps it in one hierarchy. An object of neither type still adds a level with only
        /// IsAutoAggregation set.
        /// </summary>
        private void SetDimInfoOfDataDictType(ref IDimInfo dimInfo, object dicInfo)
        {
            if (dimInfo == null || dicInfo == null)
            {
                return;
            }
            dimInfo.DimType = DimType.PureDictionary;
            var levelInfo = new DataDictLevelInfo();
            levelInfo.IsAutoAggregation = true;

            if (dicInfo is IDataDictInfo)
            {
                var dict = dicInfo as IDataDictInfo;
                if (dict == null)
                {
                    UIUtils.ShowError("字典对象为空");
                    return;
                }
                dimInfo.Alias = (MultilingualField)dict.Alias;
                levelInfo.Alias = (MultilingualField)dict.Alias;
                levelInfo.DwKey = DwTableBuilder.BuildDimTableKeyColumnName(dimInfo.Name, dict.Name);
                levelInfo.DwTable = DwTableBuilder.BuildDimTableName(dimInfo.Name, dict.Name);
                levelInfo.DwTable = levelInfo.DwTable + BIHelper.GetSameNameDWTableCount(_studioContext.Engine, levelInfo.DwTable);
                levelInfo.DwValue = DwTableBuilder.BuildDimTableValueColumnName(dimInfo.Name, dict.Name);
                levelInfo.DataDictFullName = dict.FullName;
                levelInfo.Name = dict.Name;
            }
            else if (dicInfo is IDictionary)
            {
                var dict = dicInfo as IDictionary;
                if (dict == null)
                {
                    UIUtils.ShowError("字典对象为空");
                    return;
                }
                // Fills both aliases once per culture the studio supports, reading each text from
                // the dictionary's multilingual properties.
                foreach (var item in _studioContext.SupportCultures)
                {
                    dimInfo.Alias.SetValue(item, BIHelper.GetCurrentCultureDesc(dict.MultiLangProperties, item));
                    levelInfo.Alias.SetValue(item, BIHelper.GetCurrentCultureDesc(dict.MultiLangProperties, item));
                }
                string dwNameKey = dict.GuidKey;
                // Uses the text after the last dot as the short name: "A.B.Color" gives "Color". A
                // key with no dot, or one ending in a dot such as "A.B.", is kept whole.
                int dotIndex = dict.GuidKey.LastIndexOf(".");
                if (dotIndex >= 0 && dotIndex < dict.GuidKey.Length - 1)
                {
                    dwNameKey = dict.GuidKey.Substring(dotIndex + 1);
                }
                levelInfo.DwKey = DwTableBuilder.BuildDimTableKeyColumnName(dimInfo.Name, dwNameKey);
                levelInfo.DwTable = DwTableBuilder.BuildDimTableName(dimInfo.Name, dwNameKey);
                levelInfo.DwTable = levelInfo.DwTable + BIHelper.GetSameNameDWTableCount(_studioContext.Engine, levelInfo.DwTable);
                levelInfo.DwValue = DwTableBuilder.BuildDimTableValueColumnName(dimInfo.Name, dwNameKey);
                // The full key, not the short name, is stored as the dictionary's full name.
                levelInfo.DataDictFullName = dict.GuidKey;
                levelInfo.Name = dwNameKey;
            }
            dimInfo.LevelInfos.Add(levelInfo);
            BIHelper.AddOnlyOneHierarchy2Dim(ref dimInfo, levelInfo);
        }

        /// <summary>
        /// 设置日期Dimension
        /// </summary>
        /// <param name="dimInfo"></param>
        private void SetDimInfoOfDateType(ref IDimInfo dimInfo)
        {
            // Copies deep clones of every level and hierarchy from the engine's date template. If
            // the template is missing, dimInfo is nulled and the exception leaves btnOK_Click
            // uncaught.
            if (dimInfo == null)
            {
                return;
            }
            dimInfo.DimType = DimType.Date;
            var soDateDim = _studioContext.Engine.TryGetObject<IDimInfo>("VALRELIO.Runtime.Metadata.DateDimTemplate");
            if (soDateDim == null)
            {
                dimInfo = null;
                throw new Exception("日期维模板不存在！");
            }
            ILevelInfo levelInfo = null;
            foreach (ILevelInfo item in soDateDim.LevelInfos)
            {
                levelInfo = item.DeepClone();
                if (levelInfo != null)
                {
                    dimInfo.LevelInfos.Add(levelInfo);
                }
            }
            IHieInfo hieInfo = null;
            foreach (IHieInfo item in soDateDim.HieInfos)
            {
                hieInfo = item.DeepClone();
                if (hieInfo != null)
                {
                    dimInfo.HieInfos.Add(hieInfo);
                }
            }
        }
        #endregion

        #region Property

        /// <summary>
        /// SelectedValue may hold a bare DimType or the ListBoxItemModel itself, depending on how
        /// the list was bound; anything else, such as no selection, reads as Enum.
        /// </summary>
        private DimType SelectedDimType
        {
            get
            {
                if (cmbDimType.SelectedValue is DimType)
                {
                    return (DimType)cmbDimType.SelectedValue;
                }
                else if (cmbDimType.SelectedValue is ListBoxItemModel)
                {
                    return (DimType)((ListBoxItemModel)cmbDimType.SelectedValue).Value;
                }
                return DimType.Enum;
            }
        }

        private object SelectedmetadataObject
        {
            get { return _SelectedmetadataObject; }
        }

        /// <summary>
        /// Joins the fixed prefix and the typed suffix, then trims dots at both ends so an empty
        /// part leaves none: prefix "Sales" with an empty box gives "Sales", and prefix "Sales"
        /// with "Dims" gives "Sales.Dims".
        /// </summary>
        private string Namespace
        {
            get
            {
                string namespace_ = _initNamespace + "." + tbNamespace.Text.Trim();
                return namespace_.Trim(new char[] { '.' });
            }
        }

        /// <summary>
        /// Setting this re-lays out the namespace row; it reads _lblInitNamespace, so it is valid
        /// only after the constructor has run InitControls.
        /// </summary>
        public string InitNamespace
        {
            get
            {
                return _initNamespace;
            }
            set
            {
                _initNamespace = value;
                _lblInitNamespace.Text = _initNamespace + ".";
                // Switching AutoSize off and on makes the label remeasure its new text. A label 60
                // wide moves tbNamespace from 76 to 136, narrows it from 246 to 186 and widens the
                // form to 410.
                _lblInitNamespace.AutoSize = false;
                _lblInitNamespace.AutoSize = true;
                tbNamespace.Left = tbName.Left + _lblInitNamespace.Width;
                tbNamespace.Width = tbName.Width - _lblInitNamespace.Width;
                this.Width = FORM_INIT_WIDTH + _lblInitNamespace.Width;
            }
        }

        public string Name_
        {
            get { return tbName.Text.Trim(); }
            set { tbName.Text = value; }
        }
        /// <summary>
        /// The name that ValidateFullName checks against the engine for duplicates.
        /// </summary>
        private string FullName
        {
            get { return Namespace + "." + Name_; }
        }
        /// <summary>
        /// 名称模式
        /// </summary>
        private string NamePattern { get; set; }

        public IDimInfo DimInfo
        {
            get
            {
                return _DimInfo;
            }
        }

        /// <summary>
        /// Created on first use and reused on every later type change, which is why its handler is
        /// removed before it is added again.
        /// </summary>
        private MetadataSelectEditor MetadataSelectCtrl
        {
            get
            {
                if (_metadataSelectCtrl == null)
                {
                    _metadataSelectCtrl = new MetadataSelectEditor();
                }
                return _metadataSelectCtrl;
            }
        }

        private DataDictSelector DataDictSelector
        {
            get
            {
                if (_dataDictSelector == null)
                {
                    _dataDictSelector = new DataDictSelector();
                }
                return _dataDictSelector;
            }
        }
        #endregion
        #region Event handler

        /// <summary>
        /// InitializeComponent must run first because InitControls uses the designer controls; the
        /// context is stored before InitControls so handlers and validation that read it have it.
        /// </summary>
        public CreateDimDialog(StudioContext studioContext)
        {
            InitializeComponent();
            _studioContext = studioContext;
            InitControls();
        }

        private void cmbDimType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The previous pick belongs to the old type, so it is dropped before a new selector is
            // shown.
            _SelectedmetadataObject = null;
            DimType dimType = SelectedDimType;
            switch (dimType)
            {
                case DimType.MultiLayerParentChild:
                case DimType.PaternityParentChild:
                    {
                        SetMetadataSelectorStatus("选择实体", true);
                        LoadMetadataSelectEditor();
                        break;
                    }
                case DimType.PureDictionary:
                    {
                        SetMetadataSelectorStatus("选择字典", true);
                        LoadDataDictSelector();
                        break;
                    }
                case DimType.Enum:
                    {
                        SetMetadataSelectorStatus("选择枚举", true);
                        LoadMetadataSelectEditor();
                        break;
                    }
                // Date takes its levels from a template and Flat needs no source, so both hide the
                // selector row; Flat is not offered in the list built by InitControls.
                case DimType.Date:
                case DimType.Flat:
                    {
                        SetMetadataSelectorStatus(string.Empty, false);
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// btnOK carries DialogResult.OK, so the form closes after this handler unless it resets
        /// the result to None. A failed build does that to keep the dialog open; an empty trimmed
        /// name returns before the reset, leaving the result as OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbName.Text.Trim()))
            {
                return;
            }
            CreateDimension();
            if (_DimInfo == null)
            {
                this.DialogResult = DialogResult.None;
                return;
            }
            WritePackagesInfo();
        }

        private void TextBoxChanged(object sender, EventArgs e)
        {
            ValidateFullName();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Must run before the loader adds the new control, so ContainsKey still shows whether a
        /// row was already present; the height changes only when the row appears or disappears. For
        /// example, Enum to PureDictionary leaves the height alone and the loader replaces the
        /// control, while PureDictionary to Date removes it and shrinks the form.
        /// </summary>
        private void SetMetadataSelectorStatus(string lableText, bool controlsVisible)
        {
            if (controlsVisible)
            {
                if (!panel1.Controls.ContainsKey(DYNAMICCONTROL_NAME))
                {
                    this.Height += FORM_INIT_AJUSTHIGHT;
                }
            }
            else
            {
                if (panel1.Controls.ContainsKey(DYNAMICCONTROL_NAME))
                {
                    panel1.Controls.RemoveByKey(DYNAMICCONTROL_NAME);
                    this.Height -= FORM_INIT_AJUSTHIGHT;
                }
            }
            lblMetadataTip.Text = lableText + ":";
            lblMetadataTip.Visible = controlsVisible;
            // Re-run because the pick was cleared and the label changed.
            ValidateFullName();
        }

        /// <summary>
        /// Starts the form one row shorter, since no selector is shown yet. Fills the type list
        /// with PureDictionary at index 0, and keeps OK disabled until ValidateFullName passes.
        /// </summary>
        private void InitControls()
        {
            this.Width = FORM_INIT_WIDTH;
            this.Height -= FORM_INIT_AJUSTHIGHT;

            IList<ListBoxItemModel> dimlst = new List<ListBoxItemModel>();
            dimlst.Add(new ListBoxItemModel() { Text = BIHelper.GetDimTypeName(DimType.PureDictionary), Value = DimType.PureDictionary });
            dimlst.Add(new ListBoxItemModel() { Text = BIHelper.GetDimTypeName(DimType.Date), Value = DimType.Date });
            dimlst.Add(new ListBoxItemModel() { Text = BIHelper.GetDimTypeName(DimType.MultiLayerParentChild), Value = DimType.MultiLayerParentChild });
            dimlst.Add(new ListBoxItemModel() { Text = BIHelper.GetDimTypeName(DimType.PaternityParentChild), Value = DimType.PaternityParentChild });
            dimlst.Add(new ListBoxItemModel() { Text = BIHelper.GetDimTypeName(DimType.Enum), Value = DimType.Enum });
            ListControlHelper.Init(cmbDimType, dimlst, 0);
            btnOK.Enabled = false;

            _lblInitNamespace = new Label();
            _lblInitNamespace.Text = "";
            _lblInitNamespace.Top = lblNamespace.Top;
            _lblInitNamespace.Left = tbName.Left;
            // Zero width keeps tbNamespace where the designer placed it until InitNamespace sets a
            // prefix.
            _lblInitNamespace.Width = 0;
            panel1.Controls.Add(_lblInitNamespace);
        }

        private void WritePackagesInfo()
        {
            // Runs mt on each package root object; mt adds the current namespace to a local
            // package that lacks it.
            _studioContext.Engine.VisitObjects(mt, RootObjectType.Package);
        }

        private void CreateDimension()
        {
            // Every type except Date needs a picked source object; without one, _DimInfo is left
            // as it was, which before a successful build is null.
            if (SelectedDimType != DimType.Date && SelectedmetadataObject == null)
            {
                return;
            }
            // A new DimInfo is created on each attempt, so nothing carries over from an earlier
            // failed build.
            _DimInfo = new DimInfo()
            {
                Namespace = Namespace,
                Name = Name_,
                SysVersion = "1.0.0.0",
                DimType = SelectedDimType
            };

            // The setters receive _DimInfo by ref and may set it to null. The `as` casts yield
            // null for a mismatched object, and most setters then return, leaving the bare
            // DimInfo.
            switch (SelectedDimType)
            {
                case DimType.Date:
                    SetDimInfoOfDateType(ref _DimInfo);
                    break;
                case DimType.MultiLayerParentChild:
                    SetDimInfoOfEntityType(ref _DimInfo, SelectedmetadataObject as IPersistentEntityInfo);
                    break;
                case DimType.PaternityParentChild:
                    SetDimInfoOfEntityWithPaternityType(ref _DimInfo, SelectedmetadataObject as IPersistentEntityInfo);
                    break;
                case DimType.PureDictionary:
                    SetDimInfoOfDataDictType(ref _DimInfo, SelectedmetadataObject);
                    break;
                case DimType.Enum:
                    SetDimInfoOfEnumType(ref _DimInfo, SelectedmetadataObject as IEnumInfo);
                    break;
                case DimType.Flat:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Regex.IsMatch looks for a match anywhere in the string, so the pattern must carry its
        /// own anchors to constrain the whole name.
        /// </summary>
        private bool IsMatch(string s, string pattern)
        {
            if (string.IsNullOrEmpty(pattern))
            {
                return true;
            }
            return System.Text.RegularExpressions.Regex.IsMatch(s, pattern);
        }

        /// <summary>
        /// Disables OK first, then applies the checks in order and shows the first failure's
        /// message; OK is enabled only when every check passes. An empty name or namespace clears
        /// the prompt without enabling OK. The picked object is checked later, in CreateDimension.
        /// </summary>
        private void ValidateFullName()
        {
            btnOK.Enabled = false;
            string msg = string.Empty;
            if (string.IsNullOrEmpty(Name_) || string.IsNullOrEmpty(Namespace))
            {
                lblPrompt.Text = "";
                return;
            }
            if (!IsMatch(Name_, NamePattern))
            {
                lblPrompt.Text = "名称不合法";
                return;
            }
            if (_studioContext.Engine.HasObject(FullName))
            {
                lblPrompt.Text = "该名称的元数据对象已经存在";
                return;
            }
            if (!Validate(out msg))
            {
                lblPrompt.Text = msg;
                return;
            }
            lblPrompt.Text = "";
            btnOK.Enabled = true;
        }

        /// <summary>
        /// Hook for subclasses to add their own check and message; the base accepts every name.
        /// </summary>
        protected virtual bool Validate(out string msg)
        {
            msg = string.Empty;
            return true;
        }

        private void LoadMetadataSelectEditor()
        {
            var metadataCtrl = this.MetadataSelectCtrl;
            metadataCtrl.Text = string.Empty;
            RootObjectType rootObjType = RootObjectType.Entity;
            // Maps the dimension type to the root object type the editor should list; if there is
            // no mapping, no editor is loaded.
            bool result = BIHelper.Convert2RootObjectType(SelectedDimType, ref rootObjType);
            if (result)
            {
                metadataCtrl.Context = _studioContext;
                metadataCtrl.OnlySelect = true;
                metadataCtrl.MetadataType = new RootObjectType[] { rootObjType };
                metadataCtrl.SetMetadataDisplayModeWithAlias();
                // Removing before adding leaves one handler on the reused editor, however often
                // the type changes.
                metadataCtrl.SelectedMetadataChanged -= this.metadataSelectEditor1_SelectedMetadataChanged;
                metadataCtrl.SelectedMetadataChanged += this.metadataSelectEditor1_SelectedMetadataChanged;
                LoadDynamicControl(metadataCtrl);
            }
        }

        private void LoadDataDictSelector()
        {
            var selector = this.DataDictSelector;
            // The selection was cleared when the type changed, so the dictionary shown goes too.
            selector.DataType = null;
            selector.OnDataDictSelectedValueChanged += selector_OnDataDictSelectedValueChanged;
            selector.Context = _studioContext;
            selector.SetMetadataDisplayModeWithAlias();
            LoadDynamicControl(selector);
        }

        /// <summary>
        /// A null value returns before validation and leaves the current pick as it was; a value of
        /// any other type is not stored, but validation still runs.
        /// </summary>
        private void selector_OnDataDictSelectedValueChanged(object dict)
        {
            if (dict == null)
            {
                return;
            }
            if (dict is IDictionary)
            {
                var _dict = dict as IDictionary;
                this._SelectedmetadataObject = _dict;
            }
            else if (dict is IDataDictInfo)
            {
                var _dictInfo = dict as IDataDictInfo;
                this._SelectedmetadataObject = _dictInfo;
            }
            ValidateFullName();
        }

        private void metadataSelectEditor1_SelectedMetadataChanged(object sender, EventArgs e)
        {
            ValidateFullName();
            // Validation runs before the pick is copied; the base checks do not read the pick, so
            // this order does not change their result.
            _SelectedmetadataObject = MetadataSelectCtrl.SelectedmetadataObject;
        }
        #endregion

        #region Dynamic Control
        /// <summary>
        /// 加载动态控件
        /// </summary>
        /// <param name="control"></param>
        private void LoadDynamicControl(Control control)
        {
            if (control == null)
            {
                return;
            }
            // Gives the control the shared key, the position of the selector row and tbName's
            // size. Any earlier control under that key is removed before this one is added, so
            // panel1 never holds two.
            control.Name = DYNAMICCONTROL_NAME;
            control.Location = DYNAMICCONTROL_LOCATION;
            control.Size = tbName.Size;
            control.Anchor = DYNAMICCONTROL_ANCHORSTYLES;
            control.Visible = true;
            control.Enabled = true;
            if (panel1.Controls.ContainsKey(control.Name))
            {
                panel1.Controls.RemoveByKey(control.Name);
            }
            panel1.Controls.Add(control);
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.cmbDimType = new System.Windows.Forms.ComboBox();
            this.tbNamespace = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMetadataTip = new System.Windows.Forms.Label();
            this.lblNamespace = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.tbName);
            this.panel1.Controls.Add(this.cmbDimType);
            this.panel1.Controls.Add(this.tbNamespace);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblMetadataTip);
            this.panel1.Controls.Add(this.lblNamespace);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(344, 205);
            this.panel1.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.AutoSize = true;
            this.lblName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblName.Location = new System.Drawing.Point(12, 21);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 6;
            this.lblName.Text = "名称:";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(76, 16);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(246, 21);
            this.tbName.TabIndex = 4;
            this.tbName.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // cmbDimType
            // 
            this.cmbDimType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDimType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDimType.FormattingEnabled = true;
            this.cmbDimType.Location = new System.Drawing.Point(76, 88);
            this.cmbDimType.Name = "cmbDimType";
            this.cmbDimType.Size = new System.Drawing.Size(246, 20);
            this.cmbDimType.TabIndex = 8;
            this.cmbDimType.SelectedIndexChanged += new System.EventHandler(this.cmbDimType_SelectedIndexChanged);
            // 
            // tbNamespace
            // 
            this.tbNamespace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNamespace.Location = new System.Drawing.Point(76, 52);
            this.tbNamespace.Name = "tbNamespace";
            this.tbNamespace.Size = new System.Drawing.Size(246, 21);
            this.tbNamespace.TabIndex = 5;
            this.tbNamespace.TextChanged += new System.EventHandler(this.TextBoxChanged);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(12, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "维度类型:";
            // 
            // lblMetadataTip
            // 
            this.lblMetadataTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMetadataTip.AutoSize = true;
            this.lblMetadataTip.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMetadataTip.Location = new System.Drawing.Point(12, 129);
            this.lblMetadataTip.Name = "lblMetadataTip";
            this.lblMetadataTip.Size = new System.Drawing.Size(59, 12);
            this.lblMetadataTip.TabIndex = 9;
            this.lblMetadataTip.Text = "选择字典:";
            // 
            // lblNamespace
            // 
            this.lblNamespace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNamespace.AutoSize = true;
            this.lblNamespace.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNamespace.Location = new System.Drawing.Point(12, 57);
            this.lblNamespace.Name = "lblNamespace";
            this.lblNamespace.Size = new System.Drawing.Size(59, 12);
            this.lblNamespace.TabIndex = 3;
            this.lblNamespace.Text = "命名空间:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblPrompt);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 161);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(344, 44);
            this.panel2.TabIndex = 2;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.ForeColor = System.Drawing.Color.Red;
            this.lblPrompt.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.lblPrompt.Location = new System.Drawing.Point(30, 14);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(0, 12);
            this.lblPrompt.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(247, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(159, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CreateDimDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 205);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreateDimDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建维度";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        internal TextBox tbName;
        internal Label lblName;
        internal TextBox tbNamespace;
        internal Label lblNamespace;
        internal Label label1;
        private ComboBox cmbDimType;
        internal Label lblMetadataTip;
        private Panel panel2;
        private Button btnCancel;
        private Button btnOK;
        private Label lblPrompt;

        #endregion

        /// <summary>
        /// Handles package objects only, skipping those from a referenced engine or assembly. If
        /// none of its entries has a FullName equal to Namespace, it adds one whose Name is the
        /// typed suffix and whose FullName is the full namespace, saves the package and sets
        /// cancel. With prefix "Sales" and suffix "Dims", the entry is "Dims" and "Sales.Dims".
        /// </summary>
        private void mt(IRootMetadataObject obj, ref bool cancel)
        {
            if (obj != null && obj is IPackagesInfo)
            {
                if (!_studioContext.Engine.IsFromRefEngineOrRefAssembly(obj.FullName))
                {
                    if (!(obj as IPackagesInfo).MultilangualFields.Any(item => Namespace.Equals(item.FullName)))
                    {
                        (obj as IPackagesInfo).MultilangualFields.Add(new PackageItemInfo() { Name = tbNamespace.Text.Trim(), FullName = Namespace });
                        _studioContext.Engine.SaveObject(obj);
                        cancel = true;
                    }
                }
            }
        }
    }
}
