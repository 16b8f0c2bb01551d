/*
 * Models the statements of a named SQL object. The abstract base holds the GSQL text, the result
 * type name, a collection flag and an owned, name-keyed parameter list. Insert, update and delete
 * add nothing to the base. Only select statements also name a result map, which is matched by name
 * against the owning NamedSqlInfo's ResultMaps.
 */
namespace VALRELIO.Runtime.Metadata.Model.NamedSql
{
    public interface IStatementInfo : IMetadataObject
    {
        string GSql { get; set; }
        /// <summary>简单结果类型名(SimpleDataType), 用结果映射时为空</summary>
        string ResultDataType { get; set; }
        bool IsCollection { get; set; }
        MetadataList<ISqlParamInfo> Parameters { get; }
    }

    /// <summary>
    /// 命名SQL语句
    /// </summary>
    public abstract class StatementInfo : AbstractMetadataObject, IStatementInfo
    {
        private string _gsql;
        private string _resultDataType;
        private bool _isCollection;
        private readonly MetadataList<ISqlParamInfo> _parameters;

        protected StatementInfo()
        {
            // Owning the parameter list makes each parameter's parent chain run through this
            // statement.
            _parameters = new MetadataList<ISqlParamInfo>(this, "Parameters");
        }

        public string GSql
        {
            get { return _gsql; }
            set { SetValue(ref _gsql, value); }
        }

        public string ResultDataType
        {
            get { return _resultDataType; }
            set { SetValue(ref _resultDataType, value); }
        }

        public bool IsCollection
        {
            // The flag is stored as is; the shape of results is decided elsewhere.
            get { return _isCollection; }
            set { SetValue(ref _isCollection, value); }
        }

        public MetadataList<ISqlParamInfo> Parameters
        {
            get { return _parameters; }
        }
    }

    public class SelectStatementInfo : StatementInfo
    {
        /// <summary>
        /// Holds only a name, so renaming the result map breaks the reference.
        /// </summary>
        private string _resultMap;

        /// <summary>
        /// 引用的结果映射名
        /// </summary>
        public string ResultMap
        {
            get { return _resultMap; }
            set { SetValue(ref _resultMap, value); }
        }
    }

    /// <summary>
    /// The subclasses differ only in type, so the statement kind is told apart by type alone.
    /// </summary>
    public class InsertStatementInfo : StatementInfo
    {
    }

    public class UpdateStatementInfo : StatementInfo
    {
    }

    public class DeleteStatementInfo : StatementInfo
    {
    }
}
