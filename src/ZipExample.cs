using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

/// <summary>
/// SharpZipLib helpers to zip JPEG files, extract archives and detect encryption.
/// </summary>
public class ZipExample
{
    /// <summary>
    /// 实现指定文件的压缩功能
    /// </summary>
    /// <param name="topDirectoryName">压缩位置</param>
    /// <param name="zipedFileName">压缩后文件位置</param>
    /// <param name="compresssionLevel">压缩等级</param>
    /// <param name="password">文件加密密码</param>
    /// <param name="comment">Zip格式注释</param>
    public static void ZipFiles(string topDirectoryName, string zipedFileName, int compresssionLevel, string password, string comment)
    {
        // FileMode.Create overwrites an existing archive.
        using (ZipOutputStream zipOutStream = new ZipOutputStream(File.Open(zipedFileName, FileMode.Create)))
        {
            // A level of 0 leaves the stream's default level in place rather than selecting level
            // 0.
            if (compresssionLevel != 0)
                zipOutStream.SetLevel(compresssionLevel);
            if (!string.IsNullOrEmpty(password))
                zipOutStream.Password = password;
            if (!string.IsNullOrEmpty(comment))
                zipOutStream.SetComment(comment);
            // Only *.jpg files are collected, from every subfolder. Entries use the bare file
            // name, so two files with the same name in different folders produce duplicate entry
            // names.
            string[] filesArray = Directory.GetFiles(topDirectoryName, "*.jpg", SearchOption.AllDirectories);
            foreach (string filePath in filesArray)
            {
                if (File.Exists(filePath))
                {
                    FileInfo fi = new FileInfo(filePath);
                    // 文件读取
                    FileStream streamReader = File.OpenRead(fi.FullName);
                    byte[] buffer = new byte[streamReader.Length];
                    // The whole file is read into memory in a single buffer sized to its length.
                    streamReader.Read(buffer, 0, buffer.Length);
                    streamReader.Close();
                    // 打包到文件中
                    ZipEntry entry = new ZipEntry(fi.Name);
                    zipOutStream.PutNextEntry(entry);
                    zipOutStream.Write(buffer, 0, buffer.Length);
                }
            }
        }
    }

    /// <summary>
    /// zip解压功能
    /// </summary>
    /// <param name="zipFilePath">解压路径</param>
    /// <param name="targetPath">解压目录</param>
    public static bool ZipExtractFile(string zipFilePath, string targetPath)
    {
        FastZip uploadZip = new FastZip();
        try
        {
            if (!Directory.Exists(targetPath))
            {
                Directory.CreateDirectory(targetPath);
            }
            DirectoryInfo dirInfo = new DirectoryInfo(targetPath);
            dirInfo.Attributes = FileAttributes.Normal | FileAttributes.Directory;
            uploadZip.CreateEmptyDirectories = true;
            // An empty filter string extracts every entry.
            uploadZip.ExtractZip(zipFilePath, targetPath, "");
            return true;
        }
        catch
        {
            // Any failure, such as a missing or corrupt archive, is reported only as false.
            return false;
        }
    }

    public static bool IsZipEncrypted(string zipFilePath)
    {
        bool bResult = false;
        try
        {
            using (ZipFile zipFile = new ZipFile(zipFilePath))
            {
                foreach (ZipEntry entry in zipFile)
                {
                    // A single encrypted entry is enough to treat the whole archive as encrypted.
                    if (entry.IsCrypted)
                    {
                        // 压缩包是加密的
                        bResult = true;
                        break;
                    }
                }
            }
        }
        catch (ZipException)
        {
            // 压缩包是加密的
            bResult = true;
        }
        catch (Exception)
        { }
        // A ZipException while opening or listing counts as encrypted; any other exception leaves
        // the result false.
        return bResult;
    }
}
