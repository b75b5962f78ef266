/*
 * An exception that stores an EagleClr.Error code as an int. When no message is given, the error
 * value's ToString text becomes the message.
 */
using System;

namespace EagleCs
{
  [Serializable]
  public class Exception : System.Exception
  {
    public Exception(EagleClr.Error error) : base(error.ToString())
    {
      mk_error = (int)error;
    }
    public Exception(EagleClr.Error error, string message)
      : base(message)
    {
      mk_error = (int)error;
    }

    public int Error { get { return mk_error; } }
    
    readonly private int mk_error;
  }
}
