/*
 * Keeps a record of documents whose save did not finish, as semicolon-separated lines in a text
 * file under the application's startup folder. AddBeforeSaveFileInfo appends one line of eight
 * fields per entry. GetSaveErrorFileList turns each eight-field line back into an entity.
 * RemoveBeforeSaveFileInfo reads the file whole and rewrites it without the lines whose third
 * field matches the given Wsid00. The three methods share only the file path.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Medical.Entity.Common;
using Medical.Common.Util;
using System.IO;
using System.Text;

namespace Medical.Common
{
    public class MedicalRecordSaveError
    {
        /// <summary>
        /// The path is resolved once from the startup folder. The Templet folder has to exist,
        /// since neither create path below makes directories, and FileStream or StreamWriter throw
        /// when it is missing.
        /// </summary>
        static string saveErrorFileName = Application.StartupPath + "\\Templet\\EmrSaveErrorFile.txt";
        public MedicalRecordSaveError()
        {
        }

        /// <summary>
        /// 获得错误文书列表
        /// </summary>
        /// <returns></returns>
        public List<SaveErrorFileInfoEntity> GetSaveErrorFileList()
        {
            // One entry per line, in the field order AddBeforeSaveFileInfo writes.
            List<SaveErrorFileInfoEntity> list = new List<SaveErrorFileInfoEntity>();
            if (!File.Exists(saveErrorFileName))
            {
                // A missing file means no failed saves, so the caller gets an empty list rather
                // than an exception.
                return list;
            }
            foreach (string line in File.ReadAllLines(saveErrorFileName))
            {
                // A field that itself contains ';' splits into more than eight parts, so that line
                // is skipped here. Fields that were null when written come back as empty strings.
                String[] f = line.Split(';');
                if (f.Length == 8)
                {
                    list.Add(new SaveErrorFileInfoEntity { LocalFileName = f[0], Zyid00 = f[1], Wsid00 = f[2], Ysbh00 = f[3], Czrq00 = f[4], Czsj00 = f[5], QYMC00 = f[6], ItemCode = f[7] });
                }
            }
            return list;
        }
        /// <summary>
        /// 向错误文件中添加需要重新保存的文书信息
        /// </summary>
        /// <param name="BeforeSaveFileInfo"></param>
        public static bool AddBeforeSaveFileInfo(SaveErrorFileInfoEntity BeforeSaveFileInfo)
        {
            try
            {
                bool result = false;
                // Both checks throw inside the outer try, so the catch below logs the message and
                // then rethrows. The method either returns true or throws; it never returns false.
                if (BeforeSaveFileInfo == null || BeforeSaveFileInfo.Wsid00 == null)
                {
                    throw new Exception("文书信息不全!");
                }
                if (BeforeSaveFileInfo.LocalFileName == null)
                {
                    throw new Exception("文书临时文件信息不全!");
                }
                // Null fields other than Wsid00 and LocalFileName turn into empty text, e.g. a
                // null Zyid00 gives "tmp.xml;;W1;...".
                String line = BeforeSaveFileInfo.LocalFileName + ";" + BeforeSaveFileInfo.Zyid00 + ";" + BeforeSaveFileInfo.Wsid00
                    + ";" + BeforeSaveFileInfo.Ysbh00 + ";" + BeforeSaveFileInfo.Czrq00 + ";" + BeforeSaveFileInfo.Czsj00 + ";" + BeforeSaveFileInfo.QYMC00
                    + ";" + BeforeSaveFileInfo.ItemCode;
                StreamWriter swriter = null;
                FileStream fs = null;
                try
                {
                    // A new file is created with FileShare.ReadWrite, while an existing one is
                    // opened for append. Earlier entries are therefore kept, and a repeated Wsid00
                    // simply adds another line.
                    if (!File.Exists(saveErrorFileName))
                    {
                        fs = new FileStream(saveErrorFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                        swriter = new StreamWriter(fs);
                    }
                    else
                    {
                        swriter = new StreamWriter(saveErrorFileName, true);
                    }
                    swriter.WriteLine(line);
                }
                finally
                {
                    if (swriter != null)
                    {
                        // Closing the writer flushes the buffered line to the file; without it the
                        // text could be lost.
                        swriter.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                result = true;
                return result;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }
        }
        /// <summary>
        /// 从错误文件中移除已经被保存的文书信息
        /// </summary>
        /// <param name="BeforeSaveFileInfo"></param>
        /// <returns></returns>
        public static bool RemoveBeforeSaveFileInfo(SaveErrorFileInfoEntity BeforeSaveFileInfo)
        {
            try
            {
                bool result = false;
                // With no Wsid00 or no file there is nothing to match, so the call counts as done.
                if (BeforeSaveFileInfo == null || BeforeSaveFileInfo.Wsid00 == null)
                {
                    return true;
                }
                if (!File.Exists(saveErrorFileName))
                {
                    return true;
                }
                StringBuilder keptLines = new StringBuilder();
                // The reader is closed in the finally block before the file is deleted below,
                // since Windows refuses to delete a file that is still held open.
                StreamReader srd = new StreamReader(saveErrorFileName);
                try
                {
                    string line = srd.ReadLine();

                    while (line != null)
                    {
                        String[] saveErrorFileInfo = line.Split(';');
                        // A line is kept only when it has the eight fields AddBeforeSaveFileInfo writes
                        // and its third field differs from Wsid00. Every other line is dropped when
                        // the file is rewritten.
                        if (saveErrorFileInfo.Length == 8 && saveErrorFileInfo[2] != BeforeSaveFileInfo.Wsid00)
                        {
                            // Rebuilds the line from its eight fields before appending it.
                            line = saveErrorFileInfo[0] + ";" + saveErrorFileInfo[1] + ";" + saveErrorFileInfo[2]
                                    + ";" + saveErrorFileInfo[3] + ";" + saveErrorFileInfo[4] + ";" + saveErrorFileInfo[5]
                                    + ";" + saveErrorFileInfo[6] + ";" + saveErrorFileInfo[7];
                            keptLines.AppendLine(line);
                        }
                        line = srd.ReadLine();
                    }
                }
                finally
                {
                    srd.Close();
                }
                StreamWriter swriter = null;
                FileStream fs = null;
                try
                {
                    if (File.Exists(saveErrorFileName))
                    {
                        // Deleting and recreating leaves an empty file, not a missing one, when
                        // every line was dropped, and GetSaveErrorFileList then returns an empty
                        // list. Example: lines with third fields W1, W2, W1 and Wsid00 "W1" leave
                        // only the W2 line.
                        System.IO.File.Delete(saveErrorFileName);
                    }
                    fs = new FileStream(saveErrorFileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite);
                    swriter = new StreamWriter(fs);
                    if (keptLines != null)
                        swriter.Write(keptLines.ToString());
                }
                finally
                {
                    if (swriter != null)
                    {
                        swriter.Close();
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                }
                result = true;
                return result;
            }
            catch (Exception ex)
            {
                SystemUtil.LogError(ex, "");
                throw ex;
            }

        }
    }
}
