/*
 * Provides the editor control for one persistent entity's properties. ModelToUI must run first: it
 * sets the edited entity, fills the tree with that entity and its ancestor entities as roots, and
 * selects the first root. Toolbar and context-menu commands call back into ExecuteCommand and
 * GetCommandState. Each state check allows changes only to the edited entity's own properties, not
 * to inherited ones. Picking a tree node puts a matching editor into pnlProperty. Link-property
 * commands also create or remove relation objects and the property at the relation's other end,
 * and record each change in Context.DirtyObjects keyed by the edited entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Studio.Controls.Common.Tree;
using VALRELIO.Studio.Controls.Editor.Entity.Commands;
using VALRELIO.Studio.Controls.TreeProvider;
using VALRELIO.Studio.Controls.Utils;
using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Utils;
using VALRELIO.Studio.Editor.Utils;
using VALRELIO.Studio.Metadata.Engine;
using VALRELIO.Studio.Metadata.Model.Converter;
using VALRELIO.Studio.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Editor.Entity
{
	/// <summary>
	/// Tree-based property editor that also serves as the target of its own command container, so
	/// command buttons and menu items route back to this instance.
	/// </summary>
	public class EntityPropertiesCtrl : TreeContainerBaseCtrl, IStudioCommandTarget
	{
		/// <summary>
		/// Edited entity, set by ModelToUI. State checks compare a node's owning entity against it
		/// to tell own properties from ones shown under ancestor roots.
		/// </summary>
		private IPersistentEntityInfo _entity = null; //编辑实体对象		
		private Dictionary<Type, StudioModelEditorBaseCtrl> _validationEditors;
		/// <summary>
		/// Editor control now hosted in pnlProperty. ResetContrl replaces it and AfterSelect
		/// removes it when a non-property node is selected.
		/// </summary>
		private Control _currentEditor;
		#region 窗口部件
		/// <summary>
		/// Editor controls created lazily by the properties in the state-management region, each
		/// docked to fill; one instance of each is reused across selections.
		/// </summary>
		private PersistentPropertyCtrl _persistentCtrl;
		private PrimaryPropertyCtrl _primaryCtrol;
		private NonPersistentPropertyCtrl _nonPersistentCtrl;
		private ManyToOneBidCtrl _manyToOneBidCtrl;
		private ManyToOneLinkCtrl _manyToOneCtrl;
		private OneToManyBidCtrl _oneToManyBidCtrl;
		private OneToOneLinkCtrl _ontoOneCtrl;
		private UnsupportLinkCtrl _unsupportCtrl;

        private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel pnlMiddle;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ImageList imageList1;
		private VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl tvProperties;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.Panel panel2;
		private DescriptionCtrl propertyDesc;
		private System.Windows.Forms.Panel pnlProperty;
		private ExtDataCtrl propertyExtData;
		#endregion

		/// <summary>
		/// InitializeComponent has to run before the handler hookup and command setup, because both
		/// use tvProperties and toolStrip1, which it creates.
		/// </summary>
		public EntityPropertiesCtrl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_validationEditors = new Dictionary<Type, StudioModelEditorBaseCtrl>();
			// The tree's own selection event drives which editor, description and extended data
			// are shown.
			tvProperties.AfterSelect += new TreeCtrlEventHandler(AfterSelect);

			//按钮命令
			InitStudioCommandContainer();
		}

		/// <summary>
		/// One container with this control as target builds both the context menu and the toolbar,
		/// so both surfaces share one command set and one state logic.
		/// </summary>
		private void InitStudioCommandContainer()
		{
			StudioCommandContainer commandContainer = new StudioCommandContainer();
			commandContainer.Target = this;

			commandContainer.AddCommand(new AddPrimaryKeyCmd());
			commandContainer.AddCommand(new AddPersistencePropertyCmd());
			commandContainer.AddCommand(new AddLinkPropertyCmd());
			commandContainer.AddCommand(new AddUnPersistencePropertyCmd());
			commandContainer.AddCommand(new OverrideLinkPropertyCmd());
			commandContainer.AddCommand(new ConvertToPersistencePropertyCmd());
			commandContainer.AddCommand(new ConvertToUnPersistencePropertyCmd());
			commandContainer.AddCommand(new CommonCommands.CutCmd());
			commandContainer.AddCommand(new CommonCommands.CopyCmd());
			commandContainer.AddCommand(new CommonCommands.PasteCmd());
			commandContainer.AddCommand(new CommonCommands.DeleteCmd());
			commandContainer.AddCommand(new CommonCommands.MoveUpCmd());
			commandContainer.AddCommand(new CommonCommands.MoveDownCmd());

			tvProperties.ContextMenuStrip = commandContainer.BuildContextMenu();
			commandContainer.BuildToolStrip(toolStrip1);
		}

		#region IStudioCommandTarget 成员

		/// <summary>
		/// Dispatches a command by id. UIUtils.EndCurrentEdit runs before every branch, so any
		/// pending edit is ended before the tree or model changes.
		/// </summary>
		public void ExecuteCommand(StudioCmdID commandId)
		{
			UIUtils.EndCurrentEdit(this);

			switch (commandId)
			{
				case StudioCmdID.cmdidAddPrimaryKey:
					AddPrimaryKeyNode();
					break;
				case StudioCmdID.cmdidAddPersistenceProperty:
					AddPersistencePropertyNode();
					break;
				case StudioCmdID.cmdidAddLinkProperty:
					AddLinkPropertyNode();
					break;
				case StudioCmdID.cmdidAddUnPersistenceProperty:
					AddUnPersistencePropertyNode();
					break;
				case StudioCmdID.cmdidCut:
					// Cut deletes only when Copy reports success. A refused copy, such as a link
					// property rejected by ValidateCopyEnabled, leaves the selection in place.
					if (Copy())
						Delete();
					break;
				case StudioCmdID.cmdidCopy:
					Copy();
					break;
				case StudioCmdID.cmdidPaste:
					Paste();
					break;
				case StudioCmdID.cmdidDelete:
					Delete();
					break;
				case StudioCmdID.cmdidMoveUp:
					MoveUp();
					break;
				case StudioCmdID.cmdidMoveDown:
					MoveDown();
					break;
				case StudioCmdID.cmdidConvertToUnPersistenceProperty:
					ConvertToUnPersistenceProperty();
					break;
				case StudioCmdID.cmdidConvertToPersistenceProperty:
					ConvertToPersistenceProperty();
					break;
				case StudioCmdID.cmdidOverrideLinkProperty:
					{
						// The utility returns the link properties it created for this entity; each
						// one's relation is then recorded as Added against the edited entity.
						ILinkPropertyInfo[] linkProperties = VALRELIO.Studio.Metadata.Utils.LinkPropertyUtils.OverrideLinkProperties(this._entity, Context.Engine);
						foreach (ILinkPropertyInfo associationMember in linkProperties)
                        {
							Context.DirtyObjects.Add(this._entity, associationMember.Relation, DirtyState.Added);
						}
					}
					break;
				// Accepted but has no effect here, although GetCommandState may enable it.
				case StudioCmdID.cmdidAddValidator:
					break;
			}
		}

		/// <summary>
		/// Maps each command id to one state property. Any id not listed is Disabled.
		/// </summary>
		public VALRELIO.Studio.Controls.Common.Commands.CommandState GetCommandState(StudioCmdID commandId)
		{
			switch (commandId)
			{
				case StudioCmdID.cmdidAddPrimaryKey:
				case StudioCmdID.cmdidAddPersistenceProperty:
				case StudioCmdID.cmdidAddLinkProperty:
				case StudioCmdID.cmdidAddUnPersistenceProperty:
					return AddState;
				case StudioCmdID.cmdidAddValidator:
					return AddValidatorState;
				case StudioCmdID.cmdidDelete:
				case StudioCmdID.cmdidMoveUp:
				case StudioCmdID.cmdidMoveDown:
					return CommonState;
				case StudioCmdID.cmdidCut:
				case StudioCmdID.cmdidCopy:
					return CopyCmdState;
				case StudioCmdID.cmdidPaste:
					return PasteCmdState;
				case StudioCmdID.cmdidConvertToPersistenceProperty:
					return ConvertToPersistencePropertyState;
				case StudioCmdID.cmdidConvertToUnPersistenceProperty:
					return ConvertToUnPersistencePropertyState;
				case StudioCmdID.cmdidOverrideLinkProperty:
					return OverrideLinkPropertyState;
			default:
				return CommandState.Disabled;
			}	
		}

		/// <summary>
		/// Enabled with no selection, or when the current node is the edited entity's root or one
		/// of its properties; ancestor roots and their properties are Disabled. With no selection
		/// the add methods still do nothing, because CurrentRootNode is then null.
		/// </summary>
		CommandState AddState
		{
			get
			{
				if (tvProperties.CurrentNode == null)
				{
					return CommandState.Enabled;
				}
				else
				{
					INodeModel node = tvProperties.CurrentNode;

					IMetadataObject metaObj = node.TargetModel as IMetadataObject;
					if (metaObj != null && metaObj is IPersistentEntityInfo)
					{
						if (metaObj.Equals(this._entity))
						{
							return CommandState.Enabled;
						}
						return CommandState.Disabled;
					}
					//实体属性所属的实体
					else if (metaObj != null)
					{
                        // GetParent walks up to the entity that owns the property, which for an
                        // inherited property is an ancestor and so fails the equality test.
                        IPersistentEntityInfo propEntity = metaObj.GetParent<IPersistentEntityInfo>();
						if (propEntity != null && propEntity.Equals(this._entity))
						{
							return CommandState.Enabled;
						}
						else
						{
							return CommandState.Disabled;
						}
					}
					return CommandState.Disabled;
				}
			}
		}

		/// <summary>
		/// Enabled only for a persistent property of the edited entity that is not the key.
		/// </summary>
		CommandState AddValidatorState
		{
			get
			{
				INodeModel node = tvProperties.CurrentNode;

				IMetadataObject metaObj = node.TargetModel as IMetadataObject;
				if (metaObj != null && metaObj is IPersistentPropertyInfo)
				{
					IPersistentPropertyInfo prop = metaObj as IPersistentPropertyInfo;
					//主键不能增加验证器。
					if (prop.IsKey)
					{
						return CommandState.Disabled;
					}
					IPersistentEntityInfo propEntity = metaObj.GetParent<IPersistentEntityInfo>();
					if (propEntity != null && propEntity.Equals(this._entity))
					{
						return CommandState.Enabled;
					}
					else
					{
						return CommandState.Disabled;
					}
				}
				return CommandState.Disabled;
			}
		}

		/// <summary>
		/// Shared by delete and move, and used as the first gate for copy. A selection spread over
		/// several parents is refused, as is an entity root as the current node; otherwise the
		/// owner must be the edited entity.
		/// </summary>
		CommandState CommonState
		{
			get
			{
				if (!TreeViewUtils.IsSameParent(tvProperties.SelectedNodes))
				{
					return CommandState.Disabled;
				}
				INodeModel node = tvProperties.CurrentNode;

				IMetadataObject metaObj = node.TargetModel as IMetadataObject;
				if (metaObj != null && metaObj is IPersistentEntityInfo)
				{
					return CommandState.Disabled;
				}

                IPersistentEntityInfo propEntity = metaObj.GetParent<IPersistentEntityInfo>();
				if (propEntity != null && propEntity.Equals(this._entity))
				{
					return CommandState.Enabled;
				}
				else
				{
					return CommandState.Disabled;
				}
			}
		}

		/// <summary>
		/// Copy is refused when CommonState refuses. It is also refused for more than one link
		/// property, because the link branch of Copy places a single property with its relation.
		/// Finally TreeViewUtils.IsSameType must accept the whole selection.
		/// </summary>
		CommandState CopyCmdState
		{
			get
			{
				if (CommonState == CommandState.Disabled)
				{
					return CommandState.Disabled;
				}
				if (1 < tvProperties.SelectedNodes.Length && TreeViewUtils.IsSameType<LinkPropertyInfo>(tvProperties.SelectedNodes))
				{
					return CommandState.Disabled;
				}
				if (!TreeViewUtils.IsSameType(tvProperties.SelectedNodes, null))
				{
					return CommandState.Disabled;
				}
				return CommandState.Enabled;
			}
		}

		/// <summary>
		/// Paste needs a current node owned by the edited entity and a clipboard holding one of the
		/// three array types that Paste reads.
		/// </summary>
		CommandState PasteCmdState
		{
			get
			{
				if (tvProperties.CurrentNode == null)
				{
					return CommandState.Disabled;
				}
				IMetadataObject metaObj = tvProperties.CurrentNode.TargetModel as IMetadataObject;
                IPersistentEntityInfo propEntity = metaObj.GetParent<IPersistentEntityInfo>();
				if (propEntity == null || !propEntity.Equals(this._entity))
				{
					return CommandState.Disabled;
				}

				if (!ClipboardUtils.ContainsData(typeof(IPersistentPropertyInfo[]), typeof(IMetadataObject[]), typeof(IPropertyInfo[])))
				{
					return CommandState.Disabled;
				}

				return CommandState.Enabled;
			}
		}

		/// <summary>
		/// Enabled only for a single selected plain property, one that is neither persistent nor a
		/// link, owned by the edited entity.
		/// </summary>
		CommandState ConvertToPersistencePropertyState
		{
			get
			{
				INodeModel node = tvProperties.CurrentNode;

				IMetadataObject metaObj = node.TargetModel as IMetadataObject;
				if (metaObj == null || metaObj is IPersistentEntityInfo)
				{
					return CommandState.Disabled;
				}
                IPersistentEntityInfo propEntity = metaObj.GetParent<IPersistentEntityInfo>();
				if (propEntity == null || !propEntity.Equals(this._entity))
				{
					return CommandState.Disabled;
				}

				if (1 < tvProperties.SelectedNodes.Length)
				{
					return CommandState.Disabled;
				}
				if (metaObj is IPropertyInfo && !(metaObj is IPersistentPropertyInfo) && !(metaObj is ILinkPropertyInfo))
				{
					return CommandState.Enabled;
				}
				return CommandState.Disabled;
			}
		}

		/// <summary>
		/// The reverse of the conversion above: one selected link or persistent property of the
		/// edited entity.
		/// </summary>
		CommandState ConvertToUnPersistencePropertyState
		{
			get
			{
				INodeModel node = tvProperties.CurrentNode;

				IMetadataObject metaObj = node.TargetModel as IMetadataObject;
				if (metaObj == null || metaObj is IPersistentEntityInfo)
				{
					return CommandState.Disabled;
				}
                IPersistentEntityInfo propEntity = metaObj.GetParent<IPersistentEntityInfo>();
				if (propEntity == null  || !propEntity.Equals(this._entity))
				{
					return CommandState.Disabled;
				}

				if (1 < tvProperties.SelectedNodes.Length)
				{
					return CommandState.Disabled;
				}
				if (metaObj is ILinkPropertyInfo || metaObj is IPersistentPropertyInfo)
				{
					return CommandState.Enabled;
				}
				return CommandState.Disabled;
			}
		}

		/// <summary>
		/// Enabled only when the current node's target is the edited entity object itself
		/// (reference comparison) and the utility reports some link property to override.
		/// </summary>
		CommandState OverrideLinkPropertyState
		{
			get
			{
				INodeModel node = tvProperties.CurrentNode;
				if (node == null || node.TargetModel != _entity) return CommandState.Disabled;
				
				if(!LinkPropertyUtils.HasLinkPropertyToOverride(this._entity))
	            {
		            return CommandState.Disabled;
	            }
	            return CommandState.Enabled;
			}
		}


		#endregion

		#region 命令实现

		/// <summary>
		/// Adds an Int64 key property, so the key requires the current node to lie within the
		/// edited entity. Adding is refused while EntityKey already names a property, because only
		/// one key is supported.
		/// </summary>
		private void AddPrimaryKeyNode()
		{
			INodeModel node = this.CurrentRootNode;

			if (!IsSelfEntity || node == null)
			{
				return;
			}
            if (this._entity.EntityKey != null && !string.IsNullOrEmpty(this._entity.EntityKey.PropertyName))
			{
				VALRELIO.Studio.Common.Utils.UIUtils.ShowPrompt("实体只支持单主键");
				return;
			}

			PersistentPropertyInfo primaryProperty = new PersistentPropertyInfo();
			primaryProperty.Name = EditorUtils.GetUniqueName(this._entity.GetAllProperties(), "Id");
			primaryProperty.ColumnName = "F_ID";
			primaryProperty.DataType = new DataType(BasicDataType.Int64Type);
			// 19 is the number of decimal digits in the largest Int64 value.
			primaryProperty.Length = 19;

            // EntityKey is set before the node is inserted and selected. When the selection at the
            // end fires AfterSelect, GetPropertyEditor therefore already treats the new property
            // as the key and returns PrimaryCtrol.
            this._entity.EntityKey = new EntityKeyInfo();
            this._entity.EntityKey.Name = "Id";
			this._entity.EntityKey.PropertyName = primaryProperty.Name;

            // Inserting at index 0 places the key first, which is why the node's Children[0] is
            // then made current.
            tvProperties.Insert(0, node, primaryProperty);
		    
		    node.Expand();
			tvProperties.CurrentNode = node.Children[0];
		}

		/// <summary>
		/// Default persistent property: nullable string of length 255. Its ColumnName is
		/// overwritten by AddPropertyNode once the final unique name is known.
		/// </summary>
		private void AddPersistencePropertyNode()
		{
			PersistentPropertyInfo p = new PersistentPropertyInfo()
			{
                 Name = "Property" ,
                 ColumnName = "F_PROPERTY" ,
                 DataType =  new DataType(BasicDataType.StringType),
                 Length = 255,
                 IsNullable = true,
                 IsMultilingual = false,
                 CreateIndex = false 
			};
			AddPropertyNode(p, "");
		}

		/// <summary>
		/// 添加关系属性节点。
		/// </summary>
		private void AddLinkPropertyNode()
		{
			// Builds a new link property and a fresh relation from the dialog's choice. For
			// bidirectional kinds it also adds the matching property on the target entity. Nothing
			// is done unless the current node is inside the edited entity and the dialog returns
			// OK.
			INodeModel node = this.CurrentRootNode;

			if (!IsSelfEntity || node == null)
			{
				return;
			}

			using (SelectLinkProertyTypeDialog dlg = new SelectLinkProertyTypeDialog())
			{
				dlg.Context = Context;
				if (dlg.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				string columnName = string.Empty;
				// OneToOne reuses the column of the target's key property. The link is refused
				// with a prompt when the target, its EntityKey, the key property or that
				// property's column name is missing.
				if (dlg.LinkPropertyType == LinkPropertyType.OneToOne)
				{
					string message = string.Format("目标实体:{0}的主键或主键字段不存在，建立连接属性失败！", dlg.TargetEntityName);
					IPersistentEntityInfo targetEntity = Context.Engine.TryGetObject<IPersistentEntityInfo>(dlg.TargetEntityName);
                    if (targetEntity == null || targetEntity.EntityKey == null)
					{
						UIUtils.ShowPrompt(message);
						return;
					}
					IPersistentPropertyInfo[] infos = targetEntity.GetAllPersistentProperties();
					IPersistentPropertyInfo info = infos.Where(
						item => targetEntity.EntityKey.PropertyName.Equals(item.Name)
						).FirstOrDefault();
					if (info == null || string.IsNullOrEmpty(info.ColumnName))
					{
						UIUtils.ShowPrompt(message);
						return;
					}
					columnName = info.ColumnName;
				}
				//创建连接属性实体
				LinkPropertyInfo correlationMember = new LinkPropertyInfo();

				// Short type name after the last dot; for example "Sales.Order" gives "Order". A
				// name with no dot gives -1 + 1 = 0, so the whole string is used.
				string typeName = dlg.TargetEntityName.Substring(dlg.TargetEntityName.LastIndexOf('.') + 1);
				string propName = null;

				if (dlg.LinkPropertyType == LinkPropertyType.OneToOne && !string.IsNullOrEmpty(columnName))
				{
					correlationMember.ColumnName = columnName;
				}
				correlationMember.DataType = new DataType(BasicDataType.ObjectType, dlg.TargetEntityName, false);
				correlationMember.IsNullable = true;
				
				//创建关系实体
				IRelationInfo assocMeta = new RelationInfo();
				assocMeta.Namespace = this._entity.Namespace;
                assocMeta.Name = "R_" + IDUtils.GetShortUniqueID();
				assocMeta.SysVersion = this._entity.SysVersion;
				assocMeta.IsCompose = false;
				assocMeta.IsBidirectional = false;

				Context.Engine.AddObject(assocMeta);
                Context.DirtyObjects.Add(this._entity, assocMeta, DirtyState.Added);

				// FullName is read after Namespace and Name are set above, so the property points
				// at the final relation name.
				correlationMember.RelationName = assocMeta.FullName;

				switch (dlg.LinkPropertyType)
				{
					// Unidirectional many-to-one with this entity as source. The column comes from
					// the property name plus "_ID"; if the converted name already ends in "_ID",
					// ColumnName is not assigned here.
					case LinkPropertyType.ManyToOne:
						{
							propName = EditorUtils.GetUniqueName(this._entity.GetAllProperties(), typeName);
							string columnName1 = EntityToTableBuilder.PropertyNameToColumnName(propName);
							if (!columnName1.EndsWith("_ID"))
							{
								correlationMember.ColumnName = columnName1 + "_ID";
							}

							assocMeta.RelationType = RelationType.ManyToOne;
							assocMeta.SourceEntityName = this._entity.FullName;
							assocMeta.SourcePropertyName = propName;
							assocMeta.DestinationEntityName = dlg.TargetEntityName;
							assocMeta.IsCompose = false;
							assocMeta.IsBidirectional = false;
						} 
						break;
					// Stored as a OneToMany relation whose source is the target entity and whose
					// destination is this entity. The target gets a collection property named
					// after this entity plus "s" (for example "Order" becomes "Orders"), and is
					// marked Modified.
					case LinkPropertyType.ManyToOneBid:
						{
							propName = EditorUtils.GetUniqueName(this._entity.GetAllProperties(), typeName);
							string columnName1 = EntityToTableBuilder.PropertyNameToColumnName(propName);
							if (!columnName1.EndsWith("_ID"))
							{
								correlationMember.ColumnName = columnName1 + "_ID";
							}

							assocMeta.RelationType = RelationType.OneToMany;
							assocMeta.DestinationEntityName = this._entity.FullName;
							assocMeta.DestinationPropertyName = propName;
							assocMeta.SourceEntityName = dlg.TargetEntityName;
							assocMeta.IsCompose = true;
							assocMeta.IsBidirectional = true;

							LinkPropertyInfo collection = new LinkPropertyInfo();
							collection.DataType = new DataType(BasicDataType.ObjectType, this._entity.FullName,true);
							collection.RelationName = assocMeta.FullName;
                            collection.Name = EditorUtils.GetUniqueName(assocMeta.SourceEntity.GetAllProperties(), this._entity.Name + "s");
							collection.IsNullable = correlationMember.IsNullable;
							assocMeta.SourcePropertyName = collection.Name;
							assocMeta.SourceEntity.Properties.Add(collection);
                            Context.DirtyObjects.Add(this._entity, assocMeta.SourceEntity, DirtyState.Modified);
						} break;
					// This entity holds the collection, named after the target type plus "s". The
					// target receives a single-valued back reference named after this entity.
					case LinkPropertyType.OneToManyBid:
						{
							propName = EditorUtils.GetUniqueName(this._entity.GetAllProperties(), typeName + "s");
							assocMeta.RelationType = RelationType.OneToMany;
							assocMeta.SourceEntityName = this._entity.FullName;
							assocMeta.SourcePropertyName = propName;
							correlationMember.DataType.IsCollection = true;
							assocMeta.DestinationEntityName = dlg.TargetEntityName;
							assocMeta.IsCompose = true;
							assocMeta.IsBidirectional = true;

							LinkPropertyInfo collection = new LinkPropertyInfo();
							collection.DataType = new DataType(BasicDataType.ObjectType, this._entity.FullName, false);
							collection.RelationName = assocMeta.FullName;
							collection.Name = EditorUtils.GetUniqueName(assocMeta.DestinationEntity.GetAllProperties(), this._entity.Name);
							collection.IsNullable = correlationMember.IsNullable;
							assocMeta.DestinationPropertyName = collection.Name;
							assocMeta.DestinationEntity.Properties.Add(collection);
                            Context.DirtyObjects.Add(this._entity, assocMeta.DestinationEntity, DirtyState.Modified);
						} break;
					// Unidirectional one-to-one with this entity as source; the column was already
					// taken from the target's key above.
					case LinkPropertyType.OneToOne:
						{
							correlationMember.IsNullable = true;
							propName = EditorUtils.GetUniqueName(this._entity.GetAllProperties(), typeName);
							assocMeta.RelationType = RelationType.OneToOne;
							assocMeta.SourceEntityName = this._entity.FullName;
							assocMeta.SourcePropertyName = propName;
							assocMeta.DestinationEntityName = dlg.TargetEntityName;
							assocMeta.IsCompose = true;
							assocMeta.IsBidirectional = false;
						}
						break;
				}
				// The name is set only after the switch because each case chooses it. The property
				// is added straight to the entity's list, not through tvProperties.Insert.
				correlationMember.Name = propName;
				this._entity.Properties.Add(correlationMember);
			}
		}

		/// <summary>
		/// Default non-persistent string property. AddPropertyNode gives it a unique name; it gets
		/// no column.
		/// </summary>
		private void AddUnPersistencePropertyNode()
		{
			PropertyInfo p = new PropertyInfo()
			{
                 Name = "CustomProperty" ,
                 DataType =  new DataType(BasicDataType.StringType)
			};
			AddPropertyNode(p, "");
		}

		/// <summary>
		/// Removes every selected property. A link property first goes through DeleteLinkProperty
		/// so that its relation and opposite end are also dropped. Removing the key property clears
		/// EntityKey, which lets AddPrimaryKeyNode add a key again. Validation messages for the
		/// entity are then cleared and rebuilt.
		/// </summary>
		public void Delete()
		{
			INodeModel[] nodes = tvProperties.SelectedNodes;
			foreach (INodeModel node in nodes)
			{
				if (node.TargetModel is ILinkPropertyInfo)
				{
					DeleteLinkProperty((ILinkPropertyInfo)node.TargetModel);
					this._entity.Properties.Remove((ILinkPropertyInfo)node.TargetModel);
				}
				else if (node.TargetModel is IPropertyInfo)
				{
					if (this._entity.EntityKey != null
						&& ((IPropertyInfo)node.TargetModel).Name == this._entity.EntityKey.PropertyName)
					{
						this._entity.EntityKey = null;
					}

					this._entity.Properties.Remove((IPropertyInfo)node.TargetModel);
				}
			}

			ValidateUtils.Clear(Context.MessageContainer, _entity.Engine as IMetadataDesigntimeEngine, _entity.FullName);
			ValidateUtils.Validate(_entity, null, Context.MessageContainer, this);
		}

		/// <summary>
		/// 删除关系。
		/// </summary>
		/// <param name="linkProperty">被关系属性</param>
		void DeleteLinkProperty(ILinkPropertyInfo linkProperty)
		{
			INodeModel node = this.CurrentRootNode;

			IRelationInfo assocMeta = null;
			// Reading Relation may throw, for example when the relation name no longer resolves.
			// The exception is swallowed, so assocMeta stays null and only the property itself is
			// removed by Delete.
			try
			{
				assocMeta = linkProperty.Relation;
			}
			catch (Exception){}

			if (assocMeta != null)
			{
                Context.DirtyObjects.Add(this._entity, assocMeta, DirtyState.Deleted);

				//删除关系另外一端的信息
                if (assocMeta.IsBidirectional)
				{
					// When this entity is the relation's source, the other end is the destination;
					// otherwise it is the source. Either end is touched only if its entity exists
					// in the engine.
					if (assocMeta.SourceEntityName == this._entity.FullName)
					{
						//删除目标连接属性
		                if (!string.IsNullOrEmpty(assocMeta.DestinationEntityName) && Context.Engine.HasObject(assocMeta.DestinationEntityName))
		                {
                            if (!string.IsNullOrEmpty(linkProperty.Relation.DestinationPropertyName))
                            {
                                assocMeta.DestinationEntity.Properties.Remove(linkProperty.Relation.DestinationPropertyName);
                            }
                            if (linkProperty.Relation.DestinationEntity != null)
                            {
                                Context.DirtyObjects.Add(this._entity, linkProperty.Relation.DestinationEntity, DirtyState.Modified);
                            }
		                }
					}
		            else
		            {
						//删除源连接属性
						if(!string.IsNullOrEmpty(assocMeta.SourceEntityName) && Context.Engine.HasObject(assocMeta.SourceEntityName))
						{
							if (!string.IsNullOrEmpty(assocMeta.SourcePropertyName))
							{
								assocMeta.SourceEntity.Properties.Remove(assocMeta.SourcePropertyName);
							}
                            Context.DirtyObjects.Add(this._entity, assocMeta.SourceEntity, DirtyState.Modified);
						}
		            }
				}
			}
		}

		private void MoveUp()
		{
			tvProperties.MoveUpSelectedNodes();
		}

		private void MoveDown()
		{
			tvProperties.MoveDownSelectedNodes();
		}

		/// <summary>
		/// Returns true only when something was placed on the clipboard. The branch is chosen from
		/// the current node's type and tested in a fixed order: persistent and link interfaces
		/// convert to IPropertyInfo, so the plain branch must come last or it would catch them too.
		/// </summary>
		public bool Copy()
		{
			bool copied = false;
			if (CommandState.Enabled == CopyCmdState)
			{
				//根节点不能复制或剪切
				object nodeObj = tvProperties.CurrentNode.TargetModel;

				if (nodeObj is IPersistentPropertyInfo)
				{
                    copied = tvProperties.CopyToClipboard<IPersistentPropertyInfo>();
				}
				else if (nodeObj is ILinkPropertyInfo)
				{
					ILinkPropertyInfo linkProperty = nodeObj as ILinkPropertyInfo;

					if (!ValidateCopyEnabled(linkProperty))
					{
						return false;
					}
					// The two-element layout, link property first and relation second, is what
					// Paste and AddLinkPropertyNode(IMetadataObject[]) expect.
					IMetadataObject[] objs = new IMetadataObject[] { linkProperty, linkProperty.Relation };

                    ClipboardUtils.CopyToClipboard(objs);
					
					copied = true;
				}
				else if (nodeObj is IPropertyInfo)
				{
                    copied = tvProperties.CopyToClipboard<IPropertyInfo>();
				}
			}
			return copied;
		}

		/// <summary>
		/// For a bidirectional relation, the end whose entity matches the link's target type must
		/// have a property name. For example, a destination that equals the target type but has an
		/// empty DestinationPropertyName shows a prompt and returns false.
		/// </summary>
		private bool ValidateCopyEnabled(ILinkPropertyInfo linkProperty)
		{
			string msg = "\"" + linkProperty.Name + "\" 连接属性不能为空。";
	        
	        IRelationInfo association = Context.Engine.GetObject(linkProperty.RelationName) as IRelationInfo;
	        if (association.IsBidirectional)
	        {
		        if (association.DestinationEntityName == linkProperty.DataType.FullTypeName)
		        {
			        if (string.IsNullOrEmpty(association.DestinationPropertyName))
			        {
				        UIUtils.ShowPrompt(msg);
				        return false;
			        }
		        }
		        else if (association.SourceEntityName == linkProperty.DataType.FullTypeName)
		        {
			        if (string.IsNullOrEmpty(association.SourcePropertyName))
			        {
				        UIUtils.ShowPrompt(msg);
				        return false;
			        }
		        }
	        }
	        return true;
		}


		/// <summary>
		/// Tries the clipboard formats in a fixed order (persistent properties, a link with its
		/// relation, plain properties) and handles only the first one present.
		/// </summary>
		public void Paste()
		{
            if (ClipboardUtils<IPersistentPropertyInfo[]>.ContainsData())
            {
                var objs = ClipboardUtils<IPersistentPropertyInfo[]>.GetFromClipboard();
                AddPropertyNode(objs, "Property");
                return;
            }
            if (ClipboardUtils<IMetadataObject[]>.ContainsData())
            {
				IMetadataObject[] objs = ClipboardUtils.GetFromClipboard();
				this.AddLinkPropertyNode(objs);
				return;
			}

            if (ClipboardUtils<IPropertyInfo[]>.ContainsData())
            {
				var objs = ClipboardUtils<IPropertyInfo[]>.GetFromClipboard();
				AddPropertyNode(objs, "CustomProperty");
			}
		}

		/// <summary>
		/// Adds copied properties under the current root. The entity's GetAllProperties list is
		/// passed so that TreeViewUtils.AddNodes can avoid names already in use. Null input and
		/// nodes outside the edited entity are ignored.
		/// </summary>
		private void AddPropertyNode(IPropertyInfo[] children, string baseName)
		{
			if (null == children)
			{
				return;
			}
			INodeModel node = this.CurrentRootNode;

			if (!IsSelfEntity || node == null)
			{
				return ;
			}

            TreeViewUtils.AddNodes<IPropertyInfo>(this._entity.GetAllProperties(), tvProperties, node, children, baseName);
		}

		/// <summary>
		/// Adds one new property under the current root. For a persistent property the column name
		/// is derived from the final name that AddNewNode settled on, so it follows any renaming
		/// made for uniqueness.
		/// </summary>
		private void AddPropertyNode(IPropertyInfo child, string baseName)
		{
			if (null == child)
			{
				return;
			}

			INodeModel node = this.CurrentRootNode;

			if (!IsSelfEntity || node == null)
			{
				return;
			}

			TreeViewUtils.AddNewNode<IPropertyInfo>(this._entity.GetAllProperties(), tvProperties, node, child, baseName) ;
			if (child is IPersistentPropertyInfo)
                (child as IPersistentPropertyInfo).ColumnName = EntityToTableBuilder.PropertyNameToColumnName(((IMetadataObject)child).Name);
		}

		/// <summary>
		/// Pastes a link property: the copied relation is cloned into this namespace, this entity
		/// is attached to the matching end, and for bidirectional relations a back reference is
		/// added on the other entity. Any exception along the way, such as a malformed clipboard
		/// array, is reported as an error.
		/// </summary>
		private void AddLinkPropertyNode(IMetadataObject[] objs)
		{
			try
			{
				ILinkPropertyInfo linkProperty = objs[0] as ILinkPropertyInfo;
				IRelationInfo associationInfo = objs[1] as IRelationInfo ;
	        
				IRelationInfo assocEntity = associationInfo.DeepClone() as IRelationInfo;
				assocEntity.Namespace = this._entity.Namespace;
				// The pasted property is renamed if needed so it does not clash with names in
				// GetAllProperties.
				linkProperty.Name = EditorUtils.GetUniqueName(this._entity.GetAllProperties(), linkProperty.Name);

				// The clone's name is made unique against every full name the engine holds.
				string[] names = Context.Engine.GetFullNames();
				assocEntity.Name = EditorUtils.GetUniqueStr(names, this._entity.Namespace + "." + associationInfo.Name);

				Context.Engine.AddObject(assocEntity);
		        
	            // If the relation's destination is the link's target type, this entity takes the
	            // source end; if the source is the target type, it takes the destination end.
	            if (assocEntity.DestinationEntityName == linkProperty.DataType.FullTypeName)
		        {
					assocEntity.SourceEntityName = this._entity.FullName;
					assocEntity.SourcePropertyName = linkProperty.Name;

					if (assocEntity.IsBidirectional)
					{
						ILinkPropertyInfo otherEnd;
				        // The back reference is cloned from the existing opposite property and
				        // retyped to this entity; when there is none, a new single-valued link is
				        // created instead.
				        if (assocEntity.DestinationProperty != null)
				        {
					        otherEnd = assocEntity.DestinationProperty.DeepClone() as ILinkPropertyInfo;
					        otherEnd.Name = EditorUtils.GetUniqueName(assocEntity.DestinationEntity.GetAllProperties(), otherEnd.Name);
					        otherEnd.DataType.FullTypeName = this._entity.FullName;
				        }
				        else
				        {
					        otherEnd = new LinkPropertyInfo() ;
					        otherEnd.Name = EditorUtils.GetUniqueName(assocEntity.DestinationEntity.GetAllProperties(), assocEntity.DestinationPropertyName);
					        otherEnd.DataType = new DataType(BasicDataType.ObjectType, this._entity.FullName, false);
				        }
				        otherEnd.RelationName = assocEntity.FullName;
						assocEntity.DestinationPropertyName = otherEnd.Name;
						assocEntity.DestinationEntity.Properties.Add(otherEnd);

						Context.DirtyObjects.Add(this._entity, assocEntity.DestinationEntity, DirtyState.Modified);
					}
		        }
				else if (assocEntity.SourceEntityName == linkProperty.DataType.FullTypeName)
				{
					assocEntity.DestinationEntityName = this._entity.FullName;
					assocEntity.DestinationPropertyName = linkProperty.Name;
					
					if (assocEntity.IsBidirectional)
					{
						ILinkPropertyInfo otherEnd;
				        if (assocEntity.SourceProperty != null)
				        {
					        otherEnd = assocEntity.SourceProperty.DeepClone() as ILinkPropertyInfo;
					        otherEnd.Name = EditorUtils.GetUniqueName(assocEntity.SourceEntity.GetAllProperties(), otherEnd.Name);
					        otherEnd.DataType.FullTypeName = this._entity.FullName;
				        }
				        else
				        {
					        otherEnd = new LinkPropertyInfo() ;
					        otherEnd.Name = EditorUtils.GetUniqueName(assocEntity.SourceEntity.GetAllProperties(), assocEntity.DestinationPropertyName);
					        otherEnd.DataType = new DataType(BasicDataType.ObjectType, this._entity.FullName, false);
				        }
				        otherEnd.RelationName = assocEntity.FullName;
						assocEntity.SourcePropertyName = otherEnd.Name;
						assocEntity.SourceEntity.Properties.Add(otherEnd);
						Context.DirtyObjects.Add(this._entity, assocEntity.SourceEntity, DirtyState.Modified);
					}
				}

                // The cloned relation is recorded as Added, and the pasted property is pointed at
                // the clone rather than at the copied original.
                Context.DirtyObjects.Add(this._entity, assocEntity, DirtyState.Added);

				linkProperty.RelationName = assocEntity.FullName;
				AddPropertyNode(new ILinkPropertyInfo[] { linkProperty }, linkProperty.Name);
			}
			catch (Exception ex)
			{
				UIUtils.ShowError("增加连接属性发生错误：" + ex.Message);
			}
		}


		/// <summary>
		/// Replaces a link or persistent property with a plain one of the same name, after a
		/// confirmation. The conversion deletes the original, including any relation, so it cannot
		/// be undone.
		/// </summary>
		private void ConvertToUnPersistenceProperty()
		{
            // The source is captured before Delete removes it from the entity; its values are read
            // afterwards.
            var sourceProperty = CurrentProperty as PropertyInfo;
			if (sourceProperty == null || (!(sourceProperty is ILinkPropertyInfo) && !(sourceProperty is IPersistentPropertyInfo)))
			{
				MessageBox.Show("不符合转换条件！", "转为非持久化属性");
				return;
			}
			if (MessageBox.Show("转换后将不能撤消，确定要转为非持久化属性吗？", "转为非持久化属性", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}
			//获取前一个节点，用于设置转换后的节点的位置
			INodeModel preNode = tvProperties.CurrentNode.Prev;

			Delete();

			// The data type is kept when IsSimpleType is true or it is Boolean; any other type
			// becomes a string.
			PropertyInfo unPersistenceProp = new PropertyInfo()
			{
                 Name = sourceProperty.Name,
                 DataType = sourceProperty.DataType.BasicType.IsSimpleType() || sourceProperty.DataType.BasicType == BasicDataType.BooleanType ? sourceProperty.DataType : new DataType(BasicDataType.StringType),
                 IsMultilingual = sourceProperty.IsMultilingual,
			};
			unPersistenceProp.Description.Assign(sourceProperty.Description);
			unPersistenceProp.Alias.Assign(sourceProperty.Alias);

			// The previous sibling is made current again so that AddPropertyNode works under the
			// same root. When the property had no previous sibling, the current node is not reset.
			if (preNode != null)
			{
				tvProperties.CurrentNode = preNode;
			}
			AddPropertyNode(unPersistenceProp, "");
		}

		/// <summary>
		/// Replaces a plain property with a persistent one of the same name, after the same
		/// irreversible delete-and-add sequence used by ConvertToUnPersistenceProperty.
		/// </summary>
		private void ConvertToPersistenceProperty()
		{
            var sourceProperty = CurrentProperty as PropertyInfo;
			if (sourceProperty == null || sourceProperty is IPersistentPropertyInfo)
			{
				MessageBox.Show("不符合转换条件！", "转为持久化属性");
				return;
			}
			if (MessageBox.Show("转换后将不能撤消，确定要转为持久化属性吗？", "转为持久化属性", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}

			//获取前一个节点，用于设置转换后的节点的位置
			INodeModel preNode = tvProperties.CurrentNode.Prev;

			Delete();

			// IsUnicode follows IsMultilingual. The column name is not set here; AddPropertyNode
			// derives it from the name.
			PersistentPropertyInfo persistenceProp = new PersistentPropertyInfo()
			{
                 Name = sourceProperty.Name,
                 DataType = sourceProperty.DataType.BasicType.IsSimpleType() || sourceProperty.DataType.BasicType == BasicDataType.BooleanType ? sourceProperty.DataType : new DataType(BasicDataType.StringType),
                 IsNullable = sourceProperty.IsNullable,
                 IsUnicode = sourceProperty.IsMultilingual,
                 IsMultilingual = sourceProperty.IsMultilingual
			};
			persistenceProp.Alias.Assign(sourceProperty.Alias);
			persistenceProp.Description.Assign(sourceProperty.Description);

			if (preNode != null)
			{
				tvProperties.CurrentNode = preNode;
			}
			AddPropertyNode(persistenceProp, "");

		}

		#endregion

		#region 状态管理
		/// <summary>
		/// 属性持久化状态控件。
		/// </summary>
		private PersistentPropertyCtrl PersistentCtrl
		{
			get
			{
				if (_persistentCtrl == null)
				{
					_persistentCtrl = new PersistentPropertyCtrl();
					_persistentCtrl.Dock = DockStyle.Fill;
				}
				return _persistentCtrl;
			}
			set
			{
				_persistentCtrl = value;
			}
		}

		/// <summary>
		/// 主键状态属性控件。
		/// </summary>
		private PrimaryPropertyCtrl PrimaryCtrol
		{
			get
			{
				if (_primaryCtrol == null)
				{
					_primaryCtrol = new PrimaryPropertyCtrl();
					_primaryCtrol.Dock = DockStyle.Fill;
				}
				return _primaryCtrol;
			}
			set
			{
				_primaryCtrol = value;
			}
		}

		/// <summary>
		/// 非持久化状态属性控件。
		/// </summary>
		private NonPersistentPropertyCtrl NonPersistentCtrl
		{
            get
            {
                if (_nonPersistentCtrl == null)
                {
                    _nonPersistentCtrl = new NonPersistentPropertyCtrl();
                    _nonPersistentCtrl.Dock = DockStyle.Fill;
                }
                return _nonPersistentCtrl;
            }
            set
            {
                _nonPersistentCtrl = value;
            }
		}

		/// <summary>
		/// ManyToOneBid控件。
		/// </summary>
		private ManyToOneBidCtrl ManyToOneBidCtrl
		{
			get
			{
				if (_manyToOneBidCtrl == null)
				{
					_manyToOneBidCtrl = new ManyToOneBidCtrl();
					_manyToOneBidCtrl.Dock = DockStyle.Fill;
				}
				// EditingEntity is reassigned on every get, so the reused control always refers to
				// the entity most recently loaded by ModelToUI.
				_manyToOneBidCtrl.EditingEntity = this._entity;
				return _manyToOneBidCtrl;
			}
			set
			{
				_manyToOneBidCtrl = value;
			}
		}

		/// <summary>
		/// ManyToOne控件
		/// </summary>
		private ManyToOneLinkCtrl ManyToOneCtrl
		{
			get
			{
				if (_manyToOneCtrl == null)
				{
					_manyToOneCtrl = new ManyToOneLinkCtrl();
					_manyToOneCtrl.Dock = DockStyle.Fill;
				}
				_manyToOneCtrl.EditingEntity = this._entity;
				return _manyToOneCtrl;
			}
			set
			{
				_manyToOneCtrl = value;
			}
		}

		/// <summary>
		/// OneToManyBid控件。
		/// </summary>
		private OneToManyBidCtrl OneToManyBidCtrl
		{
			get
			{
				if (_oneToManyBidCtrl == null)
				{
					_oneToManyBidCtrl = new OneToManyBidCtrl();
					_oneToManyBidCtrl.Dock = DockStyle.Fill;
				}
				_oneToManyBidCtrl.EditingEntity = this._entity;
				return _oneToManyBidCtrl;
			}
			set
			{
				_oneToManyBidCtrl = value;
			}
		}

		/// <summary>
		/// OntoOne控件。
		/// </summary>
		private OneToOneLinkCtrl OntoOneCtrl
		{
			get
			{
				if (_ontoOneCtrl == null)
				{
					_ontoOneCtrl = new OneToOneLinkCtrl();
					_ontoOneCtrl.Dock = DockStyle.Fill;
				}
				_ontoOneCtrl.EditingEntity = this._entity;
				return _ontoOneCtrl;
			}
			set
			{
				_ontoOneCtrl = value;
			}
		}

		/// <summary>
		/// 不支持的关系控件。
		/// </summary>
		private UnsupportLinkCtrl UnsupportCtrl
		{
			get
			{
				if (_unsupportCtrl == null)
				{
					_unsupportCtrl = new UnsupportLinkCtrl();
					_unsupportCtrl.Dock = DockStyle.Fill;
				}
				return _unsupportCtrl;
			}
			set
			{
				_unsupportCtrl = value;
			}
		}

		#endregion

		#region TreeViewBaseCtrl 成员

		/// <summary>
		/// Loads an entity into the tree. A new provider is made each time, with GetForeColor
		/// hooked in to grey out inherited items.
		/// </summary>
		protected override void ModelToUI(object editorModel)
		{
			PersistentEntityProvider provider = new PersistentEntityProvider(this.Context);
			tvProperties.TreeProvider = provider;
			provider.ExternalGetForeColor = new GetForeColorDelegate(GetForeColor);
			provider.Images = imageList1;
			
			this._entity = editorModel as IPersistentEntityInfo;
			
			EditorObject = editorModel;

			// Collects the entity and its ancestors through ParentEntity, edited entity first. The
			// walk stops on a repeat (a chain A→B→A yields [A, B]) or when ParentEntity throws.
			List<object> entities = new List<object>();
			IPersistentEntityInfo currentEntityInfo = this._entity;
			while (currentEntityInfo != null && !entities.Contains(currentEntityInfo))
			{
				entities.Add(currentEntityInfo);
				try
				{
					currentEntityInfo = currentEntityInfo.ParentEntity;
				}
				catch (Exception)
				{
					currentEntityInfo = null;
					break;
				}
			}
			//初始化实体属性
			tvProperties.InitInput(entities.ToArray());
			// Selecting and expanding the first root puts the edited entity in focus, which is
			// also what makes the add commands work right after loading.
			IList<INodeModel> roots = tvProperties.Nodes;
			if (roots.Count > 0)
			{
				INodeModel rootNode = roots[0];
				tvProperties.CurrentNode = rootNode;
				rootNode.Expand();
			}

			ResetValueChangedHandler(editorModel);
		}

		protected override TreeViewCtrl TreeView
		{
			get { return tvProperties; }
		}

		#endregion

		#region 初始化验证定义、验证指定相关
		/// <summary>
		/// True only when the current node is a persistent property of the edited entity.
		/// </summary>
		private bool EnableAddValidation()
		{
			if (!IsSelfEntity)
			{
				return false;
			}
			if (tvProperties.CurrentNode == null)
			{
				return false;
			}
			if (!(tvProperties.CurrentNode.TargetModel is IPersistentPropertyInfo))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Items whose root metadata object is not the edited entity, meaning those reached through
		/// ancestor roots, are drawn dark grey; all others get AbstractTreeProvider.NullColor.
		/// </summary>
		private Color GetForeColor(object element)
		{
			if (element is IMetadataObject)
			{
                IRootMetadataObject parentOfEntity = ((IMetadataObject)element).GetParent<IRootMetadataObject>();
				if (parentOfEntity != EditorObject)
				{
					return Color.DarkGray;
				}
			}
			return AbstractTreeProvider.NullColor;
		}

		/// <summary>
		/// Writes the current editor's values back through UIToModel before the new selection's
		/// editor is shown.
		/// </summary>
		private void tvProperties_AfterSelect ( object sender, System.Windows.Forms.TreeViewEventArgs e )
		{
			IPropertyInfo selectedProperty = CurrentProperty;

			if (this._currentEditor != null)
			{
				this.UIToModel();
			}
			if (selectedProperty != null)
			{
				ShowPropertyInfo(selectedProperty);
			}
		}

		/// <summary>
		/// A selected property loads its description, extended data and typed editor. Any other
		/// node, such as an entity root, removes the hosted editor and hides both side panels.
		/// </summary>
		private void AfterSelect(object sender, TreeCtrlEventArgs args)
		{
			object target = args.NodeModel.TargetModel;
			this.propertyDesc.Visible = true;
			this.propertyExtData.Visible = true;

			if (target is IPropertyInfo)
			{
				this.propertyDesc.ModelToEditor((IMetadataObject)target);
				this.propertyExtData.ModelToEditor((IMetadataObject)target);
				ShowPropertyInfo((IPropertyInfo)target);
				return;
			}

			if (_currentEditor != null)
			{
				this.pnlProperty.Controls.Remove(_currentEditor);
				_currentEditor = null;
			}
			this.propertyDesc.Visible = false;
			this.propertyExtData.Visible = false;
		}

		#endregion

		/// <summary>
		/// Finds the root node whose entity has the edited entity's FullName, or returns null when
		/// no root matches.
		/// </summary>
		private INodeModel GetSelfEntityNode()
		{
			INodeModel node = null;
			foreach (INodeModel rootNode in tvProperties.Nodes)
			{
				IPersistentEntityInfo entity = (IPersistentEntityInfo)rootNode.TargetModel;
				if (entity.FullName == this._entity.FullName)
				{
					node = rootNode;
					break;
				}
			}
			return node;
		}

		#region 树形列表维护

		/// <summary>
		/// 取一个属性的树节点类型。
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		private TreeNodeType GetPropertyType(IPropertyInfo property)
		{
			// The key test comes first, so a persistent key property is classed as PrimarKey
			// rather than Persistent. The remaining tests check the concrete classes, and anything
			// else is NonPersistent.
			if (this._entity.EntityKey != null
				&& this._entity.EntityKey.PropertyName == property.Name)
			{
				return TreeNodeType.PrimarKey;
			}

			if (property is LinkPropertyInfo)
			{
				return TreeNodeType.Link;
			}
			else if (property is PersistentPropertyInfo)
			{
				return TreeNodeType.Persistent;
			}
			else
			{
				return TreeNodeType.NonPersistent;
			}
		}

		internal TreeNode CreateTreeNode(IPropertyInfo property)
		{
			TreeNode node = new TreeNode();
			// The image index is the numeric value of the node type.
			node.ImageIndex = (int)GetPropertyType(property);
			node.SelectedImageIndex = node.ImageIndex;
			node.Text = property.Name;
			node.ToolTipText = property.Name;
			node.Tag = property;
			return node;
		}
		#endregion

		#region 对象、关系常用操作

		/// <summary>
		/// Null when nothing is selected or the selection is an entity root.
		/// </summary>
		private IPropertyInfo CurrentProperty
		{
			get
			{
				INodeModel node = this.tvProperties.CurrentNode;
				if (node == null)
				{
					return null;
				}
				else
				{
					return node.TargetModel as IPropertyInfo;
				}
			}
		}

		/// <summary>
		/// Owning entity of the current node: the node's own entity for a root, or the property's
		/// parent entity.
		/// </summary>
		private IPersistentEntityInfo CurrentEntity
		{
			get
			{
				INodeModel node = this.tvProperties.CurrentNode;
				if (node == null)
				{
					return null;
				}
				else
				{
					object target = node.TargetModel;

					if (target is IPropertyInfo)
					{
						return ((IPropertyInfo)target).GetParent<IPersistentEntityInfo>();
					}
					else if (target is IPersistentEntityInfo)
					{
						return target as IPersistentEntityInfo;
					}
					else
					{
						return null;
					}
				}
			}
		}

		/// <summary>
		/// Entity node for the current selection. A property node's parent is taken as its entity
		/// root, and null is returned for anything else.
		/// </summary>
		internal INodeModel CurrentRootNode
		{
			get
			{
				INodeModel node = this.tvProperties.CurrentNode;
				if (node == null)
				{
					return null;
				}
				else
				{
					if (node.TargetModel is IPersistentEntityInfo)
					{
						return node;
					}
					else if (node.TargetModel is IPropertyInfo)
					{
						return node.Parent;
					}
					else
					{
						return null;
					}
				}
			}
		}

		/// <summary>
		/// Appends under CurrentRootNode without the IsSelfEntity check the private overloads
		/// apply.
		/// </summary>
		internal void AddPropertyNode(IPropertyInfo property)
		{
			this.tvProperties.Add(CurrentRootNode, property);
		}

		/// <summary>
		/// Reference comparison; false when nothing is selected, and false for ancestor roots and
		/// their properties.
		/// </summary>
		private bool IsSelfEntity
		{
			get { return CurrentEntity == this._entity; }
		}

		#endregion

		private void ShowPropertyInfo(IPropertyInfo property)
		{
			TreeNodeType type = GetPropertyType(property);

			if (type == TreeNodeType.Entity)
			{
				return;
			}

			// Chooses the editor from the property kind, then mounts it and loads it.
			StudioModelEditorBaseCtrl editor = GetPropertyEditor(property);
            ResetContrl(editor, property);
		}

		/// <summary>
		/// 使用新的窗口部件代替原部件。
		/// </summary>
		/// <param name="editor">窗口部件定义。</param>
		/// <param name="metadata">要编辑的内容。</param>
		private void ResetContrl(StudioModelEditorBaseCtrl editor, IMetadataObject metadata)
		{
			// The hosted control is swapped only when the editor type changes. Reselecting a
			// property of the same kind reuses the mounted instance and just reloads its data.
			if (_currentEditor != null)
			{
				if (_currentEditor != editor)
				{
					this.pnlProperty.Controls.Remove(_currentEditor);
					//由于pnlProperty是Dock为Top，所以高度不会发生变化。
					this.pnlProperty.Height = editor.Height;
					this.pnlProperty.Controls.Add(editor);
				}
			}
			else
			{
				//由于pnlProperty是Dock为Top，所以高度不会发生变化。
				this.pnlProperty.Height = editor.Height;
				this.pnlProperty.Controls.Add(editor);
			}

			_currentEditor = editor;

			editor.Context = this.Context;
			editor.Tag = this.tvProperties.CurrentNode;

			LoadMetadata(metadata, editor);

			// Read-only mode locks everything. Otherwise editing is allowed only for the edited
			// entity's own properties, so inherited ones stay read-only.
			if (IsReadOnlyMode == true)
			{
				editor.SetReadOnly(true);
				this.propertyDesc.SetReadOnly(true);
				this.propertyExtData.SetReadOnly(true);
			}
			else
			{
				editor.SetReadOnly(!IsSelfEntity);
				this.propertyDesc.SetReadOnly(!IsSelfEntity);
				this.propertyExtData.SetReadOnly(!IsSelfEntity);
			}

		}

		/// <summary>
		/// 取得一个属性的编辑控件。
		/// </summary>
		/// <param name="property">被编辑的属性。</param>
		/// <returns>编辑控件。</returns>
		private StudioModelEditorBaseCtrl GetPropertyEditor(IPropertyInfo property)
		{
            // Order matters: the key editor wins over the persistent one, and link properties are
            // routed by relation type.
            if (this._entity.EntityKey != null && this._entity.EntityKey.PropertyName == property.Name)
			{
				return this.PrimaryCtrol;
			}
			else if (property is IPersistentPropertyInfo)
			{
				return this.PersistentCtrl;
			}
			else if (property is ILinkPropertyInfo)
			{
				IRelationInfo association = ((ILinkPropertyInfo)property).Relation;

				// A link whose Relation is null gets the unsupported editor with a missing-model
				// message.
				if (association == null)
				{
                    UnsupportCtrl.Message = "无法编辑,关系模型信息缺失.";
					return UnsupportCtrl;
				}

				// The entity and its ancestors are gathered so that inherited link properties can
				// still match a relation end. A repeated entity stops the walk.
				List<IPersistentEntityInfo> entities = new List<IPersistentEntityInfo>();

				IPersistentEntityInfo tmpEntity = this._entity;
				while (tmpEntity != null && !entities.Contains(tmpEntity))
				{
					entities.Add(tmpEntity);
					tmpEntity = tmpEntity.ParentEntity;
				}
				
				// Supported shapes are unidirectional ManyToOne from this side, bidirectional
				// OneToMany from either side, and unidirectional OneToOne. Anything else, such as
				// a bidirectional ManyToOne, falls through.
				switch (association.RelationType)
				{
					case RelationType.ManyToOne:
						if (entities.Contains(association.SourceEntity)
							&& association.SourcePropertyName == property.Name
							&& !association.IsBidirectional)
						{
							return ManyToOneCtrl;
						}
						break;
					case RelationType.OneToMany:
						if (entities.Contains(association.DestinationEntity)
							&& association.DestinationPropertyName == property.Name
							&& association.IsBidirectional)
						{
							return this.ManyToOneBidCtrl;
						}
						if (entities.Contains(association.SourceEntity)
							&& association.SourcePropertyName == property.Name
							&& association.IsBidirectional)
						{
							return this.OneToManyBidCtrl;
						}
						break;
					case RelationType.OneToOne:
						if (!association.IsBidirectional)
						{
							return this.OntoOneCtrl;
						}
						break;
				}

				// Builds a message giving the relation type, direction (bidirectional or
				// unidirectional) and aggregation (composition or association) for the unsupported
				// editor.
				StringBuilder log = new StringBuilder();
				log.Append("不支持的关系类型.\r\n");
				log.Append(" 关系类型:").Append(association.RelationType).Append(".\r\n");
				log.Append(" 关系导航类型:").Append(association.IsBidirectional ? "双向" : "单向" ).Append("\r\n") ;
				log.Append(" 关系聚集类型:").Append(association.IsCompose ? "组合" : "关联");
				UnsupportCtrl.Message = log.ToString();
				return UnsupportCtrl;
			}
			else
			{
				return this.NonPersistentCtrl;
			}
		}

		/// <summary>
		/// Appends 1, 2, … until the entity indexer returns null. For example, with "Name" and
		/// "Name1" taken the result is "Name2". With no entity loaded, the name is returned as
		/// given.
		/// </summary>
		private string GetUniquePropertyName(string name)
		{
			if (this._entity == null)
			{
				return name;
			}

			int index = 1;
			string tmpName = name;
			while (this._entity[tmpName] != null)
			{
				tmpName = name + (index).ToString();
				index++;
			}
			return tmpName;
		}

		/// <summary>
		/// Disposes the designer component container before the base class disposes the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Designer layout: splitContainer1 holds the tree with its toolbar in the first panel. Its
		/// second panel holds splitContainer2, which has the editor host and description in its
		/// first panel and the extended data in its second.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityPropertiesCtrl));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tvProperties = new VALRELIO.Studio.Controls.Common.Tree.TreeViewCtrl();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.pnlMiddle = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.propertyDesc = new VALRELIO.Studio.Controls.Common.DescriptionCtrl();
			this.pnlProperty = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.propertyExtData = new VALRELIO.Studio.Controls.Common.ExtDataCtrl();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.pnlMiddle.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "LinkProperty1");
			this.imageList1.Images.SetKeyName(1, "Validator");
			this.imageList1.Images.SetKeyName(2, "PersistentProperty1");
			this.imageList1.Images.SetKeyName(3, "Entity");
			this.imageList1.Images.SetKeyName(4, "PersistentProperty1");
			this.imageList1.Images.SetKeyName(5, "NormalProperty1");
			this.imageList1.Images.SetKeyName(6, "LinkProperty");
			this.imageList1.Images.SetKeyName(7, "EntityKey1");
			this.imageList1.Images.SetKeyName(8, "NormalProperty2");
			this.imageList1.Images.SetKeyName(9, "EntityKey");
			this.imageList1.Images.SetKeyName(10, "NotNullValidator");
			this.imageList1.Images.SetKeyName(11, "RelativeDateTimeValidator");
			this.imageList1.Images.SetKeyName(12, "DateTimeRangeValidator");
			this.imageList1.Images.SetKeyName(13, "PropertyComparisonValidator");
			this.imageList1.Images.SetKeyName(14, "RegexValidator");
			this.imageList1.Images.SetKeyName(15, "RangeValidator");
			this.imageList1.Images.SetKeyName(16, "StringLengthValidator");
			this.imageList1.Images.SetKeyName(17, "PersistentProperty");
			this.imageList1.Images.SetKeyName(18, "NormalProperty");
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.tvProperties);
			this.groupBox1.Controls.Add(this.toolStrip1);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// tvProperties
			// 
			resources.ApplyResources(this.tvProperties, "tvProperties");
			this.tvProperties.MultiSelect = true;
			this.tvProperties.Name = "tvProperties";
			this.tvProperties.CurrentNode = null;
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// pnlMiddle
			// 
			this.pnlMiddle.Controls.Add(this.panel2);
			this.pnlMiddle.Controls.Add(this.pnlProperty);
			resources.ApplyResources(this.pnlMiddle, "pnlMiddle");
			this.pnlMiddle.Name = "pnlMiddle";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.propertyDesc);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// propertyDesc
			// 
			this.propertyDesc.Context = null;
			resources.ApplyResources(this.propertyDesc, "propertyDesc");
			this.propertyDesc.Name = "propertyDesc";
			// 
			// pnlProperty
			// 
			resources.ApplyResources(this.pnlProperty, "pnlProperty");
			this.pnlProperty.Name = "pnlProperty";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.pnlMiddle);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.propertyExtData);
			// 
			// propertyExtData
			// 
			this.propertyExtData.Context = null;
			resources.ApplyResources(this.propertyExtData, "propertyExtData");
			this.propertyExtData.Name = "propertyExtData";
			// 
			// EntityPropertiesCtrl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "EntityPropertiesCtrl";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.pnlMiddle.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
