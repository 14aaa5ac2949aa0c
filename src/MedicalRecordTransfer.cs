using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Text;
using System.Data;
using System.Data.OracleClient;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using Medical.Common;
using Medical.Common.Util;
using Medical.Common.Data;
using Medical.Entity.Resident;
using Medical.Entity.Common;

namespace Medical.Common
{
    /// <summary>
    /// 文件传输类（下载、上传）
    /// </summary>
    public class MedicalRecordTransfer
    {
        #region Ftp信息属性
        /// <summary>
        /// Host, port and root directory are fixed by the constructor, while the folder, file name
        /// and credential fields below are overwritten by every upload or download call, so they
        /// always hold the values of the most recent call.
        /// </summary>
        private string ftpServerIP = System.String.Empty;
        private string ftpPort = System.String.Empty;
        private string ftpRootDir = System.String.Empty;
        /// <summary>
        /// Date subfolder under the root: DownLoadMedicalRecord uses RYRQ00 or the patient's
        /// InDate, the other document methods use InDate or a caller-given date, and UploadLogFile
        /// uses SystemUtil.BeginDate.
        /// </summary>
        private string ftpSortDir = System.String.Empty;
        /// <summary>
        /// Remote file name inside the date folder, taken from WJMC00 or from the caller.
        /// </summary>
        private string ftpFileName = System.String.Empty;
        private string ftpUrl = System.String.Empty;
        /// <summary>
        /// 日志文件夹
        /// </summary>
        private string ftpLogDir = System.String.Empty;
        /// <summary>
        /// Set from emrFtpInfo on each call: Zdyhm0/Zdmm00 for downloads and Dxyhm0/Dxmm00 for
        /// uploads.
        /// </summary>
        private string ftpUser = System.String.Empty;
        private string ftpPassword = System.String.Empty;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数初始化
        /// </summary>
        public MedicalRecordTransfer()
        {
            ftpServerIP = Util.SystemUtil.emrFtpInfo.Ftpdz0;
            ftpPort = Util.SystemUtil.emrFtpInfo.Ftpdkh;
            ftpRootDir = Util.SystemUtil.emrFtpInfo.Ftpgml;
            // The log folder is a top-level folder next to ftpRootDir, not inside it;
            // UploadLogFile and CreateFtpRootDir both build paths from it.
            ftpLogDir = "logImg";
        }
        #endregion

        #region 病历记录下载方法

        /// <summary>
        /// 下载病历文书
        /// </summary>
        /// <param name="WritEntity">文书实体</param>
        /// <param name="inpatient">病人实体</param>
        /// <returns>本地文件路径</returns>
        public string DownLoadMedicalRecord(MedicalRecordWritEntity WritEntity, InpatientEntity inpatient)
        {
            // If FtpDownload returns false, this stays empty and is returned as is, so the caller
            // gets an empty string rather than an exception.
            string LocalFileName = "";
            string foldname = "";
            // The remote folder comes from the document's own RYRQ00 when it has one, and
            // otherwise from the patient's InDate.
            if (WritEntity.RYRQ00 != null && WritEntity.RYRQ00 != "")
            {
                foldname = WritEntity.RYRQ00;
            }
            else
            {
                foldname = inpatient.InDate;
            }
            try
            {
                #region 数据检测
                if (WritEntity == null || WritEntity.WritId == 0)
                {
                    throw new Exception("文书获取错误!");
                }              
                if (inpatient == null)
                {
                    throw new Exception("病人信息错误，保存失败");
                }
                
                if (foldname == null || foldname == "")
                {
                    throw new Exception("病人入院日期不能为空!");
                }
                // Only the length of InDate is checked (exactly eight characters after Trim), even
                // when the folder name came from RYRQ00.
                if (inpatient.InDate.Trim().Length != 8)
                {
                    throw new Exception("病人入院日期格式不正确!");
                }
                if (WritEntity.WJMC00 == null || WritEntity.WJMC00 == "")
                {
                    throw new Exception("地址中文件名不能为空!");
                }
               
                #endregion

                // 获取本地缓存地址列表
                MedicalRecordSaveError msErr = new MedicalRecordSaveError();
                // Files kept locally by earlier saves are checked before any download, so the user
                // can reopen a local copy of this document instead of fetching the server copy.
                List<SaveErrorFileInfoEntity> alErr = msErr.GetSaveErrorFileList();
               
                /// 先判断该文书是否存在本地缓存，如果存在则让用户选择要打开的文件
                if (alErr != null && alErr.Count > 0)
                {
                    string wsid = "";
                    bool flag = false;
                    // A cached entry matches when its Wsid00 equals WritId and it has a local
                    // path. The id handed to the picker is WSHBID when SFHBWS is "1" and WritId
                    // otherwise; the loop runs on past the first match, but every match sets the
                    // same values.
                    for (int i = 0; i < alErr.Count; i++)
                    {
                        if (alErr[i].Wsid00 == WritEntity.WritId.ToString() && alErr[i].LocalFileName != "")
                        {
                            if (WritEntity.SFHBWS == "1")
                            {
                                wsid = WritEntity.WSHBID;
                            }
                            else
                            {
                                wsid = WritEntity.WritId.ToString();
                            }
                            flag = true;
                        }
                    }
                    if (flag)
                    {
                        FrmSelectWriteFile f = new FrmSelectWriteFile(wsid, "CHANGE", WritEntity.WritName, inpatient.InHospitalId.ToString(), WritEntity.ItemCode);
                        // Choosing a file returns its path at once and no download happens;
                        // cancelling the dialog falls through to the FTP download below.
                        if (f.ShowDialog() == DialogResult.OK)
                        {
                            LocalFileName = f.WritePath;
                            return LocalFileName;
                        }
                    }
                }
                ftpUser = Util.SystemUtil.emrFtpInfo.Zdyhm0;
                ftpPassword = Util.SystemUtil.emrFtpInfo.Zdmm00;
                ftpSortDir = foldname;
                ftpFileName = WritEntity.WJMC00;
                string s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/" + ftpSortDir + "/" + ftpFileName;

                // The extension starts at the last dot and keeps the dot, so "a.b.jallalia" gives
                // ".jallalia". A name with no dot gives -1 here, and Substring then throws, which
                // the catch below logs and rethrows.
                int dotIndex = ftpFileName.LastIndexOf(".");
                int nameLength = ftpFileName.Length;
                string fileExtension = ftpFileName.Substring(dotIndex, nameLength - dotIndex);

                // The local name joins creator, inpatient number, a timestamp and WritId (WSHBID
                // when SFHBWS is "1") with the original extension, so repeated downloads of one
                // document go to separate files.
                string dPath = Application.StartupPath + "\\Templet\\Writ\\" + WritEntity.CreatorName + "_" + inpatient.InHospitalNumber + "_" + Medical.Common.Util.SystemUtil.Now.ToString("yyyyMMddHHmmssms") + "_" + WritEntity.WritId + fileExtension;
                if (WritEntity.SFHBWS == "1")
                {
                    dPath = Application.StartupPath + "\\Templet\\Writ\\" + WritEntity.CreatorName + "_" + inpatient.InHospitalNumber + "_" + Medical.Common.Util.SystemUtil.Now.ToString("yyyyMMddHHmmssms") + "_" + WritEntity.WSHBID + fileExtension;
                }

                FTPClient fTPClient = new FTPClient();
                if (fTPClient.FtpDownload(s2FilePath, dPath))
                {
                    // A .jallalia download is decrypted into an .odt with the same base name in
                    // the same folder, and that path is returned; the encrypted file stays on
                    // disk.
                    if (fileExtension.Equals(".jallalia"))
                    {
                        LocalFileName = EncryptOrDecrypt(dPath, 1);
                    }
                    else
                    {
                        LocalFileName = dPath;
                    }
                }

                return LocalFileName;
            }
            catch (Exception err)
            {
                // Exceptions are recorded through SystemUtil.LogError and then thrown again to the
                // caller; the other public methods handle errors the same way.
                SystemUtil.LogError(err);
                throw err;
            }
        }

        /// <summary>
        /// 下载病历文件保存
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="inpatient"></param>
        /// <returns></returns>
        public string DownLoadMedicalRecordFromFileName(string strFileName,InpatientEntity inpatient)
        {
            string LocalFileName = "";
            try
            {
                // Passes an empty fileType so that the three-argument overload works out odt or
                // jallalia from the file name.
                LocalFileName =DownLoadMedicalRecordFromFileName(strFileName,inpatient,"");
               return LocalFileName;
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err);
                throw err;
            }
        }

        /// <summary>
        /// 下载病历文件保存
        /// </summary>
        /// <param name="fileType">odt、pdf、cda</param>
        public string DownLoadMedicalRecordFromFileName(string strFileName, InpatientEntity inpatient,string fileType)
        {
            string LocalFileName = "";
            try
            {
                
                if (strFileName == null || strFileName == "")
                {
                    throw new Exception("地址中文件名不能为空!");
                }
                // With no type given, the name decides: a name ending in .jallalia (in any case)
                // selects decryption, and anything else is treated as odt.
                if (string.IsNullOrEmpty(fileType))
                {
                    fileType = "odt";
                    if (strFileName.ToLower().EndsWith(".jallalia"))
                    {
                        fileType = "jallalia";
                    }
                    
                }
                // The folder here is always the patient's InDate, with no RYRQ00 fallback and no
                // length check; inpatient must not be null.
                string foldname = inpatient.InDate;
                ftpUser = Util.SystemUtil.emrFtpInfo.Zdyhm0;
                ftpPassword = Util.SystemUtil.emrFtpInfo.Zdmm00;
                ftpSortDir = foldname;
                ftpFileName = strFileName;
                string s2FilePath = "";
                string dPath = "";
                //下载病历Odt文件
                if (fileType.ToLower() == "odt")
                {
                    s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/" + ftpSortDir + "/" + ftpFileName;
                    // The local name is a timestamp prefix, an underscore and the remote name
                    // unchanged, in Templet\Writ under the startup folder.
                    dPath = Application.StartupPath + "\\Templet\\Writ\\" + DateTime.Now.ToString("yyyyMMddssms")+"_"+ strFileName;
                }

                if (fileType.ToLower() == "jallalia")
                {
                    s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/" + ftpSortDir + "/" + ftpFileName;
                    dPath = Application.StartupPath + "\\Templet\\Writ\\" + DateTime.Now.ToString("yyyyMMddssms") + "_" + strFileName;
                }
                //下载病历Pdf文件
                else if (fileType.ToLower() == "pdf")
                {
                    s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/" + ftpSortDir + "/pdf/" + ftpFileName;
                    dPath = Application.StartupPath + "\\Templet\\Writ\\" + DateTime.Now.ToString("yyyyMMddssms") + "_" + strFileName;
                }
                //下载病历Cda文件
                else if (fileType.ToLower() == "cda")
                {
                    s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/CDA/" + ftpSortDir + "/" + ftpFileName;
                    dPath = Application.StartupPath + "\\Templet\\Writ\\" + DateTime.Now.ToString("yyyyMMddssms") + "_" + strFileName;
                }
                FTPClient fTPClient = new FTPClient();
                
                // Decryption is chosen by fileType and not by the extension, so a type of
                // "jallalia" passed in explicitly decrypts whatever file was downloaded.
                if (fTPClient.FtpDownload(s2FilePath, dPath))
                {
                    if (fileType.ToLower().Equals("jallalia"))
                    {
                        LocalFileName = EncryptOrDecrypt(dPath, 1);
                    }
                    else
                    {
                        LocalFileName = dPath;
                    }
                }
                return LocalFileName;
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err);
                throw err;
            }
        }

        /// <summary>
        /// 下载病历文件保存
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="inpatient"></param>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public string DownLoadMedicalRecordFromLocalFileName(string strFileName,InpatientEntity inpatient,string itemCode)
        {
            string LocalFileName = "";
            try
            {
                // Passes itemCode on to the four-argument overload, which adds it to the local
                // file name so that files for different item codes do not collide.
                LocalFileName =DownLoadMedicalRecordFromFileName(strFileName,inpatient,"",itemCode);
               return LocalFileName;
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err);
                throw err;
            }
        }

        /// <summary>
        /// 下载病历文件保存
        /// </summary>
        /// <param name="fileType">odt、pdf、cda</param>
        public string DownLoadMedicalRecordFromFileName(string strFileName, InpatientEntity inpatient,string fileType,string itemCode)
        {
            string LocalFileName = "";
            try
            {
                if (strFileName == null || strFileName == "")
                {
                    throw new Exception("地址中文件名不能为空!");
                }
                // The type is worked out the same way as in the three-argument overload: .jallalia
                // selects decryption and anything else means odt.
                if (string.IsNullOrEmpty(fileType))
                {
                    fileType = "odt";
                    if (strFileName.ToLower().EndsWith(".jallalia"))
                    {
                        fileType = "jallalia";
                    }
                }
                string foldname = inpatient.InDate;
                ftpUser = Util.SystemUtil.emrFtpInfo.Zdyhm0;
                ftpPassword = Util.SystemUtil.emrFtpInfo.Zdmm00;
                ftpSortDir = foldname;
                ftpFileName = strFileName;
                string s2FilePath = "";
                string dPath = "";
                //下载病历Odt文件
                if (fileType.ToLower() == "odt")
                {
                    s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/" + ftpSortDir + "/" + ftpFileName;
                    // itemCode goes in before the extension: remote "a.odt" with itemCode "K1" is
                    // saved as "<timestamp>_a_K1.odt". Replace acts on every ".odt" in the name,
                    // not only the last one.
                    dPath = Application.StartupPath + "\\Templet\\Writ\\" + DateTime.Now.ToString("yyyyMMddssms") + "_" + strFileName.Replace(".odt","_"+itemCode+".odt");
                }

                if (fileType.ToLower() == "jallalia")
                {
                    s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/" + ftpSortDir + "/" + ftpFileName;
                    // Here "a.jallalia" with "K1" becomes "<timestamp>_a_K1.jallalia", and
                    // decryption then writes "<timestamp>_a_K1.odt" beside it, because
                    // EncryptOrDecrypt keeps the base name and swaps the extension.
                    dPath = Application.StartupPath + "\\Templet\\Writ\\" + DateTime.Now.ToString("yyyyMMddssms") + "_" + strFileName.Replace(".jallalia","_"+itemCode+".jallalia");
                }
                //下载病历Pdf文件
                else if (fileType.ToLower() == "pdf")
                {
                    s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/" + ftpSortDir + "/pdf/" + ftpFileName;
                    // pdf and cda downloads keep the plain remote name, with no itemCode.
                    dPath = Application.StartupPath + "\\Templet\\Writ\\" + DateTime.Now.ToString("yyyyMMddssms") + "_" + strFileName;
                }
                //下载病历Cda文件
                else if (fileType.ToLower() == "cda")
                {
                    s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/CDA/" + ftpSortDir + "/" + ftpFileName;
                    dPath = Application.StartupPath + "\\Templet\\Writ\\" + DateTime.Now.ToString("yyyyMMddssms") + "_" + strFileName;
                }
                FTPClient fTPClient = new FTPClient();
                
                // Returns the decrypted .odt path for jallalia and the downloaded path for the
                // other types, or an empty string when the download reports failure.
                if (fTPClient.FtpDownload(s2FilePath, dPath))
                {
                    if (fileType.ToLower().Equals("jallalia"))
                    {
                        LocalFileName = EncryptOrDecrypt(dPath, 1);
                    }
                    else
                    {
                        LocalFileName = dPath;
                    }
                }
                return LocalFileName;
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err);
                throw err;
            }
        }

        /// <summary>
        /// 保存文件到FTP
        /// </summary>
        /// <param name="WritEntity">文书实体</param>
        /// <param name="inpatient">病人实体</param>
        /// <param name="saveErrorFileInfoEntity">保存错误实体</param>
        /// <returns></returns>
        public bool SaveMedicalRecordToFtp(MedicalRecordWritEntity WritEntity, InpatientEntity inpatient, SaveErrorFileInfoEntity saveErrorFileInfoEntity)
        {
            try
            {
                bool result = false;

                #region 数据检测
                if (inpatient == null)
                {
                    throw new Exception("病人信息错误，保存失败");
                }

                if (WritEntity == null || WritEntity.WritId == 0)
                {
                    throw new Exception("文书获取错误!");
                }

                // Refuses to save when the document belongs to a different admission than the
                // patient passed in, which keeps one patient's file out of another patient's
                // folder and rows.
                if (WritEntity.InHospitalId != inpatient.InHospitalId)
                {
                    throw new Exception("当前的保存的病人和病程不是同个人，请关闭重新打开!");
                }

                if (WritEntity.WritePath == null)
                {
                    throw new Exception("文件信息错误，保存失败!");
                }

                // The working file at WritePath must exist locally, because it is copied before
                // the upload.
                if (!File.Exists(WritEntity.WritePath))
                {
                    throw new Exception("要保存的文件地址不存在!");
                }
                if (inpatient.InDate == null)
                {
                    throw new Exception("病人入院日期不能为空!");
                }
                // InDate becomes the remote date folder, so it must be non-null and exactly eight
                // characters after trimming.
                if (inpatient.InDate.Trim().Length != 8)
                {
                    throw new Exception("病人入院日期格式不正确!");
                }
                if (WritEntity.WJMC00 == null || WritEntity.WJMC00 == "")
                {
                    throw new Exception("地址中文件名不能为空!");
                }
 
                #endregion
                // Uploads use the Dxyhm0/Dxmm00 credentials, which differ from the download pair.
                ftpUser = Util.SystemUtil.emrFtpInfo.Dxyhm0;
                ftpPassword = Util.SystemUtil.emrFtpInfo.Dxmm00;
                
                // 日期目录
                ftpSortDir = inpatient.InDate;

                ftpFileName = WritEntity.WJMC00;// 唯一文件名

                string localFileName = WritEntity.WritePath;
                string s1FilePath = "";
                // The upload sends a timestamped copy and not the working file itself. For
                // example, C:\w\a.odt for inpatient number 123 is copied to
                // C:\w\a_<yyyyMMddHHmm>_123Copy.odt. Only paths ending in .odt (in any case) get a
                // copy name.
                if (localFileName.ToLower().EndsWith(".odt"))
                {
                    s1FilePath = localFileName.Replace(".odt", "_" + DateTime.Now.ToString("yyyyMMddHHmm") + "_" + inpatient.InHospitalNumber + "Copy.odt");
                }

                // Overwriting lets two saves made in the same minute reuse the same copy name
                // without an error.
                System.IO.File.Copy(localFileName, s1FilePath, true);

                // The target is the date folder only; the remote file name is passed to FtpUpload
                // separately.
                string s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/" + ftpSortDir;

                FTPClient fTPClient = new FTPClient();

                // With ZS_SFKQODTJM set to Y, the copy is encrypted into a .jallalia file next to
                // it and uploaded under WJMC00 with .odt changed to .jallalia. Otherwise the plain
                // copy is uploaded under the .odt form of the name.
                if (Util.SystemUtil.GetSystemParameter("ZS_SFKQODTJM", "N").Equals("Y"))
                {
                    result = fTPClient.FtpUpload(EncryptOrDecrypt(s1FilePath, 0), s2FilePath, ftpFileName.Replace(".odt", ".jallalia"));
                    
                    if (result)
                    {
                        // After a successful upload, ZS_BLWS00.WJMC00 (matched on ZYID00 and the
                        // old name) and ZS_WSHBXX.HBWJMC (matched on ZYID00 and WSHBID) are set to
                        // the uploaded name, so later downloads ask for the extension that is
                        // really on the server. If the name already had that extension, the same
                        // value is written back.
                        string strsql = " update ZS_BLWS00 set WJMC00=:WJMC00 where ZYID00=:ZYID00 and WJMC00=:OLDWJMC00";
                        DbParameter[] parasql = new DbParameter[3];
                        parasql[0] = new OracleParameter(":WJMC00", WritEntity.WJMC00.Replace(".odt", ".jallalia"));
                        parasql[1] = new OracleParameter(":OLDWJMC00", WritEntity.WJMC00);
                        parasql[2] = new OracleParameter(":ZYID00", WritEntity.InHospitalId);
                        OracleDataAccess.ExecuteNoneQuery(strsql, parasql);

                        strsql = " update ZS_WSHBXX set HBWJMC=:WJMC00 where ZYID00=:ZYID00 and WSHBID=:WSHBID";
                        parasql = new DbParameter[3];
                        parasql[0] = new OracleParameter(":WJMC00", WritEntity.WJMC00.Replace(".odt", ".jallalia"));
                        parasql[1] = new OracleParameter(":WSHBID", WritEntity.WSHBID);
                        parasql[2] = new OracleParameter(":ZYID00", WritEntity.InHospitalId);
                        OracleDataAccess.ExecuteNoneQuery(strsql, parasql);
                    }
                }
                else
                {
                    // This is the plain path: a WJMC00 ending in .jallalia is uploaded as .odt,
                    // and the rows below are renamed to match.
                    result = fTPClient.FtpUpload(s1FilePath, s2FilePath, ftpFileName.Replace(".jallalia", ".odt"));

                    if (result)
                    {
                        string strsql = " update ZS_BLWS00 set WJMC00=:WJMC00 where ZYID00=:ZYID00 and WJMC00=:OLDWJMC00";
                        DbParameter[] parasql = new DbParameter[3];
                        parasql[0] = new OracleParameter(":WJMC00", WritEntity.WJMC00.Replace(".jallalia", ".odt"));
                        parasql[1] = new OracleParameter(":OLDWJMC00", WritEntity.WJMC00);
                        parasql[2] = new OracleParameter(":ZYID00", WritEntity.InHospitalId);
                        OracleDataAccess.ExecuteNoneQuery(strsql, parasql);

                        strsql = " update ZS_WSHBXX set HBWJMC=:WJMC00 where ZYID00=:ZYID00 and WSHBID=:WSHBID";
                        parasql = new DbParameter[3];
                        parasql[0] = new OracleParameter(":WJMC00", WritEntity.WJMC00.Replace(".jallalia", ".odt"));
                        parasql[1] = new OracleParameter(":WSHBID", WritEntity.WSHBID);
                        parasql[2] = new OracleParameter(":ZYID00", WritEntity.InHospitalId);
                        OracleDataAccess.ExecuteNoneQuery(strsql, parasql);
                    }
                }

                //pdf存储
                string pdfPath = WritEntity.WritePath.Substring(0, WritEntity.WritePath.LastIndexOf(".")) + ".pdf";
                // A .pdf with the same base name as the working file is uploaded, if it exists, to
                // the pdf subfolder under the remote base name. Its result is ignored and does not
                // change the return value.
                if (File.Exists(pdfPath))
                {
                    string pdfFileName = ftpFileName.Substring(0, ftpFileName.LastIndexOf(".")) + ".pdf";
                    fTPClient.FtpUpload(pdfPath, s2FilePath+"/pdf", pdfFileName);
                }
                //CDA存储
                if (Util.SystemUtil.GetSystemParameter("ZS_WSCDA", "N").ToUpper() == "Y")
                {
                    // With ZS_WSCDA set to Y, CDAHtmlContent is written as UTF-8 to an .html file
                    // beside the working file and uploaded to root/CDA/date. Any failure in this
                    // block is logged and swallowed, so it cannot change the result or stop the
                    // method.
                    try
                    {
                        string s2FilePath2 = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/CDA/" + ftpSortDir;

                        string htmlPath = WritEntity.WritePath.Substring(0, WritEntity.WritePath.LastIndexOf(".")) + ".html";

                        System.IO.FileStream fs = new System.IO.FileStream(htmlPath, System.IO.FileMode.Create);
                        System.IO.StreamWriter sw = new System.IO.StreamWriter(fs, System.Text.Encoding.UTF8);
                        sw.Write(WritEntity.CDAHtmlContent);
                        sw.Close();
                        fs.Close();

                        fTPClient.FtpUpload(htmlPath, s2FilePath2, ftpFileName.Substring(0, ftpFileName.LastIndexOf(".")) + ".html");
                    }
                    catch (Exception err)
                    {
                        SystemUtil.LogError(err);
                    }
                }
                // The result reflects only the main document upload, not the pdf or CDA uploads.
                return result;
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err);
                throw err;
            }
        }

        /// <summary>
        /// 上传病历电子病历文件到文件服务器
        /// </summary>
        /// <param name="sourceFilePath">本地文件路径</param>
        /// <param name="inpatientInDate">病人入院日期</param>
        /// <param name="destFileName">目标文件名</param>
        /// <returns></returns>
        public bool UploadEdcFile( string sourceFilePath, string inpatientInDate, string destFileName)
        {
            try
            {
                // Uses the same root/date layout as document uploads, but the caller gives the
                // date folder and the remote name, and nothing is copied, encrypted or written to
                // the database.
                bool result = false;

                ftpUser = Util.SystemUtil.emrFtpInfo.Dxyhm0;
                ftpPassword = Util.SystemUtil.emrFtpInfo.Dxmm00;

                // 日期目录
                ftpSortDir = inpatientInDate;
                ftpFileName = destFileName;// 唯一文件名
                string s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir + "/" + ftpSortDir;
                
                FTPClient fTPClient = new FTPClient();
                result = fTPClient.FtpUpload(sourceFilePath, s2FilePath, ftpFileName);

                return result;
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err);
                throw err;
            }
        }

        /// <summary>
        /// 上传日志病历文件到文件服务器
        /// </summary>
        /// <param name="sourceFilePath">本地文件路径</param>
        /// <param name="destFileName">目标文件名</param>
        /// <returns></returns>
        public bool UploadLogFile(string sourceFilePath, string destFileName)
        {
            try
            {
                // When ZS_XTCWSFBCJT is N (also the default when it is unset), nothing is uploaded
                // and true is returned, so callers cannot tell a skipped upload from a successful
                // one.
                if (Util.SystemUtil.GetSystemParameter("ZS_XTCWSFBCJT", "N") == "N")
                {
                    return true;
                }

                bool result = false;
                ftpUser = Util.SystemUtil.emrFtpInfo.Dxyhm0;
                ftpPassword = Util.SystemUtil.emrFtpInfo.Dxmm00;

                ftpFileName = destFileName;

                // 以当前日期作文件夹名
                ftpSortDir = Util.SystemUtil.BeginDate;

                // Log files go to logImg/BeginDate at the top level of the server, outside
                // ftpRootDir.
                string s2FilePath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpLogDir + "/" + ftpSortDir;

                FTPClient fTPClient = new FTPClient();
                result = fTPClient.FtpUpload(sourceFilePath, s2FilePath, ftpFileName);

                return result;
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err);
                throw err;
            }
        }

        /// <summary>
        /// 创建根目录、CDA临床文档文件夹和日志文件夹
        /// </summary>
        public void CreateFtpRootDir()
        {
            try
            {
                FTPClient fTPClient = new FTPClient();
                // ConnectTest runs before any directory is made. Then root, root/CDA and logImg
                // are created, with paths built from the constructor values only.
                fTPClient.ConnectTest();

                string FtpRootPath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpRootDir;
                string FtpLogRootPath = "ftp://" + ftpServerIP + ":" + ftpPort + "/" + ftpLogDir;
                fTPClient.MakeDir(FtpRootPath);
                fTPClient.MakeDir(FtpRootPath + "/CDA");
                fTPClient.MakeDir(FtpLogRootPath);
            }
            catch (Exception err)
            {
                SystemUtil.LogError(err);
                throw err;
            }
        }

        /// <summary>
        /// MD5加密取得的key
        /// </summary>
        private static byte[] key = null;

        /// <summary>
        /// 获取加密后的字符串
        /// </summary>
        /// <param name="myString">加密前的字符串</param>
        /// <returns>加密后的字符串</returns>
        private string GetMD5(string myString)
        {
            // Returns the MD5 digest as 32 lowercase hex characters, two per byte from "x2".
            // Starting from null works because string concatenation treats null as empty.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] fromData = System.Text.Encoding.UTF8.GetBytes(myString);
            byte[] targetData = md5.ComputeHash(fromData);
            string byte2String = null;
            for (int i = 0; i < targetData.Length; i++)
            {
                byte2String += targetData[i].ToString("x2");
            }
            return byte2String;
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="array">待加密的数据</param>
        /// <returns></returns>
        private byte[] Encrypt(byte[] array)
        {
            // The cached key is used as is: 32 hex characters as UTF-8 give 32 bytes, which is a
            // 256-bit AES key. ECB mode needs no IV, and PKCS7 pads the output up to the next
            // multiple of 16 bytes, so 100 input bytes give 112. Callers must set key first, as
            // EncryptOrDecrypt does.
            RijndaelManaged rm = new RijndaelManaged();

            rm.Key = key;
            rm.Mode = CipherMode.ECB;
            rm.Padding = PaddingMode.PKCS7;

            ICryptoTransform ict = rm.CreateEncryptor();

            byte[] resultArray = ict.TransformFinalBlock(array, 0, array.Length);

            return resultArray;
        }

        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="array">待解密的数据</param>
        /// <returns></returns>
        private byte[] Decrypt(byte[] array)
        {
            // Needs the same key, mode and padding as Encrypt. Input whose length is not a
            // multiple of 16, or that was made with another key, makes TransformFinalBlock throw a
            // CryptographicException.
            RijndaelManaged rm = new RijndaelManaged();

            rm.Key = key;
            rm.Mode = CipherMode.ECB;
            rm.Padding = PaddingMode.PKCS7;

            ICryptoTransform ict = rm.CreateDecryptor();

            byte[] resultArray = ict.TransformFinalBlock(array, 0, array.Length);

            return resultArray;
        }

        /// <summary>
        /// Stream转byte
        /// </summary>
        /// <param name="stream">原始数据</param>
        /// <returns></returns>
        private byte[] streamToByte(Stream stream)
        {
            // Rewinds first, so the stream must be seekable. It reads in chunks the size of the
            // stream into a MemoryStream and returns those bytes; an empty stream gives an empty
            // array.
            stream.Position = 0;
            byte[] buffur = new byte[stream.Length];

            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = stream.Read(buffur, 0, buffur.Length)) > 0)
                    ms.Write(buffur, 0, read);

                buffur = ms.ToArray();
            }

            return buffur;
        }

        /// <summary>
        /// byte转File
        /// </summary>
        /// <param name="buffer">原始数据</param>
        /// <param name="fs">目标文件流</param>
        private void byte2File(byte[] buffer, FileStream fs)
        {
            // Closes both the writer and the target stream, so the caller must not use fs after
            // this returns.
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write(buffer);
            bw.Close();
            fs.Close();
        }


        /// <summary>
        /// 加密解密文件
        /// </summary>
        /// <param name="strPath">待加密解密的文件路径（生成的文件在原文件名的基础上修改后缀名保存）</param>
        /// <param name="type">0：加密 1:解密</param>
        private string EncryptOrDecrypt(string strPath, int type)
        {
            try
            {

                // The key is built once per process from the first YYID00 in XT_YYXX00 after
                // sorting: the UTF-8 bytes of its MD5 hex string. Every instance shares it, so
                // files encrypted against the same YYID00 can be decrypted here. An empty table
                // makes Rows[0] throw.
                if (key == null)
                {
                    string sql = "select YYID00 from XT_YYXX00  order by YYID00";
                    DataTable dt = OracleDataAccess.ExecuteDataSet(sql).Tables[0];
                    string str = Convert.ToString(dt.Rows[0]["YYID00"]).Trim();
                    key = System.Text.Encoding.UTF8.GetBytes(GetMD5(str));
                }

                // The base name is the text after the last backslash, up to its last dot:
                // C:\w\a_K1.jallalia gives a_K1.
                int startIndex = strPath.LastIndexOf("\\") + 1;
                int endIndex = strPath.Length;
                string fileName = strPath.Substring(startIndex, endIndex - startIndex);

                int startIndexP = fileName.LastIndexOf(".");
                fileName = fileName.Substring(0, startIndexP);

                // FileShare.ReadWrite lets the source be opened even when another handle still has
                // it open.
                FileStream sourceStream = System.IO.File.Open(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

                FileStream targetStream = null;
                string resultStr = string.Empty;
                switch (type)
                {
                    // Encryption writes <base>.jallalia and decryption writes <base>.odt, both
                    // beside the input, and FileMode.Create replaces any existing file of that
                    // name. Any other type leaves resultStr empty, which is what gets returned.
                    case 0:

                        resultStr = strPath.Substring(0, strPath.LastIndexOf("\\") + 1) + fileName + ".jallalia";
                        targetStream = System.IO.File.Open(resultStr, System.IO.FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

                        byte[] buffer = Encrypt(streamToByte(sourceStream));
                        byte2File(buffer, targetStream);

                        break;
                    case 1:

                        resultStr = strPath.Substring(0, strPath.LastIndexOf("\\") + 1) + fileName + ".odt";
                        targetStream = System.IO.File.Open(resultStr, System.IO.FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);

                        byte[] buffer1 = Decrypt(streamToByte(sourceStream));
                        byte2File(buffer1, targetStream);

                        break;

                }
                // The source is closed here only on the normal path; byte2File has already closed
                // the target.
                sourceStream.Close();
                return resultStr;
            }
            catch (Exception e)
            {
                throw e;

            }
        }

        #endregion

    }
}
