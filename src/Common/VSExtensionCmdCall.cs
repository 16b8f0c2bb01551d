/*
 * Keeps a static registry from names to MenuCommand objects that the host fills through
 * CommandRegister. It runs a registered command using the ToString of a VSExtensionCommand value
 * as the key. Lookup failures and exceptions thrown by the command are caught and passed to
 * UIUtils.ShowError instead of propagating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using VALRELIO.Studio.Common.Context;

namespace VALRELIO.Studio.Controls.Common
{
    public static class VSExtensionCmdCall
    {
        static Dictionary<string, MenuCommand> _menuCommandDictionary = new Dictionary<string, MenuCommand>();

        public static void CommandRegister(string commandName,MenuCommand menuCommand)
        {
            _menuCommandDictionary[commandName] = menuCommand;
        }

        /// <summary>
        /// Uses the caller's dictionary object itself as the registry, so later changes the caller
        /// makes to it show up here; entries registered one by one earlier are dropped.
        /// </summary>
        public static void CommandRegister(Dictionary<string, MenuCommand> menuCmdDictionary)
        {
            _menuCommandDictionary = menuCmdDictionary;
        }

        /// <summary>
        /// With a null or empty registry nothing runs and nothing is shown; a non-empty registry
        /// without the key makes the check throw, and its message is shown. A null or empty args
        /// calls Invoke() with no argument.
        /// </summary>
        internal static void ExecuteVSExtensionCommand(VSExtensionCommand vsExtensionCommand, string args=null)
        {
            try
            {
                if (_menuCommandDictionary != null && _menuCommandDictionary.Count > 0 && ExistVSExtensionCommand(vsExtensionCommand))
                {
                    if (!string.IsNullOrEmpty(args))
                    {
                        _menuCommandDictionary[vsExtensionCommand.ToString()].Invoke(args);
                    }
                    else
                    {
                        _menuCommandDictionary[vsExtensionCommand.ToString()].Invoke();
                    }
                   
                }
            }
            catch (Exception ex)
            {
                VALRELIO.Studio.Common.Utils.UIUtils.ShowError(ex.Message);
            }
        }

        internal static void ExecuteMetadataLocateExtensionCommand(VSExtensionCommand vsExtensionCommand, MetadataLocatedInfo metadataInfo)
        {
            try
            {
                if (_menuCommandDictionary != null && _menuCommandDictionary.Count > 0 && ExistVSExtensionCommand(vsExtensionCommand))
                {
                    // The MetadataLocatedInfo object is passed whole as the single Invoke
                    // argument.
                    _menuCommandDictionary[vsExtensionCommand.ToString()].Invoke(metadataInfo);
                }
            }
            catch (Exception ex)
            {
                VALRELIO.Studio.Common.Utils.UIUtils.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Never returns false: a missing key throws, and the callers' catch blocks turn that into
        /// an error message.
        /// </summary>
        static bool ExistVSExtensionCommand(VSExtensionCommand vsExtensionCommand)
        {
            if (!_menuCommandDictionary.ContainsKey(vsExtensionCommand.ToString()))
            {
                throw new Exception(string.Format("调用的命令：{0} 尚未注册!",vsExtensionCommand.ToString()));
            }
            return true;
        }
    }


    /// <summary>
    /// 元数据定位需要返回元数据名称和所在环境上下文
    /// </summary>
    public class MetadataLocatedInfo
    {
        public string MetadataFullName { set; get; }
        public StudioContext MetadataContext { set; get; }
    }

}
