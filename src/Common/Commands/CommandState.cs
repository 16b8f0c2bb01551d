/*
 * Two command states that IStudioCommandTarget.GetCommandState returns; Enabled is 0, the default.
 */
namespace VALRELIO.Studio.Controls.Common.Commands
{
    public enum CommandState
    {
        Enabled = 0x00000000,           // 命令可用且有效

        Disabled = 0x00000001           // 命令不可用
    }
}
