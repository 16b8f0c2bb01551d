/*
 * Resolves resource library names carrying a "USER:" or "SYS:" prefix to files under the context's
 * user or system resource directory, reads and writes library objects as UTF-8 XML through the
 * metadata serializer, and copies action scripts into a web site folder. GetResKeyAndLib chains
 * the UI resource library service, GetLibAndPath and GetLib, so a list of library names becomes a
 * dictionary of loaded libraries. All methods are static and share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Runtime.Metadata.Model;
using VALRELIO.Runtime.Metadata;
using VALRELIO.Studio.Extensibility.Service;
using VALRELIO.Runtime.Metadata.Engine.Serialization;
using VALRELIO.Studio.Controls.Editor.Page;
using System.Windows.Forms;
using System.IO;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Runtime.Metadata.Utils;

namespace VALRELIO.Studio.Controls.Editor.Page.ResLib
{
    public class ResLibHelper
    {
        /// <summary>
        /// Returns an empty string for null or empty input, the system path when "USER:" occurs
        /// nowhere in the name, and otherwise the user path, or an empty string if that is unset;
        /// "SYS:Common" yields SysResourcePath.
        /// </summary>
        public static string SwitchUserSysDir(StudioContext _context, string _withPrefixResName)
        {
            if (string.IsNullOrEmpty(_withPrefixResName))
            {
                return "";
            }
            
            if (_withPrefixResName.IndexOf("USER:") == -1)
            {
                return _context.SysResourcePath;
            }
            return _context.UserResourcePath ?? "";
        }
        #region 保存/加载

        /// <summary>
        /// Failures are reported through the return value rather than thrown: an empty string means
        /// success, otherwise the text holds the exception; serialization and write errors are both
        /// caught, and an existing file is overwritten.
        /// </summary>
        public static string SaveObj(object obj, string libPath)
        {
            try
            {
                string str = MetadataSerializer.Instance.SerializeObject(obj);
                File.WriteAllText(libPath, str, System.Text.UTF8Encoding.UTF8);
            }
            catch (Exception exception)
            {
                return "保存出错。" + exception.ToString();
            }
            return "";
        }
        #endregion
        #region Get

        /// <summary>
        /// Read and deserialize errors are not caught and reach the caller; the "as T" cast gives
        /// null when the stored object is of another type.
        /// </summary>
        public static T GetLib<T>(string libFilePath) where T : AbstractMetadataObject
        {
            var xml = File.ReadAllText(libFilePath, System.Text.UTF8Encoding.UTF8);
            var lib = MetadataSerializer.Instance.DeserializeObject(xml) as T;
            return lib;
        }

        public static T GetLibByIncludeName<T>(StudioContext context, string libName, string libDirName) where T : AbstractMetadataObject
        {
            var path = "";
            // The prefix is matched anywhere and every occurrence is removed, so "USER:Grid" with
            // libDirName "Actions" becomes UserResourcePath\Actions\Grid.xml; without a user path,
            // the placeholder text becomes the root.
            if (libName.Contains("USER:"))
            {
                path = context.UserResourcePath ?? "未定义用户资源目录";
                path = path + "\\" + libDirName + "\\" + libName.Replace("USER:", "") + ".xml";
            }
            else
            {
                path = context.SysResourcePath + "\\" + libDirName + "\\" + libName.Replace("SYS:", "") + ".xml";
            }
            // A missing file gives null rather than an exception.
            if (!File.Exists(path))
            {
                return default(T);
            }
            return ResLibHelper.GetLib<T>(path);
        }

        /// <summary>
        /// Loads each top-level *.xml file in resDirPath\libDirName, skipping files that
        /// deserialize to another type; an empty path or missing folder gives an empty list, but
        /// one unreadable file aborts the whole scan.
        /// </summary>
        public static List<T> GetLibsByPath<T>(string resDirPath, string libDirName) where T : AbstractMetadataObject
        {
            var res = new List<T>();
            if (string.IsNullOrEmpty(resDirPath))
            {
                return res;
            }
            var userLibPath = Path.Combine(resDirPath, libDirName);
            if (!Directory.Exists(userLibPath))
            {
                return res;
            }
            var di = new DirectoryInfo(userLibPath);
            var fis = di.GetFiles("*.xml", SearchOption.TopDirectoryOnly);
            T lib;
            foreach (var fi in fis)
            {
                lib = GetLib<T>(fi.FullName);
                if (lib != null)
                {
                    res.Add(lib);
                }
            }

            return res;
        }

        /// <summary>
        /// resName serves both as the name passed to the service and as the resource subdirectory;
        /// results are keyed by the prefixed library name.
        /// </summary>
        public static Dictionary<string, ActionLibrary> GetResKeyAndLib(IRootMetadataObject rootMetadataObject, StudioContext context, string resName)
        {
            var res = StudioServiceManager.GetService<IStudioUIResLibService>();
            var lib_all = res.GetUIResLib(rootMetadataObject, resName);
            var libPaths = GetLibAndPath(lib_all.Lib.Select(x => x.Name).ToList(), context, resName);

            var res_all = new Dictionary<string, ActionLibrary>();
            foreach (var item in libPaths)
            {
               // A name with neither prefix maps to an empty path, which makes File.ReadAllText
               // throw here.
               res_all.Add(item.Key, GetLib<ActionLibrary>(item.Value));
            }
            return res_all;
        }

        public static Dictionary<string, string> GetLibAndPath(List<string> libs, StudioContext context, string resDirName)
        {
            var res = new Dictionary<string, string>();
            // Duplicate names in libs make Add throw, and unprefixed names keep an empty path
            // instead of being dropped.
            foreach (var lib in libs.OrderBy(x => x))
	        {
                var path = "";
                if (lib.Contains("USER:"))
                {
                    path = context.UserResourcePath ?? "未定义用户资源目录";
                    path = path + "\\" + resDirName + "\\" + lib.Replace("USER:", "") + ".xml";
                }
                else if (lib.Contains("SYS:"))
                {
                    path = context.SysResourcePath + "\\" + resDirName + "\\" + lib.Replace("SYS:", "") + ".xml";
                }
		        res.Add(lib, path);
	        }
           
            return res;
        }

        #endregion

        #region PC端，WEB服务器端
        /// <summary>
        /// 拷贝actions里的运行时代码到web站点
        /// </summary>
        /// <param name="actions"></param>
        /// <param name="webPath"></param>
        /// <returns></returns>
        public static List<string> CopyActionsToWebSite(StudioContext context, string actions,string webPath)
        {
            
            var path = new List<string>();
            if (string.IsNullOrEmpty(actions))
            {
                return path;
            }

            var as1 = actions.Split(new char[] { ',' });
            var source = "";
            var resTarget = "";

            foreach (var item in as1)
            {
                if (item.Contains("USER:"))
                {
                    // Unlike the lookup methods, a user entry is skipped when no user resource
                    // path is set.
                    if (string.IsNullOrEmpty(context.UserResourcePath))
                    {
                        continue;
                    }
                    source = context.UserResourcePath + "\\Actions\\" + item.Replace("USER:", "") + ".js";
                }
                else
                {
                    source = context.SysResourcePath + "\\Actions\\" + item.Replace("SYS:", "") + ".js";
                }
                // Missing source scripts are skipped silently, so the returned list holds only
                // files actually copied.
                if (File.Exists(source))
                {
                    var targetDir = webPath + "\\Common\\Actions";
                    if (!Directory.Exists(targetDir))
                    {
                        Directory.CreateDirectory(targetDir);
                    }
                    // Both prefixes are stripped, so "USER:Save" and "SYS:Save" both target
                    // Common\Actions\Save.js and the later entry overwrites the earlier one.
                    resTarget = targetDir + "\\" + item.Replace("SYS:", "").Replace("USER:", "") + ".js";
                    File.Copy(source, resTarget, true);
                    path.Add(resTarget);
                }
            }
            return path;
        }
        #endregion
    }
}
