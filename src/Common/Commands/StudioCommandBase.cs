/*
 * Base for studio commands: a subclass supplies CommandId and Group. Text, image and order are
 * looked up by the id's enum name in the Cmd.texts, Cmd.images and Cmd.orders resources, on every
 * property read. Each lookup throws when its resource is missing. Ids added with AddSubCommand
 * make HaveSubCommand true, which turns the command into a toolbar drop-down and keeps it out of
 * context menus.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;

namespace VALRELIO.Studio.Controls.Common.Commands
{
    /// <summary>
    /// IStudioCommand的基础类
    /// 子类可以自动获得资源文件中的图片和文本
    /// 子类必须实现 CommandId 和 Group
    /// </summary>
    internal abstract class StudioCommandBase : IStudioCommand
    {
        /// <summary>
        /// 和此命令相关的ID，只需要实现get方法即可
        /// </summary>
        public abstract StudioCmdID CommandId { get; }

        /// <summary>
        /// No shortcut by default; the clipboard and locate commands override this.
        /// </summary>
        public virtual Keys? ShortcutKey
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 获得此命令的子命令
        /// </summary>
        protected List<StudioCmdID> _subCommand = new List<StudioCmdID>();
        /// <summary>
        /// Returns a copy, so callers cannot change the list through it; ids are added only through
        /// AddSubCommand.
        /// </summary>
        public virtual StudioCmdID[] SubCommands
        {
            get { return _subCommand.ToArray(); }
        }

        public virtual bool HaveSubCommand
        {
            get
            { //有子命令数量
                // True once at least one id has been added.
                return (_subCommand != null && _subCommand.Count > 0) ? true : false;
            }
        }

        public abstract CommandGroup Group { get; }

        /// <summary>
        /// 获得命令上显示的文字
        /// 默认到Resources的Cmd.texts中获得对应的数据，子类可以重写此方法来改变此行为
        /// </summary>
        public virtual string CommandText
        {
            get
            {
                // The resource key is the enum member name, e.g. StudioCmdID.cmdidCopy looks up
                // "cmdidCopy". A missing entry throws instead of returning null.
                string name = CommandId.ToString();
                object obj = VALRELIO.Studio.Controls.Resources.Cmd.texts.ResourceManager.GetObject(name);
                if (obj == null)
                {
                    throw new Exception(string.Format("命令:{0}缺少文本资源，无法进行操作！", CommandId));
                }
                return obj.ToString();
            }
        }

        /// <summary>
        /// 获得命令相关的图片
        /// 默认到Resources的Cmd.images中获得对应的数据，子类可以重写此方法来改变此行为
        /// </summary>
        public virtual Image CommandImage
        {
            get
            {
                string name = CommandId.ToString();
                object obj = VALRELIO.Studio.Controls.Resources.Cmd.images.ResourceManager.GetObject(name);
                if (obj == null)
                {
                    throw new Exception(string.Format("命令:{0}缺少图片资源，无法进行操作！", CommandId));
                }
                return (Image)obj;
            }
        }

        /// <summary>
        /// 获得命令上的排序值
        /// 默认到Resources的Cmd.orders中获得对应的数据，子类可以重写此方法来改变此行为
        /// </summary>
        public virtual uint Order
        {
            get
            {
                string name = CommandId.ToString();
                object obj = VALRELIO.Studio.Controls.Resources.Cmd.orders.ResourceManager.GetObject(name);
                if (obj == null)
                {
                    throw new Exception(string.Format("命令:{0}缺少排序资源，无法进行操作！", CommandId));
                }
                // The order is stored as text and parsed as UInt32, so a non-numeric value throws
                // FormatException and a negative one throws OverflowException.
                return System.UInt32.Parse(obj.ToString());
            }
        }

        /// <summary>
        /// 加入子命令
        /// </summary>
        public void AddSubCommand(StudioCmdID subCommandId)
        {
            // No duplicate check: adding the same id twice makes it appear twice in the drop-down.
            _subCommand.Add(subCommandId);
        }

        /// <summary>
        /// 从名命空间中取得以cmdId为名字的对象
        /// </summary>
        private object GetCmdObjectById(string studioCmdId, string resNamespace)
        {
            // Creates a new ResourceManager over the executing assembly for the given base name on
            // each call, then looks up the object named studioCmdId.
            ResourceManager resManager = new ResourceManager(resNamespace, Assembly.GetExecutingAssembly());
            return resManager.GetObject(studioCmdId);
        }
    }
}
