/*
 * Base class for BI builders, holding the OLAP connection given to SetConnection and the
 * table-info container fetched from BIDatatableInfoContainer.Instance. Init empties that
 * container. For every theme it then passes each distinct dimension and finally the theme itself
 * to the dimension and theme builders, so dimensions are handled before the theme that uses them.
 * The tip helpers frame sections within a list of SQL text lines.
 */
using System.Collections.Generic;
using VALRELIO.BI.Common;
using VALRELIO.BI.Cube;
using VALRELIO.BI.DW;
using VALRELIO.Runtime.Metadata.Model.BI;

namespace VALRELIO.Studio.Controls.Editor.BI.Integration
{
    public abstract class AbstractBIBuilder
    {
        #region Consts

        private const string SEPERATOR = "-------------------------";

        #endregion

        #region Fields

        protected BIDatatableInfoContainer dwTableContainer;

        private MSOlapConnection _Connection;

        #endregion

        #region Properties

        public MSOlapConnection Connection
        {
            get
            {
                return _Connection;
            }
        }

        #endregion

        #region Constructors

        protected AbstractBIBuilder()
        {
            this.dwTableContainer = BIDatatableInfoContainer.Instance;
        }

        #endregion

        #region Methods

        public void SetConnection(MSOlapConnection connection)
        {
            _Connection = connection;
        }

        protected void Init(Dictionary<string, IThemeInfo> themeContainer)
        {
            // Starting from an empty container keeps entries left by an earlier Init out of this
            // run.
            ClearContainer();

            //根据主题维表，生成数据库
            IBuildTheme themeBuilder = new BuildTheme(string.Empty);

            IBuildDim dimBuilder = new BuildDim(string.Empty);

            foreach (KeyValuePair<string, IThemeInfo> kp in themeContainer)
            {
                List<IDimInfo> dims = GetAllDim(kp.Value);

                foreach (IDimInfo d in dims)
                {
                    dimBuilder.GetDataTable(d);
                }

                themeBuilder.GetDataTable(kp.Value);
            }
        }

        protected static List<IDimInfo> GetAllDim(IThemeInfo theme)
        {
            List<IDimInfo> returnValue = new List<IDimInfo>();

            foreach (IGroupInfo g in theme.Groups)
            {
                foreach (IDimRefInfo r in g.Dims)
                {
                    // List.Contains uses the dimensions' equality, so a dimension referenced by
                    // several groups is passed on once, in order of first appearance.
                    if (!returnValue.Contains(r.DimInfo))
                    {
                        returnValue.Add(r.DimInfo);
                    }
                }
            }

            return returnValue;
        }

        protected void ClearContainer()
        {
            dwTableContainer.ClearContainer();
        }

        protected void AddActtionStartTip(List<string> sqlText, string tip)
        {
            if (sqlText == null || string.IsNullOrWhiteSpace(tip))
            {
                return;
            }

            // Example: tip "Create Tables" adds the dash separator line and then "-- Create Tables
            // Start"; a null list or blank tip adds nothing.
            sqlText.Add(SEPERATOR);
            sqlText.Add(string.Format("-- {0} Start", tip));
        }

        protected void AddActtionEndTip(List<string> sqlText, string tip)
        {
            if (sqlText == null || string.IsNullOrWhiteSpace(tip))
            {
                return;
            }

            sqlText.Add(string.Format("-- {0} End", tip));
            // The closing separator ends with Environment.NewLine, so the text after it starts one
            // line further down.
            sqlText.Add(string.Format("{0}{1}", SEPERATOR,System.Environment.NewLine));
        }
        #endregion
    }
}
