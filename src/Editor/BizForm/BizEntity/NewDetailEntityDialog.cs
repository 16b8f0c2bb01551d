/*
 * Implements a WinForms dialog that collects a name and a multilingual title for a new detail
 * entity, then builds that entity in the metadata engine. Both Excute overloads show the dialog
 * and pass its inputs to CreateDetailEntity. One overload lets the user pick the parent entity,
 * and the other hides the picker and takes the parent name as an argument. CreateDetailEntity
 * creates the entity and a table generated from it, links the entity to the master's target
 * through CreateDetailRelation, and records the results in the context's dirty objects and the
 * form's referenced metadata. A separate filter accepts only non-abstract persistent entities.
 */
using System;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Runtime.Metadata.Model.BizForm;
using VALRELIO.Runtime.Metadata.Model.BizComponent;
using VALRELIO.Studio.Metadata.Model.Converter;
using VALRELIO.Studio.Metadata.Utils;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect;

namespace VALRELIO.Studio.Controls.Editor.BizForm.BizEntity
{
    /// <summary>
    /// 新建子实体对话停
    /// </summary>
    public class NewDetailEntityDialog : StudioForm
    {
        private StudioContext _context;
        /// <summary>
        /// The biz entity that the new detail will hang under; its TargetEntity is the master side
        /// of the relation built later.
        /// </summary>
        private BizEntityInfo _parentBizEntity;
        private BizFormInfo _bizForm;
        private string _preEntityName;

        public NewDetailEntityDialog(StudioContext context, BizFormInfo bizForm, BizEntityInfo parentBizEntity)
        {
            InitializeComponent();
            this._context = context;
            this._parentBizEntity = parentBizEntity;
            this._bizForm = bizForm;
            this.meAlias.Context = context;
            this.meAlias.BindingField = new MultilingualField();
            // OK starts disabled and is re-evaluated only by ValidateNameAlias, which runs when
            // the name text or the alias map changes.
            this.btnOk.Enabled = false;
            this.AttachValidateEvent();

            this.bizMSCtrl.Context = context;
            // The parent picker offers only entities that appear among the form's
            // persistent-entity references and also carry extend data S_IsDetailParent equal to
            // "true"; the And operator requires both conditions.
            CompositeMetadataFilter filter = new CompositeMetadataFilter(CompositeMetadataFilterOperator.And);
            ExistMetadataFilter exist = new ExistMetadataFilter();
            foreach (RefMetadataObject rm in bizForm.RefMetadataObjects)
            {
                if (rm.ObjectType == RootObjectType.PersistentEntity)
                    exist.Metadatas.Add(rm.MetadataObjectName);
            }
            filter.AddFilter(exist);
            ExtendDataMetadataFilter isDetailParentFilter = new ExtendDataMetadataFilter("S_IsDetailParent", "true");
            filter.AddFilter(isDetailParentFilter);
            this.bizMSCtrl.MetadataFilter = filter;
        }

        private void AttachValidateEvent()
        {
            // Removing before adding keeps a single subscription when AttachValidateEvent is
            // called a second time, as the hidden-picker Excute overload does.
            this.tbName.TextChanged -= new EventHandler(tbName_TextChanged);
            this.tbName.TextChanged += new EventHandler(tbName_TextChanged);
            // The alias handler is bound to the current BindingField object, so it must be
            // attached again whenever that field is replaced.
            if (this.meAlias.BindingField != null)
            {
                this.meAlias.BindingField.DefaultNotifyEnabled = true;
                this.meAlias.BindingField.MapChanged -= new Runtime.Metadata.Listener.MapChangedEventHandler(BindingField_MapChanged);
                this.meAlias.BindingField.MapChanged += new Runtime.Metadata.Listener.MapChangedEventHandler(BindingField_MapChanged);
            }
        }

        void BindingField_MapChanged(object sender, Runtime.Metadata.Listener.MapChangedEventArgs e)
        {
            this.ValidateNameAlias();
        }

        void tbName_TextChanged(object sender, EventArgs e)
        {
            this.ValidateNameAlias();
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: empty name, then the metadata name
        /// rules for the form's namespace, then an empty title. Each failure writes its message to
        /// lblError and disables OK; only a full pass clears the label and enables OK.
        /// </summary>
        private void ValidateNameAlias()
        {
            if (string.IsNullOrEmpty(tbName.Text))
            {
                this.lblError.Text = "名称不能为空.";
                this.btnOk.Enabled = false;
                return;
            }

            string message = string.Empty;

            // The validator supplies its own error text through message, which is shown unchanged.
            if (!MetaNameValidatorUtils.ValidateMetadataName(this.tbName.Text, out message, 30,
                this._context.Engine, _bizForm.Namespace, null))
            {
                this.lblError.Text = message;
                this.btnOk.Enabled = false;
                return;
            }

            // Title emptiness is judged from the multilingual field's ToString result, not from
            // any single culture's value.
            if (string.IsNullOrEmpty(this.meAlias.BindingField.ToString()))
            {
                this.lblError.Text = "标题不能为空.";
                this.btnOk.Enabled = false;
                return;
            }

            this.lblError.Text = string.Empty;
            this.btnOk.Enabled = true;
        }

        /// <summary>
        /// 显示新建子实体对话停
        /// </summary>
        /// <param name="bizForm"></param>
        /// <returns></returns>
        public static IPersistentEntityInfo Excute(StudioContext context, BizFormInfo bizForm, BizEntityInfo parentBizEntity)
        {
            // The using block disposes the dialog, so every control value must be read inside it.
            using (NewDetailEntityDialog dlg = new NewDetailEntityDialog(context, bizForm, parentBizEntity))
            {
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string detailEntityName = dlg.tbName.Text;
                    MultilingualField alias = dlg.meAlias.BindingField;
                    // This is the picker's selected full name; when it is blank,
                    // CreateDetailEntity falls back to the default base entity.
                    string parentEntityName = dlg.bizMSCtrl.MetadataFullName;
                    return CreateDetailEntity(context, bizForm, parentBizEntity, alias, detailEntityName, parentEntityName);
                }
            }
            // Reached on Cancel or any result other than OK, so callers receive null.
            return null;
        }

        /// <summary>
        /// 增加子实体
        /// </summary>
        /// <param name="context"></param>
        /// <param name="bizForm"></param>
        /// <returns></returns>
        public static IPersistentEntityInfo Excute(StudioContext context, BizFormInfo bizForm
            , string detailParentName
            , string detailName = null // "NewDetail"
            , MultilingualField detailAlias = null)
        {
            // This overload always uses the form's master entity as the parent biz entity.
            BizEntityInfo parentBizEntity = bizForm.MasterEntity as BizEntityInfo;
            // Default values are "NewDetail" and an empty alias, so the dialog opens prefilled.
            if (string.IsNullOrEmpty(detailName))
            {
                detailName = "NewDetail";
            }
            if (detailAlias == null)
            {
                detailAlias = new MultilingualField();
            }
            using (NewDetailEntityDialog dlg = new NewDetailEntityDialog(context, bizForm, parentBizEntity))
            {

                // The parent is supplied by detailParentName here, so the picker and its label are
                // hidden.
                dlg.bizMSCtrl.Visible = false;
                dlg.label1.Visible = false;
                // BindingField is replaced after the constructor has already hooked MapChanged on
                // the earlier field, so the handlers are attached again to the new field.
                dlg.meAlias.BindingField = detailAlias;
                dlg.AttachValidateEvent();
                // Setting the text after the handlers are attached raises TextChanged, so
                // validation runs before the dialog shows. With an empty alias, the title error
                // appears at once and OK stays disabled.
                dlg.tbName.Text = detailName;
                DialogResult result = dlg.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string detailEntityName = dlg.tbName.Text;
                    MultilingualField alias = dlg.meAlias.BindingField;
                    return CreateDetailEntity(context, bizForm, parentBizEntity
                        , alias, detailEntityName, detailParentName);
                }
            }
            return null;
        }

        /// <summary>
        /// 创建子实体
        /// </summary>
        /// <returns></returns>
        public static IPersistentEntityInfo CreateDetailEntity(StudioContext context
            , BizFormInfo bizForm, BizEntityInfo parentBizEntity
            , MultilingualField alias
            , string detailEntityName
            , string detailParentName)
        {
            IPersistentEntityInfo entity = new PersistentEntityInfo();
            entity.Engine = context.Engine;
            entity.Namespace = bizForm.Namespace;
            entity.Name = detailEntityName;
            entity.Alias.Assign(alias);
            entity.SysVersion = "1.0.0.0";

            // A null, empty or whitespace parent name falls back to the base VALRELIOEntity.
            if (string.IsNullOrWhiteSpace(detailParentName))
            {
                entity.ParentEntityName = "VALRELIO.Runtime.Metadata.VALRELIOEntity";
            }
            else
            {
                entity.ParentEntityName = detailParentName;
            }
            // The detail is made abstract when the master's target entity is abstract, and
            // CreateDetailRelation then makes the relation abstract as well.
            if (parentBizEntity.TargetEntity != null && parentBizEntity.TargetEntity.IsAbstracted)
            {
                entity.IsAbstracted = true;
            }
            // When the resolved parent entity has no key, a key is added. For a detail named
            // OrderLine, this gives an Int64 property "OrderLineId" of length 19 and a key named
            // "Id" that points at it.
            if (entity.ParentEntity != null && entity.ParentEntity.EntityKey == null)
            {
                PersistentPropertyInfo ppi = new PersistentPropertyInfo();
                ppi.Name = entity.Name + "Id";
                ppi.Alias.SetValue(context.CurrentCulture, "主键");
                ppi.DataType = new DataType(BasicDataType.Int64Type);
                ppi.Length = 19;
                entity.EntityKey = new EntityKeyInfo();
                entity.EntityKey.Name = "Id";
                entity.EntityKey.PropertyName = ppi.Name;
                entity.Properties.Add(ppi);
            }

            // The table name is the form namespace, a dot, and the converted entity name.
            string t = EntityToTableBuilder.EntityNameToTableName(detailEntityName);
            entity.TableName = bizForm.Namespace + "." + t;

            // The entity is registered and marked Insert before the relation is built. The
            // relation adds the link column that the table conversion below then picks up.
            context.Engine.AddObject(entity);
            context.DirtyObjects.Add(bizForm, entity, DirtyState.Insert);
            CreateDetailRelation(context, bizForm, parentBizEntity.TargetEntity, entity);
            // 由实体(含到主实体的关联列)生成其表, 与向导生成表单的表相同
            IRootMetadataObject table = ModelConverterFactory.GetConverter(RootObjectType.Entity, RootObjectType.Table).Convert(context.Engine, new IRootMetadataObject[] { entity }, new[] { entity.TableName })[0];
            context.Engine.AddObject(table);
            context.DirtyObjects.Add(bizForm, table, DirtyState.Insert);

            // The new detail is appended under the parent biz entity, so it appears in the form's
            // entity tree.
            parentBizEntity.DetailEntities.Add(new BizEntityInfo(bizForm, entity.FullName));
            // AddToBizformRefMetadata returns null when the reference already exists, so
            // IsComposite is set only on a newly added reference.
            RefMetadataObject refMedaObj = AddToBizformRefMetadata(bizForm, entity.FullName, RootObjectType.PersistentEntity);
            if (refMedaObj != null)
            {
                refMedaObj.IsComposite = true;
            }

            refMedaObj = AddToBizformRefMetadata(bizForm, entity.TableName, RootObjectType.TableSchema);
            if (refMedaObj != null)
            {
                refMedaObj.IsComposite =true;
            }
            return entity;
        }

        /// <summary>
        /// Appends an increasing counter to baseName until the engine has no object with that full
        /// name, then strips the namespace and dot. Example: if A.Detail and A.Detail1 exist, the
        /// method returns "Detail2".
        /// </summary>
        private static string GetUniqueName(StudioContext context, string nameSpace, string baseName)
        {
            string testname = nameSpace + "." + baseName;
            int i=0;
            while (context.Engine.HasObject(testname))
            {
                i++;
                testname = nameSpace + "." + baseName + i;
            }
            return testname.Substring(nameSpace.Length+1);
        }


        /// <summary>
        /// Returns null for an empty name or when a reference with the same name and type exists.
        /// Otherwise it appends a new reference and returns it.
        /// </summary>
        public static RefMetadataObject AddToBizformRefMetadata(BizFormInfo bizForm, string fullName, RootObjectType objectType)
        {
            if (string.IsNullOrEmpty(fullName))
            {
                return null;
            }
            foreach (RefMetadataObject item in bizForm.RefMetadataObjects)
            {
                if (item.MetadataObjectName == fullName
                    && item.ObjectType == objectType)
                {
                    return null;
                }
            }
            RefMetadataObject refObj = new RefMetadataObject()
            {
                ObjectType = objectType,
                MetadataObjectName = fullName
            };
            bizForm.RefMetadataObjects.Add(refObj);
            return refObj;
        }

        /// <summary>
        /// 创建实体之间的关联
        /// </summary>
        /// <returns></returns>
        public static LinkPropertyInfo CreateDetailRelation(StudioContext context, BizFormInfo bizForm
                        , IPersistentEntityInfo masteEntity
                        , IPersistentEntityInfo detailEntity)
        {

            // Builds a bidirectional one-to-many composite relation. The master gets a nullable
            // collection link named after the detail plus "s", and the detail gets a single link
            // back named after the master. Both names are made unique within their entity's
            // properties; for example, Order and OrderLine give "OrderLines" and "Order".
            LinkPropertyInfo sourceProperty = new LinkPropertyInfo();

            //在主实体上产生连接到子实体的集合属性
            string parentPropertyDataType = detailEntity.FullName;
            sourceProperty.Name = EditorUtils.GetUniqueName(masteEntity.GetAllProperties(), detailEntity.Name+"s");
            sourceProperty.DataType = new DataType(BasicDataType.LinkType, parentPropertyDataType, true);
            sourceProperty.IsNullable = true;

            //产生关联，通过关联连接到实体A
            IRelationInfo relationInfo = new RelationInfo();

            //设置为和实体A相同的Namespace
            relationInfo.Namespace = masteEntity.Namespace;

            // 产生唯一的Relation名称
            relationInfo.Name = "R_"+IDUtils.GetShortUniqueID();
            relationInfo.SysVersion = masteEntity.SysVersion;

            if (detailEntity.IsAbstracted)
            {
                relationInfo.IsAbstracted = true;
            }

            // The relation is added to the engine before its endpoints are filled in; its FullName
            // is then stored on both link properties.
            context.Engine.AddObject(relationInfo);
            sourceProperty.RelationName = relationInfo.FullName;
            relationInfo.RelationType = RelationType.OneToMany;
            relationInfo.SourceEntityName = masteEntity.FullName;
            relationInfo.SourcePropertyName = sourceProperty.Name;
            relationInfo.DestinationEntityName = detailEntity.FullName;
            relationInfo.IsCompose = true;
            relationInfo.IsBidirectional = true;


            //添加从实体B到实体A的Link属性,用于串起关联的另一端。
            LinkPropertyInfo linkProperty = new LinkPropertyInfo();

            linkProperty.DataType = new DataType(BasicDataType.LinkType, masteEntity.FullName, false);
            linkProperty.RelationName = relationInfo.FullName;
            linkProperty.Name = EditorUtils.GetUniqueName(detailEntity.GetAllProperties(), masteEntity.Name);
            // The relation's destination end must name the detail's back link, which is why that
            // name is computed first.
            relationInfo.DestinationPropertyName = linkProperty.Name;
            masteEntity.Properties.Add(sourceProperty);
            detailEntity.Properties.Add(linkProperty);


            // Master and detail are marked Modify for their new link properties, and the relation
            // is marked Insert.
            context.DirtyObjects.Add(bizForm, masteEntity, DirtyState.Modify);
            context.DirtyObjects.Add(bizForm, detailEntity, DirtyState.Modify);
            context.DirtyObjects.Add(bizForm, relationInfo, DirtyState.Insert);
            // The master's collection property is returned, not the relation.
            return sourceProperty;
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit dispose, then the base form releases its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tbName = new System.Windows.Forms.TextBox();
            this.meAlias = new VALRELIO.Studio.Controls.Common.MultiLanguageEditorCtrl();
            this.lblError = new System.Windows.Forms.Label();
            this.bizMSCtrl = new VALRELIO.Studio.Controls.Editor.BizForm.MetadataSelect.BizMetadataSelectCtrl();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(21, 52);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "名称:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "标题:";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(145, 115);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(240, 115);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tbName
            // 
            this.tbName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tbName.Location = new System.Drawing.Point(72, 46);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(240, 21);
            this.tbName.TabIndex = 2;
            // 
            // meAlias
            // 
            this.meAlias.BindingField = null;
            this.meAlias.Context = null;
            this.meAlias.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.meAlias.IsReadOnlyMode = false;
            this.meAlias.Location = new System.Drawing.Point(69, 10);
            this.meAlias.Margin = new System.Windows.Forms.Padding(0);
            this.meAlias.MultiLine = false;
            this.meAlias.Name = "meAlias";
            this.meAlias.Size = new System.Drawing.Size(243, 28);
            this.meAlias.TabIndex = 1;
            // 
            // lblError
            // 
            this.lblError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(5, 100);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 12);
            this.lblError.TabIndex = 6;
            // 
            // bizMSCtrl
            // 
            this.bizMSCtrl.Context = null;
            this.bizMSCtrl.DialogTitle = "选择父实体";
            this.bizMSCtrl.ExpandRoot = false;
            this.bizMSCtrl.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.bizMSCtrl.IsReadOnlyMode = false;
            this.bizMSCtrl.Location = new System.Drawing.Point(75, 80);
            this.bizMSCtrl.MetadataFilter = null;
            this.bizMSCtrl.Name = "bizMSCtrl";
            this.bizMSCtrl.ObjectTypes = new VALRELIO.Runtime.Metadata.Model.RootObjectType[] {
        VALRELIO.Runtime.Metadata.Model.RootObjectType.PersistentEntity};
            this.bizMSCtrl.Size = new System.Drawing.Size(240, 21);
            this.bizMSCtrl.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 83);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 44;
            this.label1.Text = "父实体:";
            // 
            // NewDetailEntityDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(339, 156);
            this.Controls.Add(this.bizMSCtrl);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.meAlias);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewDetailEntityDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建子实体";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox tbName;
        private MultiLanguageEditorCtrl meAlias;
        private System.Windows.Forms.Label lblError;
        private BizMetadataSelectCtrl bizMSCtrl;
        private System.Windows.Forms.Label label1;

    }

    /// <summary>
    /// 用来添加不是抽象实体的过滤器
    /// </summary>
    public class NotAbstractEntityFilter : IMetadataFilter
    {
        /// <summary>
        /// Accepts only PersistentEntity objects that resolve in the engine and are not abstract;
        /// an unresolvable name is rejected.
        /// </summary>
        public bool Accept(Studio.Metadata.Engine.IMetadataDesigntimeEngine engine, string fullName, RootObjectType objectType)
        {
            if (objectType != RootObjectType.PersistentEntity)
                return false;
            IPersistentEntityInfo entityInfo = engine.TryGetObject<IPersistentEntityInfo>(fullName);

            if (entityInfo == null)
                return false;

            if (entityInfo.IsAbstracted)
                return false;

            return true;

        }

        /// <summary>
        /// The filter holds no state, so a single shared instance can serve every caller.
        /// </summary>
        public static readonly NotAbstractEntityFilter Instance = new NotAbstractEntityFilter();
    }
}
