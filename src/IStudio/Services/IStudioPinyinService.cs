/*
 * Three string conversions from Chinese characters to pinyin: a Pascal-style form, a lower-case
 * style form and a short form.
 */
namespace VALRELIO.Studio.Controls.IStudio.Services
{
    public interface IStudioPinyinService
    {
        string GetPascalStylePinyin(string chineseChars);

        string GetLowerStylePinyin(string chineseChars);

        string GetShortPinyin(string chineseChars);
    }
}
