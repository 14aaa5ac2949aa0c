/*
 * Uploads and downloads files over FTP through FtpWebRequest, with the server address and port
 * taken from the shared SystemUtil.emrFtpInfo. Each public operation first writes one of several
 * account pairs into the instance credential fields, and Connect reads those fields. Reads and the
 * connection test use Zdyhm0/Zdmm00, while uploads and directory creation use Dxyhm0/Dxmm00.
 * ReName, GetFtpFileSize and DeleteFtpFile set no credentials and reuse whatever was stored last.
 * ConnectTest probes the server and, on failure, FindNextConntent searches database rows for a
 * reachable server and writes it back into emrFtpInfo. Uploads go to a "_bak" name that is renamed
 * into place after a size check, and the first download overload falls back to that name.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Medical.Common.Data;
using Medical.Common.Util;
using System.Net;
namespace Medical.Common
{
	/**  
*  FTP客户端软件  可以实现从ftp上下载文件和将文件实现上传的功能
*/
	public class FTPClient
	{
        /// <summary>
        /// Only ConnectTest uses this field and the port field to build a URI, and FindNextConntent
        /// replaces both when it switches servers.
        /// </summary>
        string ftpServerIP = string.Empty;

        string ftpPort = string.Empty;
		/// <summary>
		/// Connect reads these fields on every call, so they must hold the right account before any
		/// request is built.
		/// </summary>
		string ftpUser = string.Empty;
        string ftpPassword = string.Empty;

        public FTPClient()
        {
            ftpServerIP = SystemUtil.emrFtpInfo.Ftpdz0;

            ftpPort = SystemUtil.emrFtpInfo.Ftpdkh;
        }

		/// <summary>
		/// Connect to ftp
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		FtpWebRequest Connect( string path )
		{
			FtpWebRequest reqFTP = (FtpWebRequest)WebRequest.Create( new Uri( path ) );
			reqFTP.UseBinary = true;
			reqFTP.Credentials = new NetworkCredential( ftpUser, ftpPassword );

			// KeepAlive false closes the control connection after each request, so every operation
			// logs in again with the current credentials.
			reqFTP.KeepAlive = false;
			return reqFTP;
		}

        public void ConnectTest()
        {
            String uri = "ftp://" + ftpServerIP + ":"+ftpPort+"/"; //the FTP Address  

            ftpUser = SystemUtil.emrFtpInfo.Zdyhm0;
            ftpPassword = SystemUtil.emrFtpInfo.Zdmm00;

            FtpWebRequest ftpRequest = null;
            try
            {
                ftpRequest = Connect(uri);
            }
            catch (Exception ex)
            {

                SystemUtil.LogError(ex, "");
                throw ex;

            }

            FtpWebResponse ftpResponse = null;
            try
            {
                // PWD serves as a lightweight probe. If it fails, an exception is thrown only when
                // FindNextConntent also finds no working server; otherwise the method returns
                // normally with the fields switched to that server.
                ftpRequest.Method =  "PWD";
                ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();

            }
            catch (Exception ex)
            {

                if (!FindNextConntent())
                {
                    throw new Exception("连接病历服务器失败，无法正常操作病人病历，请与管理员联系！  " + ex.Message);

                }
                
            } finally {

                if (ftpResponse != null)
                {
                    ftpResponse.Close();
                }

            }           
            
        }

        /// <summary>
        /// 查找下一个数据库配置信息
        /// </summary>
        /// <returns></returns>
        public bool FindNextConntent()
        {
            bool canConnect = false;
            // Only rows with sfyx00 = '1' are tried, in the order the query returns them, and the
            // first one that answers PWD is kept.
            string sqlstr = "select * from zs_emrftp where sfyx00='1'";
            DataSet ds = OracleDataAccess.ExecuteDataSet(sqlstr);
            FtpWebResponse ftpResponse = null;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                String uri = "ftp://" + dr["FTPDZ0"].ToString() + ":" + dr["FTPDKH"].ToString() + "/"; //the FTP Address  
                 // The credentials are overwritten for every row tried, so after a fully failed
                 // scan the fields hold the last row's account.
                 ftpUser = dr["ZDYHM0"].ToString();
                ftpPassword = dr["ZDMM00"].ToString();

                try
                {
                    FtpWebRequest ftpRequest = Connect(uri);
                    ftpRequest.Method = "PWD";
                    ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                    canConnect = true;

                    ftpServerIP = dr["FTPDZ0"].ToString();

                    ftpPort = dr["FTPDKH"].ToString();

                    // Writing the server back into the shared emrFtpInfo means FTPClient instances
                    // constructed later start from this server.
                    SystemUtil.emrFtpInfo.Ftpdz0 = ftpServerIP;

                    SystemUtil.emrFtpInfo.Ftpdkh = ftpPort;

                    SystemUtil.emrFtpInfo.Zdyhm0 = ftpUser;

                    SystemUtil.emrFtpInfo.Zdmm00 = ftpPassword;
                    // The finally block still runs after this break, so the probe response is
                    // closed.
                    break;

                }
                catch (Exception)
                {

                }
                finally
                {

                    if (ftpResponse != null)
                    {
                        ftpResponse.Close();
                    }

                }

            }

            return canConnect;
        }

		/// <summary>
		/// create directory
		/// </summary>
		/// <param name="dirName"></param>
		public void MakeDir( string dirName )
		{
            // Like the other helpers, dirName must be a full URI rather than a bare folder name.
            ftpUser = SystemUtil.emrFtpInfo.Dxyhm0;
            ftpPassword = SystemUtil.emrFtpInfo.Dxmm00;

            FtpWebRequest ftp;
			try
			{
				ftp = Connect( dirName );
			}
			catch ( Exception ex )
			{
					
				SystemUtil.LogError( ex, "" );
                throw ex;
				
			}

			FtpWebResponse response = null;
			try
			{
				// Every MKD failure is swallowed, including the case where the folder already
				// exists, so FtpUpload can call this unconditionally before every upload.
				ftp.Method = "MKD";
				response = (FtpWebResponse)ftp.GetResponse();
			}
			catch (Exception)
			{
            }
			finally
			{
                
				if ( response != null )
				{
					response.Close();
				}

			}

		}

		/// <summary>
		/// 改名
		/// </summary>
		/// <param name="currentFtpFilename"></param>
		/// <param name="newFilename"></param>
		public void ReName( string currentFtpFilename, string newFilename )
		{
            FtpWebRequest ftp;
			try
			{
				ftp = Connect( currentFtpFilename );
			}
			catch ( Exception ex )
			{				
				SystemUtil.LogError( ex, "" );
                throw ex;
				
			}

			FtpWebResponse response = null;
			try
			{
				ftp.Method = "RENAME";
				// FtpUpload passes only the bare new file name here, not a full path. Failures are
				// not caught and reach the caller after the response is closed.
				ftp.RenameTo = newFilename;
				response = (FtpWebResponse)ftp.GetResponse();
			}
			finally
			{

                if (response != null)
                {
                    response.Close();
                }

			}

		}


		/// <summary>
		/// 取得文件大小
		/// </summary>
		/// <param name="sFilename"></param>
		/// <returns></returns>
		public long GetFtpFileSize( string sFilename )
		{
            FtpWebRequest ftp;
			try
			{
				ftp = Connect( sFilename );
			}
			catch ( Exception ex )
			{
			
				SystemUtil.LogError( ex, "" );
                throw ex;

			}

			FtpWebResponse response = null;
			try
			{

				// The size arrives in ContentLength. Any failure returns 0, so a missing file and
				// an unreachable server both read as 0, and FtpUpload depends on that.
				ftp.Method = "SIZE";
				response = (FtpWebResponse)ftp.GetResponse();
				long fileSize = response.ContentLength;
				return fileSize;
			} catch(Exception) {
				return 0;
			}
			finally
			{

				if ( response != null )
				{
					response.Close();
				}

			}

		}

		/// <summary>
		/// 删除文件
		/// </summary>
		/// <param name="sFilename"></param>
		public void DeleteFtpFile( string sFilename )
		{
            FtpWebRequest ftp;
			try
			{
				ftp = Connect( sFilename );
			}
			catch ( Exception ex )
			{

				SystemUtil.LogError( ex, "" );
                throw ex;
				
			}

            FtpWebResponse response = null;
			try
			{
				// A failed DELE is ignored, so deleting a target that does not exist yet does not
				// stop an upload.
				ftp.Method = "DELE";
				response = (FtpWebResponse)ftp.GetResponse();
			}
			catch (Exception)
			{
            }
			finally
			{

				if ( response != null )
				{
					response.Close();
				}

			}

		}

		/// <summary>
		/// 下载文件
		/// </summary>
		/// <param name="ftpFilePath"></param>
		/// <param name="newFileName"></param>
		/// <returns></returns>
        public bool FtpDownload(string ftpFilePath, string newFileName)
        {

            ftpUser = SystemUtil.emrFtpInfo.Zdyhm0;
            ftpPassword = SystemUtil.emrFtpInfo.Zdmm00;
            FtpWebResponse response = null;
            FileStream outputStream = null;
            Stream ftpStream = null;
            try
            {

                FtpWebRequest ftp = Connect(ftpFilePath);
                // No Method is set, so the request uses the FtpWebRequest default, a download. If
                // the first request fails, the path is retried with "_bak" appended, for example
                // ".../b.xml" becomes ".../b.xml_bak", the temporary name FtpUpload writes. A
                // second failure goes to the outer catch.
                try {
                    response = (FtpWebResponse)ftp.GetResponse();
                }catch(Exception ) {
                    ftpFilePath += "_bak";
                    ftp = Connect(ftpFilePath);
                    response = (FtpWebResponse)ftp.GetResponse();
                }
                ftpStream = response.GetResponseStream();
                long cl = response.ContentLength;
                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[bufferSize];

                // The first chunk is read before the local file is created, so a read that fails
                // at once leaves no local file. FileMode.Create overwrites any existing file, and
                // the loop copies 2048-byte chunks until Read returns 0.
                readCount = ftpStream.Read(buffer, 0, bufferSize);

                outputStream = new FileStream(newFileName, FileMode.Create);
                while (readCount > 0)
                {

                    outputStream.Write(buffer, 0, readCount);
                    readCount = ftpStream.Read(buffer, 0, bufferSize);

                }

                // The method never returns false: it returns true, or it logs the error and
                // rethrows it after the finally block closes all three streams.
                return true;
            }
            catch  (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;

            }
            finally
            {
                if (ftpStream != null)
                {
                    ftpStream.Close();
                }
                if (outputStream != null)
                {
                    outputStream.Close();
                }
                if (response != null)
                {
                    response.Close();
                }
            }


        }


		/// <summary>
		/// FTP上传文件,其中本地文件是以文件名+路径构成
		/// </summary>
		/// <param name="localFile"></param>
		/// <param name="ftpFilePath"></param>
		/// <param name="ftpFileName"></param>
		/// <returns></returns>
		public bool FtpUpload( string localFile,string ftpFilePath, string ftpFileName)
		{
            // These credentials also serve MakeDir and the size, delete and rename calls below,
            // since those helpers set none of their own.
            ftpUser = SystemUtil.emrFtpInfo.Dxyhm0;
            ftpPassword = SystemUtil.emrFtpInfo.Dxmm00;
            FileStream inputStream = null;
            Stream outputStream = null;
            // For example, an ftpFileName of "r.xml" is first stored as "r.xml_bak".
            string tmpFileName = ftpFileName+"_bak";

            try
            {
                //try to create a folder on ftp server,if the folder already exsit, it do note matter because we jsust parase the return result
                MakeDir(ftpFilePath);

                //use file name to instntiate a new FileInfo object
                FileInfo fileInfo = new FileInfo( localFile );

                FtpWebRequest ftp = Connect( ftpFilePath+"/"+tmpFileName );
                ftp.Method = "STOR";
                // The request length is the local file's length, read through FileInfo before the
                // copy starts.
                ftp.ContentLength = fileInfo.Length;

                //前面两部只是进行上传文件之前的准备动作，下面的操作才是真正的上传
                //下面是正式上传文件
                int bufferSize = 2048;
                byte[] buffer = new byte[bufferSize];
                inputStream = fileInfo.OpenRead();
                outputStream = ftp.GetRequestStream();
                int readCount = inputStream.Read( buffer, 0, bufferSize );
                while ( readCount != 0 )
                {
                    outputStream.Write( buffer, 0, readCount );
                    readCount = inputStream.Read( buffer, 0, bufferSize );
                }
            } catch(Exception ex) {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            finally
            {
                if (outputStream != null)
                {
                    outputStream.Close();
                }
                if (inputStream != null)
                {
                    inputStream.Close();
                }

            }

            try
            {
 
                // For example, a local file of 5000 bytes gives SIZE 5000, which deletes "r.xml"
                // and renames "r.xml_bak" to "r.xml". A size of 0 throws only when the local file
                // is non-empty; an empty local file is accepted and stays under the temporary
                // name.
                long fileSize = GetFtpFileSize(ftpFilePath + "/" + tmpFileName);
                if (fileSize > 0)
                {
                    DeleteFtpFile(ftpFilePath + "/" + ftpFileName);
                    ReName(ftpFilePath + "/" + tmpFileName, ftpFileName);

                }
                else if (new FileInfo(localFile).Length > 0)
                {
                    throw new Exception("无法取得上传文件大小：" + ftpFilePath + "/" + tmpFileName);
                }
            } catch (Exception ex) {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

            return true;

            
        }

        #region FTP下载
        /// <summary>
        /// 使用指定账号下载文件
        /// </summary>
        /// <param name="ftpFilePath">ftp文件信息</param>
        /// <param name="newFileName">保存文件路径+文件名</param>
        /// <returns></returns>
        public bool FtpDownload(string ftpFilePath, string newFileName,string user,string pwd)
        {

            // These credentials stay in the fields afterwards, so later helper calls reuse this
            // account. Unlike the two-argument overload, this one has no "_bak" fallback.
            ftpUser = user;
            ftpPassword = pwd;

            FtpWebRequest reqFTP;
            FtpWebResponse ftpResponse = null;
            Stream ftpStream = null;
            FileStream outputStream = null;
            try{
                //连接路径
                reqFTP = Connect(ftpFilePath);
                ftpResponse = (FtpWebResponse)reqFTP.GetResponse();
                ftpStream = ftpResponse.GetResponseStream();
                long cl = ftpResponse.ContentLength;
                int bufferSize = 2048;
                int readCount;
                byte[] buffer = new byte[bufferSize];
                readCount = ftpStream.Read(buffer, 0, bufferSize);
                outputStream = new FileStream(newFileName, FileMode.Create);

                //以流的方式下载
                while (readCount > 0)
                {
                    outputStream.Write(buffer, 0, readCount);
                    readCount = ftpStream.Read(buffer, 0, bufferSize);
                }
                return true;
            }catch (Exception ex){
                SystemUtil.LogError(ex, "");
                throw ex;
            }
            finally{
                if (ftpStream != null)
                {
                    ftpStream.Close();
                }
                if (outputStream != null)
                {
                    outputStream.Close();
                }
                if (ftpResponse != null)
                {
                    ftpResponse.Close();
                }
            }
        }
        #endregion


	}
}
