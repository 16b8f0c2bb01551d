/*
 * Validation result types: each ValidationResult records a message, target, member name, tag,
 * validator and severity. At construction it builds a ValidationUri whose key comes from the
 * global KeyCreator when one is set. ValidationResults keeps results in the order added and is
 * valid while none of them is an error.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace VALRELIO.Runtime.Validation
{
    /// <summary>
    /// 校验结果类型
    /// </summary>
    public enum ResultType
    {
        Error,
        Warn,
        /// <summary>
        /// Warning is an alias of Warn, so both names compare and parse as the same value.
        /// </summary>
        Warning = Warn,
        Info
    }

    /// <summary>
    /// 校验结果所指的位置: Key 由 ValidationFactory.KeyCreator 从目标对象和成员名生成
    /// </summary>
    public class ValidationUri
    {
        public ValidationUri(object target, string key)
        {
            Target = target;
            Key = key;
        }

        public object Target { get; private set; }
        public string Key { get; private set; }
    }

    /// <summary>
    /// 生成校验结果位置的键
    /// </summary>
    public interface IValidationResultKeyCreator
    {
        string CreateKey(object target, string key);
    }

    public static class ValidationFactory
    {
        /// <summary>
        /// Static and null until assigned. It must be set before results are created, because each
        /// result computes its key once in its constructor.
        /// </summary>
        public static IValidationResultKeyCreator KeyCreator { get; set; }
    }

    /// <summary>
    /// 一条校验结果
    /// </summary>
    public class ValidationResult
    {
        public ValidationResult(string message, object target, string key, string tag, object validator, ResultType type = ResultType.Error)
        {
            Message = message;
            Target = target;
            Key = key;
            Tag = tag;
            Validator = validator;
            Type = type;
            // Without a key creator, the URI key is just the member name, e.g. Name. With
            // MetadataValidationResultKeyCreator and an owner-aware target, it becomes that
            // object's path combined with Name.
            ValidationUri = new ValidationUri(target, ValidationFactory.KeyCreator != null ? ValidationFactory.KeyCreator.CreateKey(target, key) : key);
        }

        public string Message { get; private set; }
        public object Target { get; private set; }
        /// <summary>出错的成员名</summary>
        public string Key { get; private set; }
        public string Tag { get; private set; }
        public object Validator { get; private set; }
        public ResultType Type { get; private set; }
        public ValidationUri ValidationUri { get; private set; }
    }

    /// <summary>
    /// 校验结果集合; 没有错误时有效
    /// </summary>
    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> _results = new List<ValidationResult>();

        public void AddResult(ValidationResult result)
        {
            _results.Add(result);
        }

        public bool IsValid
        {
            // Warnings and infos do not affect validity, and an empty collection is valid.
            get { return !_results.Any(r => r.Type == ResultType.Error); }
        }

        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return _results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
