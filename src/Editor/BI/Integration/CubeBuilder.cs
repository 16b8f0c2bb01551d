/*
 * Builds the multidimensional database for a set of BI themes through one shared CubeBuilder.
 * BuildCube asks the user for connection settings in a dialog and gives the chosen connection a
 * fresh GUID data-source name. It then refills the table-info container with the base class's
 * Init, calls DeleteDataBase, and creates a cube for each theme. Its outcome is reported as a
 * BuilderResult carrying a success flag and a message.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VALRELIO.BI.Cube;
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Editor.BI.Integration
{
    public class CubeBuilder : AbstractBIBuilder
    {
        #region Fields

        private static CubeBuilder _Instance;

        private static readonly object lockObj = new object();

        #endregion

        #region Properties

        public static CubeBuilder Instance
        {
            get
            {
                // Double-checked lock: the outer test skips locking once the instance exists, and
                // the inner test stops two threads that both saw null from creating two instances.
                if (_Instance == null)
                {
                    lock (lockObj)
                    {
                        if (_Instance == null)
                        {
                            _Instance = new CubeBuilder();
                        }
                    }
                }

                return _Instance;
            }
        }

        #endregion

        #region Constructors

        private CubeBuilder()
        {

        }

        #endregion

        #region Methods

        public BuilderResult BuildCube(Dictionary<string, IThemeInfo> themeContainer)
        {
            if (themeContainer == null || themeContainer.Count == 0)
            {
                return new BuilderResult(false, "没有BI主题，不需要生成多维数据库。");
            }

            using (MDBSettingDialog dlg = new MDBSettingDialog())
            {
                dlg.StartPosition = FormStartPosition.CenterScreen;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (dlg.Connection != null)
                    {
                        // A new GUID on each build gives the connection a data-source name that
                        // differs from any earlier run.
                        dlg.Connection.DSName = Guid.NewGuid().ToString();
                        SetConnection(dlg.Connection);
                    }
                    else
                    {
                        return new BuilderResult(false, "多维数据库生成失败。");
                    }
                }
                else
                {
                    // Cancelling is reported with Success true and its own message, so it is not
                    // treated as a failure.
                    return new BuilderResult(true, "已经取消生成多维数据库。");
                }
            }


            // Init runs only after a connection is set, and clears and refills the table-info
            // container before any cube is created.
            Init(themeContainer);

            ICubeOper cubebuilder = new CubeOper(this.Connection);
            // The database removal comes first, then one Create call per theme.
            cubebuilder.DeleteDataBase();

            foreach (KeyValuePair<string, IThemeInfo> kp in themeContainer)
            {
                cubebuilder.Create(kp.Value);
            }
            

            return new BuilderResult(true, "多维数据库生成成功。");
        }

        #endregion
    }

    public class BuilderResult
    {
        #region Fields

        private bool _Success;

        private string _ErrorMsg;
        #endregion

        #region Consturctors

        public BuilderResult(bool buildSuccess, string errorMsg)
        {
            _Success = buildSuccess;
            // A blank message is stored as an empty string, so ErrorMsg is never null; it carries
            // success and cancel messages as well as failures.
            _ErrorMsg = string.IsNullOrWhiteSpace(errorMsg) ? string.Empty : errorMsg;
        }
        #endregion

        #region Properties

        public bool Success
        {
            get
            {
                return _Success;
            }
        }

        public string ErrorMsg
        {
            get
            {
                return _ErrorMsg;
            }
        }
        #endregion
    }
}
