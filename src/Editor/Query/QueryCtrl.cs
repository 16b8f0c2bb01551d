/*
 * Hosts the query-entity editor: a tab control with pages for basic info, properties, filter and
 * sort conditions, and generated GSql, plus static helpers for naming and building query
 * properties. When a model is loaded, the control pairs metadata object paths with the tab pages
 * that edit them. When the entity alias or a join alias changes, it rewrites each property mapping
 * that pointed at the old alias so the mappings keep resolving. QueryEntityUtil builds display
 * names and tooltips from join aliases or entity names. It also creates query properties with one
 * mapping to the main entity or a join, and finds joins by entity name through nested sub-joins.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;

using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Listener;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Controls.Common;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    public class QueryCtrl : TabContainerBaseCtrl
    {
        /// <summary>
        /// 设计构造函数
        /// </summary>
        public QueryCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Designer-created child controls; InitializeComponent builds and lays them out, and
        /// ModelToUI and tcEntity_Selected refer to the tab pages by these fields.
        /// </summary>
        private IContainer components;
        private TabControl tcEntity;
        private TabPage tpEntityInfo;
        private DescriptionCtrl descriptionCtrl1;
        private ExtDataCtrl extDataCtrl1;
        private QueryBaseCtrl queryBaseCtrl1;
        private TabPage tpEntityProperty;
        private TabPage tpEntityCondition;
        private SubEntityViewCtrl subEntityViewCtrl1;
        private QueryPropertiesCtrl queryPropertiesCtrl1;
        private SplitContainer splitContainer1;
        private QueryFilterCtrl queryFilterCtrl1;
        private QuerySortsCtrl querySortsCtrl1;
        private SplitContainer splitContainer2;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TabPage tpQueryGSql;
        private QueryGSqlCtrl queryGSqlCtrl1;
        #region Overridden TabContainerCtrl
        /// <summary>
        /// Runs the base binding first, then pairs each model path with the tab page that edits it.
        /// Sorts and Filters share the condition page, and EntityKey goes to the properties page.
        /// The cast throws InvalidCastException if the editor model is not an IQueryEntityInfo.
        /// </summary>
        protected override void ModelToUI(object editorModel)
        {
            base.ModelToUI(editorModel);

            IQueryEntityInfo queryEntity = (IQueryEntityInfo)editorModel;
            RegistTabPage(queryEntity.Properties.ObjectPath, tpEntityProperty);
            RegistTabPage(queryEntity.Sorts.ObjectPath, tpEntityCondition);
            RegistTabPage(queryEntity.Filters.ObjectPath, tpEntityCondition);
            RegistTabPage(queryEntity.Joins.ObjectPath, tpEntityInfo);
            RegistTabPage("/EntityName", tpEntityInfo);
            RegistTabPage("/EntityKey", tpEntityProperty);
            RegistTabPage("/IsAbstracted", tpEntityInfo);
            RegistTabPage("/Entity", tpEntityInfo);
            RegistTabPage("/FullName", tpEntityInfo);
            RegistTabPage("/Name", tpEntityInfo);
            RegistTabPage("/Namespace", tpEntityInfo);
            RegistTabPage("/SysVersion", tpEntityInfo);

        }

       

        /// <summary>
        /// Adds nothing to the base; it is kept as the override point for writing UI edits back.
        /// </summary>
        protected override void UIToModel()
        {
            base.UIToModel();
        }


        /// <summary>
        /// Exposes tcEntity so the base container works with this control's own tab control.
        /// </summary>
        protected override TabControl TabContainer
        {
            get { return tcEntity; }
        }

        /// <summary>
        /// Does nothing unless the edited object is a query entity. An EntityAlias change counts
        /// only when raised by that entity itself. A JoinAlias change is accepted from any
        /// IJoinInfo sender, and both feed the same alias rewrite.
        /// </summary>
        protected override void OnMetadataPropertyChanged(object sender, PropertyChangedArgs e)
        {
            base.OnMetadataPropertyChanged(sender, e);

            IQueryEntityInfo queryEntityInfo = EditorObject as IQueryEntityInfo;
            if (queryEntityInfo == null)
            {
                return;
            }
            if (e.PropertyName == "EntityAlias")
            {
                if (sender == queryEntityInfo)
                {
                    string oldAlias = e.OldValue as string;
                    string newAlias = e.NewValue as string;
                    JoinAliasRefactoring(queryEntityInfo, oldAlias, newAlias);
                }
            }
            else if (e.PropertyName == "JoinAlias")
            {
                if (sender is IJoinInfo)
                {
                    string oldAlias = e.OldValue as string;
                    string newAlias = e.NewValue as string;
                    JoinAliasRefactoring(queryEntityInfo, oldAlias, newAlias);

                }
            }
        }

        /// <summary>
        /// Walks every query property's mappings and replaces the old alias with the new one, using
        /// ordinal string equality, so a null old alias matches mappings whose alias is null. For
        /// example, renaming join alias "Dept" to "D" retargets every mapping whose
        /// RelatedEntityAlias is "Dept".
        /// </summary>
        private static void JoinAliasRefactoring(IQueryEntityInfo queryEntity, string oldAlias, string newAlias)
        {
            IQueryPropertyInfo[] queryProps = queryEntity.GetAllQueryProperties();
            foreach (IQueryPropertyInfo queryProp in queryProps)
            {
                foreach (IQueryPropertyMapping mapping in queryProp.Mappings)
                {
                    if (mapping.RelatedEntityAlias == oldAlias)
                    {
                        mapping.RelatedEntityAlias = newAlias;
                    }
                }
            }
        }
        #endregion


        /// <summary>
        /// Regenerates GSql each time its tab is selected, so the text reflects edits made on the
        /// other pages. Only the first QueryGSqlCtrl on the page is refreshed.
        /// </summary>
        private void tcEntity_Selected(object sender, TabControlEventArgs e)
        {
            if (e.TabPage == tpQueryGSql && tpQueryGSql.Controls.Count > 0)
            {
                foreach (var item in tpQueryGSql.Controls)
                {
                    if (item is QueryGSqlCtrl)
                    {
                        (item as QueryGSqlCtrl).GenerateGSql();
                        break;
                    }
                }
            }
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Standard designer disposal: releases the component container only when called from
        /// Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the four pages and docks each editor inside them; the Selected handler wired here
        /// drives GSql regeneration.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcEntity = new System.Windows.Forms.TabControl();
            this.tpEntityInfo = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.queryBaseCtrl1 = new QueryBaseCtrl();
            this.subEntityViewCtrl1 = new SubEntityViewCtrl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.extDataCtrl1 = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
            this.descriptionCtrl1 = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
            this.tpEntityProperty = new System.Windows.Forms.TabPage();
            this.queryPropertiesCtrl1 = new QueryPropertiesCtrl();
            this.tpEntityCondition = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.queryFilterCtrl1 = new QueryFilterCtrl();
            this.querySortsCtrl1 = new QuerySortsCtrl();
            this.tpQueryGSql = new System.Windows.Forms.TabPage();
            this.queryGSqlCtrl1 = new QueryGSqlCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.tcEntity.SuspendLayout();
            this.tpEntityInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tpEntityProperty.SuspendLayout();
            this.tpEntityCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tpQueryGSql.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcEntity
            // 
            this.tcEntity.Controls.Add(this.tpEntityInfo);
            this.tcEntity.Controls.Add(this.tpEntityProperty);
            this.tcEntity.Controls.Add(this.tpEntityCondition);
            this.tcEntity.Controls.Add(this.tpQueryGSql);
            this.tcEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcEntity.Location = new System.Drawing.Point(0, 0);
            this.tcEntity.Name = "tcEntity";
            this.tcEntity.SelectedIndex = 0;
            this.tcEntity.Size = new System.Drawing.Size(557, 413);
            this.tcEntity.TabIndex = 1;
            this.tcEntity.Selected += new System.Windows.Forms.TabControlEventHandler(this.tcEntity_Selected);
            // 
            // tpEntityInfo
            // 
            this.tpEntityInfo.Controls.Add(this.splitContainer2);
            this.tpEntityInfo.Location = new System.Drawing.Point(4, 22);
            this.tpEntityInfo.Name = "tpEntityInfo";
            this.tpEntityInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tpEntityInfo.Size = new System.Drawing.Size(549, 387);
            this.tpEntityInfo.TabIndex = 0;
            this.tpEntityInfo.Text = "基本信息";
            this.tpEntityInfo.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel3);
            this.splitContainer2.Size = new System.Drawing.Size(543, 381);
            this.splitContainer2.SplitterDistance = 340;
            this.splitContainer2.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.queryBaseCtrl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.subEntityViewCtrl1, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(340, 381);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // queryBaseCtrl1
            // 
            this.queryBaseCtrl1.Context = null;
            this.queryBaseCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryBaseCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.queryBaseCtrl1.IsReadOnlyMode = false;
            this.queryBaseCtrl1.Location = new System.Drawing.Point(3, 3);
            this.queryBaseCtrl1.Name = "queryBaseCtrl1";
            this.queryBaseCtrl1.Size = new System.Drawing.Size(334, 184);
            this.queryBaseCtrl1.TabIndex = 5;
            // 
            // subEntityViewCtrl1
            // 
            this.subEntityViewCtrl1.Context = null;
            this.subEntityViewCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.subEntityViewCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.subEntityViewCtrl1.IsReadOnlyMode = false;
            this.subEntityViewCtrl1.Location = new System.Drawing.Point(3, 193);
            this.subEntityViewCtrl1.Name = "subEntityViewCtrl1";
            this.subEntityViewCtrl1.Size = new System.Drawing.Size(334, 185);
            this.subEntityViewCtrl1.TabIndex = 6;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.extDataCtrl1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.descriptionCtrl1, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 190F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(199, 381);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // extDataCtrl1
            // 
            this.extDataCtrl1.Context = null;
            this.extDataCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extDataCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.extDataCtrl1.IsReadOnlyMode = false;
            this.extDataCtrl1.Location = new System.Drawing.Point(3, 193);
            this.extDataCtrl1.Name = "extDataCtrl1";
            this.extDataCtrl1.Size = new System.Drawing.Size(193, 185);
            this.extDataCtrl1.TabIndex = 4;
            // 
            // descriptionCtrl1
            // 
            this.descriptionCtrl1.Context = null;
            this.descriptionCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.descriptionCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.descriptionCtrl1.IsReadOnlyMode = false;
            this.descriptionCtrl1.Location = new System.Drawing.Point(3, 3);
            this.descriptionCtrl1.Name = "descriptionCtrl1";
            this.descriptionCtrl1.Size = new System.Drawing.Size(193, 184);
            this.descriptionCtrl1.TabIndex = 3;
            // 
            // tpEntityProperty
            // 
            this.tpEntityProperty.Controls.Add(this.queryPropertiesCtrl1);
            this.tpEntityProperty.Location = new System.Drawing.Point(4, 22);
            this.tpEntityProperty.Name = "tpEntityProperty";
            this.tpEntityProperty.Padding = new System.Windows.Forms.Padding(3);
            this.tpEntityProperty.Size = new System.Drawing.Size(549, 387);
            this.tpEntityProperty.TabIndex = 1;
            this.tpEntityProperty.Text = "实体属性";
            this.tpEntityProperty.UseVisualStyleBackColor = true;
            // 
            // queryPropertiesCtrl1
            // 
            this.queryPropertiesCtrl1.Context = null;
            this.queryPropertiesCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryPropertiesCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.queryPropertiesCtrl1.IsReadOnlyMode = false;
            this.queryPropertiesCtrl1.Location = new System.Drawing.Point(3, 3);
            this.queryPropertiesCtrl1.Name = "queryPropertiesCtrl1";
            this.queryPropertiesCtrl1.Size = new System.Drawing.Size(186, 68);
            this.queryPropertiesCtrl1.TabIndex = 0;
            // 
            // tpEntityCondition
            // 
            this.tpEntityCondition.Controls.Add(this.splitContainer1);
            this.tpEntityCondition.Location = new System.Drawing.Point(4, 22);
            this.tpEntityCondition.Name = "tpEntityCondition";
            this.tpEntityCondition.Padding = new System.Windows.Forms.Padding(3);
            this.tpEntityCondition.Size = new System.Drawing.Size(549, 387);
            this.tpEntityCondition.TabIndex = 2;
            this.tpEntityCondition.Text = "查询条件";
            this.tpEntityCondition.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.queryFilterCtrl1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.querySortsCtrl1);
            this.splitContainer1.Size = new System.Drawing.Size(186, 68);
            this.splitContainer1.SplitterDistance = 133;
            this.splitContainer1.TabIndex = 0;
            // 
            // queryFilterCtrl1
            // 
            this.queryFilterCtrl1.Context = null;
            this.queryFilterCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryFilterCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.queryFilterCtrl1.IsReadOnlyMode = false;
            this.queryFilterCtrl1.Location = new System.Drawing.Point(0, 0);
            this.queryFilterCtrl1.Name = "queryFilterCtrl1";
            this.queryFilterCtrl1.Size = new System.Drawing.Size(133, 68);
            this.queryFilterCtrl1.TabIndex = 0;
            // 
            // querySortsCtrl1
            // 
            this.querySortsCtrl1.Context = null;
            this.querySortsCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.querySortsCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.querySortsCtrl1.IsReadOnlyMode = false;
            this.querySortsCtrl1.Location = new System.Drawing.Point(0, 0);
            this.querySortsCtrl1.Name = "querySortsCtrl1";
            this.querySortsCtrl1.Size = new System.Drawing.Size(49, 68);
            this.querySortsCtrl1.TabIndex = 0;
            // 
            // tpQueryGSql
            // 
            this.tpQueryGSql.Controls.Add(this.queryGSqlCtrl1);
            this.tpQueryGSql.Location = new System.Drawing.Point(4, 22);
            this.tpQueryGSql.Name = "tpQueryGSql";
            this.tpQueryGSql.Size = new System.Drawing.Size(549, 387);
            this.tpQueryGSql.TabIndex = 3;
            this.tpQueryGSql.Text = "查询GSql";
            this.tpQueryGSql.UseVisualStyleBackColor = true;
            // 
            // queryGSqlCtrl1
            // 
            this.queryGSqlCtrl1.Context = null;
            this.queryGSqlCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.queryGSqlCtrl1.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.queryGSqlCtrl1.IsReadOnlyMode = false;
            this.queryGSqlCtrl1.Location = new System.Drawing.Point(0, 0);
            this.queryGSqlCtrl1.Name = "queryGSqlCtrl1";
            this.queryGSqlCtrl1.Size = new System.Drawing.Size(192, 74);
            this.queryGSqlCtrl1.TabIndex = 0;
            // 
            // QueryCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tcEntity);
            this.Name = "QueryCtrl";
            this.Size = new System.Drawing.Size(557, 413);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.tcEntity.ResumeLayout(false);
            this.tpEntityInfo.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tpEntityProperty.ResumeLayout(false);
            this.tpEntityCondition.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tpQueryGSql.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        
    }

    internal static class QueryEntityUtil
    {
        /// <summary>
        /// Returns null when there is no join or it has no entity. The alias falls back to the
        /// entity's Name; without a parent only that alias is returned. Otherwise EntityName is
        /// appended in parentheses, e.g. alias "Cust" gives "Cust(" + EntityName + ")".
        /// </summary>
        public static string GetDisplayName(IEntityInfo parent, IJoinInfo joinInfo)
        {
            if (joinInfo == null || joinInfo.Entity == null)
            {
                return null;
            }
            string joinAlias = joinInfo.JoinAlias;
            if (string.IsNullOrEmpty(joinInfo.JoinAlias))
            {
                joinAlias = joinInfo.Entity.Name;
            }

            if (parent == null)
            {
                return joinAlias;
            }
            StringBuilder nameBuilder = new StringBuilder(joinAlias);
            nameBuilder.Append('(').Append(joinInfo.EntityName).Append(')');
            return nameBuilder.ToString();
        }
        /// <summary>
        /// Starts the tooltip from the property's own name and lets the recursive overload prefix
        /// each enclosing join.
        /// </summary>
        public static string GetToolTip(Properties.PropertyWrap propertyWrap)
        {
            string name = propertyWrap.Name;
            return GetToolTip(propertyWrap, name);
        }
        /// <summary>
        /// Uses the join of the property's parent wrapper, so properties reached through a join get
        /// an initials prefix.
        /// </summary>
        public static string GetDisplayName(Properties.PropertyWrap propertyWrap)
        {
            return GetProperyDisplayName(propertyWrap.PropertyInfo, propertyWrap.Parent.JoinInfo);
        }
        /// <summary>
        /// With no join the plain name is returned. Otherwise a non-empty JoinAlias wins over the
        /// entity's Name as the prefix source, and only its initials are used. For example, alias
        /// "SalesOrder" with property "Amount" gives "SO_Amount". An empty alias with no entity
        /// falls back to the plain name.
        /// </summary>
        public static string GetProperyDisplayName(IPropertyInfo propertyInfo, IJoinInfo joinInfo = null)
        {
            string propName = propertyInfo.Name;
            if (joinInfo == null)
            {
                return propName;
            }
            if (string.IsNullOrEmpty(joinInfo.JoinAlias) && joinInfo.Entity != null)
            {
                string upperChars = GetUpperChars(joinInfo.Entity.Name);
                return upperChars + "_" + propName;
            }
            else if (!string.IsNullOrEmpty(joinInfo.JoinAlias))
            {
                string upperChars = GetUpperChars(joinInfo.JoinAlias);
                return upperChars + "_" + propName;
            }
            else
            {
                return propName;
            }

        }

        /// <summary>
        /// Climbs parent wrappers, prepending the join alias, or the entity name when the alias is
        /// empty, at each level. It stops at a wrapper without a join, or when both alias and
        /// entity are missing. For example, "Code" under join "Dept" whose parent has no join
        /// yields "Dept.Code".
        /// </summary>
        private static string GetToolTip(Properties.EntityJoinWrap entityWrap, string subName)
        {
            IJoinInfo joinInfo = entityWrap.Parent.JoinInfo;
            if (joinInfo == null)
            {
                return subName;
            }
            if (string.IsNullOrEmpty(joinInfo.JoinAlias))
            {
                if (joinInfo.Entity != null)
                {
                    subName = joinInfo.Entity.Name + "." + subName;
                    return GetToolTip(entityWrap.Parent, subName);
                }
            }
            else
            {
                subName = joinInfo.JoinAlias + "." + subName;
                return GetToolTip(entityWrap.Parent, subName);
            }
            return subName;
        }
        /// <summary>
        /// Keeps the first character whatever its case, plus every later uppercase letter:
        /// "OrderDetail" gives "OD", "orderItem" gives "oI". An empty string gives "", and null
        /// gives null.
        /// </summary>
        private static string GetUpperChars(string pascalString)
        {
            if (pascalString == null)
            {
                return null;
            }
            char[] chars = pascalString.ToCharArray();
            StringBuilder name = new StringBuilder();
            if (chars.Length > 0)
            {
                name.Append(chars[0]);
                for (int i = 1; i < chars.Length; i++)
                {
                    char curChar = chars[i];
                    if (char.IsUpper(curChar))
                    {
                        name.Append(curChar);
                    }
                }
            }
            return name.ToString();
        }

       
        /// <summary>
        /// Suffixes are appended to the original name, not stacked: "Name", then "Name1", "Name2",
        /// until the entity's indexer returns null. A null entity returns the name unchanged.
        /// </summary>
        public static string GetUniquePropertyName(IEntityInfo entityInfo, string name)
        {
            if (entityInfo == null)
            {
                return name;
            }
            int index = 1;
            string newName = name;
            while (entityInfo[newName] != null)
            {
                newName = name + index.ToString();
                index++;
            }
            return newName;
        }

        /// <summary>
        /// The name is made unique against all the query's properties before creation. The single
        /// mapping targets the query entity's alias when no join is given, otherwise the join's
        /// alias; this is the alias JoinAliasRefactoring later rewrites. Both mapping names take
        /// the source property's name, not the possibly suffixed query property name.
        /// </summary>
        internal static IQueryPropertyInfo CreateQueryProperty(IQueryEntityInfo queryEntity, IPropertyInfo property, string propertyName, IJoinInfo join = null)
        {
            propertyName = VALRELIO.Studio.Editor.Utils.EditorUtils.GetUniqueName(queryEntity.GetAllProperties(), propertyName);
            IQueryPropertyInfo queryProperty = CreateQueryProperty(property, propertyName);

            MetadataList<IQueryPropertyMapping> mappings = queryProperty.Mappings;
            QueryPropertyMapping mapping = new QueryPropertyMapping();
            if (join == null)
            {
                mapping.RelatedEntityAlias = queryEntity.EntityAlias;
            }
            else
            {
                mapping.RelatedEntityAlias = join.JoinAlias;
            }

            mapping.PropertyName = property.Name;
            mapping.Name = property.Name;
            mappings.Add(mapping);
            return queryProperty;
        }

        /// <summary>
        /// 根据实体属性创建查询实体项
        /// </summary>
        internal static IQueryPropertyInfo CreateQueryProperty(IPropertyInfo property, string name)
        {
            IQueryPropertyInfo queryProp = new QueryPropertyInfo();
            queryProp.Aggregator = Aggregator.None;
            queryProp.Alias.Assign(property.Alias);
            // Cloned so changing BasicType below leaves the source property's data type untouched;
            // entity references become String and enum references Int4.
            DataType dataType = property.DataType.Clone();
            if (dataType.BasicType == BasicDataType.RefEntity)
            {
                dataType.BasicType = BasicDataType.String;
            }
            else if (dataType.BasicType == BasicDataType.RefEnum)
            {
                dataType.BasicType = BasicDataType.Int4;
            }
            queryProp.DataType = dataType;
            queryProp.Description.Assign(property.Description);
            queryProp.ExtData.Assign(property.ExtData);
            queryProp.Expression = "#0";
            // New query properties are visible and filterable but not sortable by default.
            queryProp.IsFilterable = true;
            queryProp.IsMultilingual = property.IsMultilingual;
            queryProp.IsSortable = false;
            queryProp.IsUserDefine = property.IsUserDefine;
            queryProp.IsVisible = true;
            queryProp.Name = name;
            return queryProp;
        }

        /// <summary>
        /// Returns null both when the name is the query's main entity and when no join matches, so
        /// callers cannot tell these cases apart.
        /// </summary>
        internal static IJoinInfo GetJoinAliasByEntityName(this IQueryEntityInfo queryEntity, string entityFullName)
        {
            if (queryEntity.EntityName == entityFullName)
            {
                return null;
            }
            MetadataList<IJoinInfo> joins = queryEntity.Joins;
            IJoinInfo joinInfo = GetQueryEntityJoin(entityFullName, joins);
            return joinInfo;
        }

        /// <summary>
        /// Depth-first: each join is compared before its sub-joins are searched, and the first
        /// match wins. It returns null for an empty list or no match.
        /// </summary>
        internal static IJoinInfo GetQueryEntityJoin(string entityFullName, MetadataList<IJoinInfo> joins)
        {
            foreach (IJoinInfo join in joins)
            {
                if (join.EntityName == entityFullName)
                {
                    return join;
                }

                IJoinInfo subJoin = GetQueryEntityJoin(entityFullName, join.SubJoins);
                if (subJoin != null)
                {
                    return subJoin;
                }
            }
            return null;
        }

       
    }
}
