// Stand-in for hessiancsharp.io.CHessianException: a failed Hessian call.
namespace hessiancsharp.io
{
    public class CHessianException : System.Exception
    {
        public CHessianException(string message) : base(message)
        {
        }
    }
}
