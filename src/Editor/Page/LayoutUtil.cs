/*
 * Helpers for layout template editing that build tree nodes and resolve the files belonging to a
 * layout template. Every path starts at the root directory ResLibHelper.SwitchUserSysDir returns
 * for the template. The preview image is derived from the VM file path, and the layout model is
 * read from under ModelDefine.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VALRELIO.Runtime.Metadata.Model.UI;
using VALRELIO.Studio.Common.Context;
using VALRELIO.Studio.Controls.Editor.Page.PageLayout;
using VALRELIO.Studio.Controls.Editor.Page.ResLib;

namespace VALRELIO.Studio.Controls.Editor.Page {
  static class LayoutUtil {
    public static TreeNode BuildNode(string text, object tag, string imageKey) {
      // SelectedImageKey gets the same key, so the icon does not change when the node is selected.
      var node = new TreeNode {
        Tag = tag,
        Text = text,
        ImageKey = imageKey,
        SelectedImageKey = imageKey
      };

      return node;
    }

    public static string GetVmRootDirPath(StudioContext _context, string layoutTemplate) {
      var vrpath = ResLibHelper.SwitchUserSysDir(_context, layoutTemplate);
      return vrpath;
    }

    public static string GetVmFullPath(StudioContext _context, string layoutTemplate) {
      var vrpath = ResLibHelper.SwitchUserSysDir(_context, layoutTemplate);

      var vmpath = vrpath + @"\Templates\Page\Layout\VM" +
                   PageUtils.ReplaceResPrefix(layoutTemplate);
      return vmpath;
    }

    public static System.Drawing.Bitmap GetVmImage(StudioContext _context, string layoutTemplate) {
      System.Drawing.Bitmap image = null;
      // The image path is this VM path run through string.Replace, which is case-sensitive: the
      // uppercase VM directory segment stays, while each lowercase "vm", such as a .vm extension,
      // becomes "png". If that file does not exist, null is returned.
      var fileName = GetVmFullPath(_context, layoutTemplate);

      //将vm换为对应的image文件
      string imagePath = fileName.Replace("vm", "png");
      if (!File.Exists(imagePath)) {
        return image;
      }

      // Read only, and copied, so the bitmap does not need the stream once it is closed.
      using (var fs = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
      using (var source = new System.Drawing.Bitmap(fs)) {
        image = new System.Drawing.Bitmap(source);
      }

      return image;
    }

    public static LayoutModel GetLayoutModelFromVmTemplate(StudioContext _context, string layoutTemplate) {      
      var vrpath = ResLibHelper.SwitchUserSysDir(_context, layoutTemplate);
      var path = vrpath + @"\\Templates\Page\Layout\ModelDefine";
      // The ModelDefine file name is the prefix-replaced template name with every ".vm" removed,
      // so a name ending in Form.vm is looked up as Form. A missing file gives null rather than an
      // exception.
      var existFilePath = path + '\\' + PageUtils.ReplaceResPrefix(layoutTemplate).Replace(".vm", string.Empty);

      //判断该文件是否存在
      if (!File.Exists(existFilePath)) {
        return null;
      }

      var serialer = new LayoutSerial<LayoutModel>();
      var model = serialer.DeSerializer(existFilePath);

      return model;
    }
  }
}
