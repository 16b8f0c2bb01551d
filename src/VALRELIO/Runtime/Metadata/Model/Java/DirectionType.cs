/*
 * Gives the direction of a statement parameter. Input is the first member, so it is the default
 * for a new SqlParamInfo.
 */
namespace VALRELIO.Runtime.Metadata.Model.Java
{
    /// <summary>
    /// 参数方向
    /// </summary>
    public enum DirectionType
    {
        Input,
        Output,
        InputOutput
    }
}
