/*
 * Holds one binding row read by GetUserInfo; the constructor sets every field to an empty string,
 * so none starts null.
 */
namespace Medical.Common.Handler
{
    public class UserInfoCA
    {
       public string YGBH00;
       public string XKH000;
       public string YGXM00;
       public string XLH000;//序列号
       public UserInfoCA()
        {
            YGBH00 = string.Empty;
            XKH000 = string.Empty;
            YGXM00 = string.Empty;
            XLH000 = string.Empty;//序列号
        }
    }
}
