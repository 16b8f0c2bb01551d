using VALRELIO.Runtime.Metadata.Engine;
using VALRELIO.Runtime.Metadata.Model;

namespace VALRELIO.Studio.Metadata.Engine
{
    /// <summary>
    /// 设计时元数据引擎: 可添加、保存对象, 并从存储重新加载
    /// </summary>
    public interface IMetadataDesigntimeEngine : IMetadataEngine
    {
        /// <summary>把新对象加入引擎(保存前不写文件)</summary>
        void AddObject(IRootMetadataObject obj);
        /// <summary>把对象写入存储</summary>
        void SaveObject(IRootMetadataObject obj);
        /// <summary>从存储重新加载全部对象</summary>
        void Refresh();
    }
}
