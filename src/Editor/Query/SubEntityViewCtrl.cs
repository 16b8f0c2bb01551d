/*
 * Shows a query entity's joins as a tree and lets the user import, add, edit and delete them
 * through one command container that builds both the tree's context menu and the toolbar.
 * ModelToUI and ImportSubEntity rebuild the whole tree from EditorObject with ResetTreeNodes,
 * which recurses through AddToTreeNode. Each node's Tag holds its model object: the root holds the
 * IQueryEntityInfo, and every other node holds an IJoinInfo. Add, edit and delete change the
 * parent tag's Joins or SubJoins collection and then refresh only the affected nodes. SetNodeData
 * reads the node's parent, so a node must be attached before it is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.Query;
using VALRELIO.Studio.Common.Utils;
using VALRELIO.Studio.Controls.Common;
using VALRELIO.Studio.Controls.Common.Commands;
using VALRELIO.Runtime.Metadata.Model.Entity;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Studio.Common;
using VALRELIO.Studio.Controls.Editor.Query.Commands;
using VALRELIO.Studio.Metadata;

namespace VALRELIO.Studio.Controls.Editor.Query
{
    public partial class SubEntityViewCtrl : StudioModelEditorBaseCtrl, IStudioCommandTarget
    {
        public SubEntityViewCtrl( )
        {
            InitializeComponent( );
            // The commands are built after InitializeComponent because the container writes into
            // treeView1 and toolStrip1, which must already exist.
            InitStudioCommandContainer();
        }

        #region IStudioCommandTarget 成员

        /// <summary>
        /// Target ties the registered commands back to this control; the same container produces
        /// both the tree's context menu and the toolStrip1 buttons.
        /// </summary>
        private void InitStudioCommandContainer( )
        {
            StudioCommandContainer container = new StudioCommandContainer();
            container.Target = this;

            container.AddCommand(new ImportSubEntityCmd());
            container.AddCommand(new AddJoinCmd());
            container.AddCommand(new EditJoinCmd());
            container.AddCommand(new CommonCommands.DeleteCmd());

            treeView1.ContextMenuStrip = container.BuildContextMenu();
            container.BuildToolStrip( toolStrip1 );
        }

        public void ExecuteCommand( StudioCmdID commandId )
        {
            UIUtils.EndCurrentEdit(this);
            switch ( commandId )
            {
                case StudioCmdID.cmdidImportSubEntity:
                    ImportSubEntity( );
                    break;
                case StudioCmdID.cmdidAddJoin:
                    AddJoin( );
                    break;
                case StudioCmdID.cmdidEditJoin:
                    EditJoin( );
                    break;
                case StudioCmdID.cmdidDelete:
                    DeleteJoin( );
                    break;
            }
        }

        /// <summary>
        /// All four commands are always enabled, whatever the selection; the handlers check for a
        /// missing selection or the root node themselves.
        /// </summary>
        public CommandState GetCommandState( StudioCmdID commandId )
        {
            switch ( commandId ) 
            {
                case StudioCmdID.cmdidDelete:
                case StudioCmdID.cmdidImportSubEntity:
                case StudioCmdID.cmdidAddJoin:
                case StudioCmdID.cmdidEditJoin:
                    return CommandState.Enabled;
            }
            return CommandState.Disabled;
        }

        #endregion

        /// <summary>
        /// On OK the tree is rebuilt from EditorObject rather than patched, so whatever the dialog
        /// applied to the query entity shows up.
        /// </summary>
        private void ImportSubEntity( )
        {
            using ( SubEntitySelectDialog dialog = new SubEntitySelectDialog() )
            {
                dialog.LoadMetadata ( EditorObject as IQueryEntityInfo ) ;
                if ( dialog.ShowDialog() == DialogResult.OK )
                {
                    ResetTreeNodes();
                }
            }
        }

        private void AddJoin( )
        {
            TreeNode selectedNode = treeView1.SelectedNode;
            if ( selectedNode == null )
            {
                UIUtils.ShowPrompt( "请选择一个主对象" );
                return;
            }
            using ( SubEntityEditDialog dialog = new SubEntityEditDialog( Context.Engine ) )
            {
                object tag = selectedNode.Tag;
                // The tag is either the root IQueryEntityInfo or an IJoinInfo; reflection reads
                // the Entity property from both with one line. A tag type without a public Entity
                // property would make GetProperty return null and throw here.
                IEntityInfo entity = (IEntityInfo)tag.GetType().GetProperty( "Entity" ).GetValue( tag, null );
                // No existing join is passed here, unlike EditJoin, which passes the join being
                // edited.
                dialog.LoadMetadata ( entity,null, true ) ;
                if ( dialog.ShowDialog() == DialogResult.OK )
                {
                    // For a join node, the new join goes into its SubJoins and only that node's
                    // subtree is redrawn; for the root, it goes into Joins and the whole tree is
                    // rebuilt.
                    if ( tag is IJoinInfo )
                    {
                        ((IJoinInfo)tag).SubJoins.Add( dialog.JoinInfo ) ;
                        AddToTreeNode( selectedNode, (IJoinInfo)tag );
                    }
                    else if ( tag is IQueryEntityInfo )
                    {
                        ((IQueryEntityInfo)tag).Joins.Add( dialog.JoinInfo );
                        ResetTreeNodes();
                    }
                }
            }
            treeView1.SelectedNode = selectedNode;
        }

        private void EditJoin( )
        {
            TreeNode selectedNode = treeView1.SelectedNode;
            if ( selectedNode == null )
            {
                UIUtils.ShowPrompt("请选择一个主对象");
                return;
            }
            TreeNode parentNode = selectedNode.Parent;
            // The root node stands for the query entity itself, not a join, so only nodes that
            // have a parent can be edited.
            if ( parentNode == null )
            {
                UIUtils.ShowPrompt ( "请选择主实体下的对象进行编辑");
                return ;
            }
            JoinInfo joinInfo = (JoinInfo)selectedNode.Tag;
            using ( SubEntityEditDialog dialog = new SubEntityEditDialog(Context.Engine) )
            {
                object parentTag = parentNode.Tag;
                // The dialog gets the parent's entity, the one this join starts from, which is
                // either the root query entity's Entity or the parent join's Entity.
                if ( parentTag is IJoinInfo )
                {
                    dialog.LoadMetadata ( ((IJoinInfo)parentTag).Entity, joinInfo, false ) ;
                }
                else if ( parentTag is IQueryEntityInfo )
                {
                    dialog.LoadMetadata ( ((IQueryEntityInfo)parentTag).Entity, joinInfo, false ) ;
                }
                if ( dialog.ShowDialog() == DialogResult.OK )
                {
                    // The same joinInfo object stays on the node, so SetNodeData shows any changes
                    // the dialog made to it; child nodes are left untouched.
                    SetNodeData( selectedNode, joinInfo );
                }
            }
            treeView1.SelectedNode = selectedNode;
        }

        private void DeleteJoin( )
        {
            TreeNode selectedNode = treeView1.SelectedNode;
            if ( selectedNode == null )
            {
                return;
            }
            if ( selectedNode.Parent == null )
            {
                UIUtils.ShowPrompt ( "主对象不能删除" );
                return ;
            }
            // The join is removed from the parent's model collection first: SubJoins for a nested
            // join, the root's Joins otherwise. Removing the tree node then drops its whole
            // subtree from view.
            object parentTag = selectedNode.Parent.Tag;
            IJoinInfo joinInfo = (IJoinInfo)selectedNode.Tag;
            if ( parentTag is IJoinInfo )
            {
                ((IJoinInfo)parentTag).SubJoins.Remove ( joinInfo );
            }
            else
            {
                ((IQueryEntityInfo)parentTag).Joins.Remove ( joinInfo );
            }
            selectedNode.Parent.Nodes.Remove ( selectedNode );
        }

        /// <summary>
        /// Nothing is drawn when the editor object or its Entity is null, because ResetTreeNodes
        /// reads Entity.Name for the root text.
        /// </summary>
        protected override void ModelToUI( Object editorModel )
        {
            base.ModelToUI(editorModel);
            QueryEntityInfo entityInfo = (QueryEntityInfo)EditorObject;
            if ( entityInfo == null ||
                entityInfo.Entity == null )
            {
                return;
            }
            ResetTreeNodes();
        }

        protected override void UIToModel( )
        {
            base.UIToModel( );
        }

        private void tsbImport_Click( object sender, EventArgs e )
        {
            ImportSubEntity();
        }

        /// <summary>
        /// Example: a query with joins A and B, where A has sub-join C, becomes root → A → C and
        /// root → B. Only the root is expanded. BeginUpdate/EndUpdate hold off repainting while the
        /// tree is cleared and refilled.
        /// </summary>
        private void ResetTreeNodes( )
        {
            IQueryEntityInfo queryEntityInfo = (IQueryEntityInfo)EditorObject;
            TreeNode rootNode = new TreeNode();
            rootNode.Tag = queryEntityInfo;
            rootNode.Text = queryEntityInfo.Entity.Name + "[主实体]";
            treeView1.BeginUpdate();
            treeView1.Nodes.Clear();
            treeView1.Nodes.Add( rootNode );
            foreach ( IJoinInfo join in queryEntityInfo.Joins )
            {
                TreeNode node = new TreeNode();
                node.Tag = join;
                // The node is attached to the root before AddToTreeNode so SetNodeData can find
                // the parent entity.
                rootNode.Nodes.Add( node );
                AddToTreeNode( node, join );
            }
            rootNode.Expand();
            treeView1.EndUpdate();
        }

        /// <summary>
        /// Depth-first fill. The node's children are cleared first, so calling this again on an
        /// existing node, as AddJoin does, replaces its subtree instead of duplicating it.
        /// </summary>
        private void AddToTreeNode( TreeNode node, IJoinInfo joinInfo )
        {
            SetNodeData( node,joinInfo );

            node.Nodes.Clear();
            foreach ( IJoinInfo subJoin in joinInfo.SubJoins )
            {
                TreeNode subNode = new TreeNode();
                subNode.Tag = subJoin;
                node.Nodes.Add ( subNode );
                AddToTreeNode ( subNode, subJoin );
            }
        }

        /// <summary>
        /// The parent entity is the query entity's Entity for a top-level join and the parent
        /// join's Entity for a nested one. It stays null if the node has no parent yet; the text
        /// comes from GetDisplayName with that entity and the join.
        /// </summary>
        private static void SetNodeData( TreeNode node, IJoinInfo joinInfo )
        {
            node.Tag = joinInfo;
            IEntityInfo entity = null;
            if ( node.Parent != null )
            {
                object joinTag = node.Parent.Tag;
                if ( joinTag is IQueryEntityInfo )
                {
                    entity = ((IQueryEntityInfo)joinTag).Entity;
                }
                else if ( joinTag is IJoinInfo )
                {
                    entity = ((IJoinInfo)joinTag).Entity;
                }
            }
            node.Text = QueryEntityUtil.GetDisplayName( entity, joinInfo );

            // Image 1 marks a join with at least one join condition and image 0 marks one with
            // none; the same index is used for the selected state so the icon does not change on
            // selection.
            if ( joinInfo.JoinConditions.Count > 0 )
            {
                node.ImageIndex = 1;
                node.SelectedImageIndex = 1;
            }
            else
            {
                node.ImageIndex = 0;
                node.SelectedImageIndex = 0;
            }
        }

        private void treeView1_DoubleClick( object sender, EventArgs e )
        {
            // Double-clicking the root only shows EditJoin's prompt, since the root has no parent.
            EditJoin();
        }
    }
}
