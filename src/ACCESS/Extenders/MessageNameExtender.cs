using ACCESS.Message;

namespace ACCESS.Extenders
{
  public static class MessageNameExtender
  {
    /// <summary>
    /// The same text as ToString, which unregistering uses, so both reach one listener list.
    /// </summary>
    public static string ConvertToString(this MessageName name)
    {
      return name.ToString();
    }
  }
}
