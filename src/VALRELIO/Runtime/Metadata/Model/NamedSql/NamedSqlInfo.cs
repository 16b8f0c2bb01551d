/*
 * Models a named SQL root object: name-keyed lists of statements and of result maps, both owned by
 * it. Each list's member name matches its property, so a path such as /Statements["Find"]/GSql
 * reaches a statement's text through MetadataPath.
 */
namespace VALRELIO.Runtime.Metadata.Model.NamedSql
{
    public interface INamedSqlInfo : IRootMetadataObject
    {
        MetadataList<IStatementInfo> Statements { get; }
        MetadataList<IResultMapInfo> ResultMaps { get; }
    }

    /// <summary>
    /// 命名SQL: 一组以 GSQL 写成的语句及语句引用的结果映射
    /// </summary>
    public class NamedSqlInfo : AbstractRootMetadataObject, INamedSqlInfo
    {
        private readonly MetadataList<IStatementInfo> _statements;
        private readonly MetadataList<IResultMapInfo> _resultMaps;

        public NamedSqlInfo()
        {
            // Owning both lists lets GetParent from a statement or result map reach this root and
            // its engine.
            _statements = new MetadataList<IStatementInfo>(this, "Statements");
            _resultMaps = new MetadataList<IResultMapInfo>(this, "ResultMaps");
        }

        public override RootObjectType ObjectType
        {
            // Fixed type tag that identifies this kind of root object.
            get { return RootObjectType.NamedSql; }
        }

        public MetadataList<IStatementInfo> Statements
        {
            get { return _statements; }
        }

        public MetadataList<IResultMapInfo> ResultMaps
        {
            get { return _resultMaps; }
        }
    }
}
