/*
 * Carries a success flag and an optional error message describing the outcome of an operation;
 * both can be set through the constructor or the properties.
 */
namespace VALRELIO.Studio.Controls.IStudio.Services {
  public class ExcuteResult
  {
    public ExcuteResult() { }
    public ExcuteResult(bool result, string errorMessage = null)
    {
      this.Result = result;
      this.ErrorMessage = errorMessage;
    }
    public bool Result { get; set; }
    public string ErrorMessage { get; set; }
  }
}
