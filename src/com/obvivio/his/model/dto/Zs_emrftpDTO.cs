/*
 * Holds one FTP server's settings. SystemUtil keeps one instance in emrFtpInfo, and GetMzFtpInfo
 * fills mzftp from the first zs_emrftp row marked valid. The port is a string, so callers must
 * parse it before using it as a number.
 */
namespace com.obvivio.his.model.dto
{
    /// <summary>
    /// 病历FTP服务器设置（zs_emrftp）
    /// </summary>
    public class Zs_emrftpDTO
    {
        /// <summary>FTP地址</summary>
        public string Ftpdz0 { get; set; }
        /// <summary>FTP端口</summary>
        public string Ftpdkh { get; set; }
        /// <summary>FTP根目录</summary>
        public string Ftpgml { get; set; }
        /// <summary>下载用用户名、密码</summary>
        public string Zdyhm0 { get; set; }
        public string Zdmm00 { get; set; }
        /// <summary>上传、建目录用用户名、密码</summary>
        public string Dxyhm0 { get; set; }
        public string Dxmm00 { get; set; }
    }
}
