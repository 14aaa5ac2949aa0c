/*
 * Declares callback signatures for showing a page by URL and title, a parameterless callback, and
 * an enum of certificate operations whose Description attributes carry display labels readable
 * through System.ComponentModel.
 */
namespace Medical.Common.Handler
{
	/// <summary>
	/// Passes no arguments and returns nothing, so handlers get no context from the call itself.
	/// </summary>
	public delegate void CommonEventHandler();

	public delegate void EMRClientBrowserShow(string url,string titleText);
	/// <summary>
	/// Takes the same URL and title as the plain variant plus two flags, isNewPage and
	/// isCanClosePage, whose effect rests with the bound handler.
	/// </summary>
	public delegate void EMRClientBrowserShowDialog(string url,string titleText, bool isNewPage, bool isCanClosePage);

    /// <summary>
    /// Members have no explicit values, so they number 0 (Event_Login) through 5
    /// (Event_TimeEncrypt) in declaration order, and reordering them changes any stored integer.
    /// </summary>
    public enum EventTypeCA
    {
        /// <summary>
        /// 证书登陆
        /// </summary>
        [System.ComponentModel.Description("证书登陆")]
        Event_Login,
        /// <summary>
        /// 绑定 
        /// </summary>
        [System.ComponentModel.Description("证书绑定")]
        Event_Bind,
        /// <summary>
        /// 解绑
        /// </summary>
        [System.ComponentModel.Description("解除绑定")]
        Event_UnBind,
        /// <summary>
        /// 数字签名
        /// </summary>
        [System.ComponentModel.Description("数字签名")]
        Event_Sign,
        /// <summary>
        /// 签章
        /// </summary>
        [System.ComponentModel.Description("签章")]
        Event_Stamp,
        /// <summary>
        /// 时间戳
        /// </summary>
        [System.ComponentModel.Description("时间戳")]
        Event_TimeEncrypt
    }
}
