namespace VALRELIO.Studio.Controls.Common.Commands
{
    /// <summary>
    /// Plain sequential values, not flags: Clipboard (3) is not AddOperation combined with
    /// CommonOperation.
    /// </summary>
    public enum CommandGroup
    {
        AddOperation = 0x00000001,             // 添加相关操作
        CommonOperation = 0x00000002,     // 撤消、恢复，
        Clipboard = 0x00000003,   // 剪切
        RuleGroup1= 0x00000004,  //字段级校验
        RuleGroup2 = 0x00000005, //领域级校验
        RuleGroup3 = 0x00000006, //状态级校验
        RuleGroup4 = 0x00000007, //事件级校验
        RuleGroup5 = 0x00000008, //状态机级校验
        RuleGroup6 = 0x00000009, //构件级校验
        Other=0x000000FF           // 其他
    }
}
