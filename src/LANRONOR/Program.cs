/*
 * Program entry point. On startup it may register a shell context-menu entry for Compress360.exe,
 * depending on a flag in Configuration.ini. It then picks a window from the command-line
 * arguments. With "-y" and a path, it copies the file or folder into a ziptemp folder under the
 * base directory. If another process already holds the "WinCompress360" mutex, it only stages that
 * copy and exits; otherwise it empties ziptemp, stages the copy and opens WinZip360. "-j" opens
 * DepZip360, and fewer than two arguments open HomeInfo, each behind a named mutex.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using WinCompress360;

namespace LANRONOR
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)  //主函数
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
           
            try
            {
                // Any exception from reading the ini, registering the menu or writing back is
                // swallowed, so a configuration problem never stops the window from opening.
                Ini_config ini = new Ini_config("Configuration.ini");
                if (ini != null)
                {
                   string noSetContextMenu = ini.Read_ini("CType", "Node");
                    int num = 0;
                    // A missing or non-numeric value leaves num at 0, which counts as "not yet
                    // registered" and triggers the context-menu registration.
                    int.TryParse(noSetContextMenu, out num);
                    if (num == 0)
                    {
                        // The path is built from the base directory rather than the working
                        // directory, so launches from the shell in other folders still find
                        // Compress360.exe.
                        string strExeFile = AppDomain.CurrentDomain.BaseDirectory;
                        strExeFile = Path.Combine(strExeFile, "Compress360.exe");
                        ConsoleApplication1.RegistryTool.AddContextMenu(strExeFile);
                        ini.Write_ini("CType", "1", "Node");
                       
                    }
                }
            }
            catch
            {
            }

            RunForm(args);
        }
        

        static void RunForm(string[] args)
        {
            // args[0] is the mode and args[1] the path. With two or more arguments but a mode
            // other than "-y" or "-j", no window opens at all.
            if(args != null && args.Length >= 2)
            {
                string fileName = args[1];
                string ztype = args[0];
                if(ztype == "-y")
                {
                    bool bol;
                    // bol is true only if this call created the named mutex. "-j" uses the same
                    // name, so an open DepZip360 window also sends "-y" down the staging-only
                    // path.
                    Mutex sMutex = new Mutex(false, "WinCompress360", out bol);
                    // This branch only stages the selection into ziptemp and returns without
                    // opening a window.
                    if (!bol)
                    {
                        string tempPath = AppDomain.CurrentDomain.BaseDirectory;
                        tempPath = Path.Combine(tempPath, "ziptemp\\");
                        if (!Directory.Exists(tempPath))
                        {
                            Directory.CreateDirectory(tempPath);
                        }
                        // For example, C:\docs\a.txt becomes <base>\ziptemp\a.txt; this path is
                        // used only when the selection is a file.
                        string sourceFile = tempPath + Path.GetFileName(fileName);
                       
                        // A folder such as C:\docs\photos is copied recursively into
                        // <base>\ziptemp\photos.
                        if (Directory.Exists(fileName))
                        {
                            DirectoryInfo dirinfo = new DirectoryInfo(fileName);
                            string dirname = dirinfo.Name;
                            string copyDir = tempPath + dirname;
                            if (!Directory.Exists(copyDir))
                            {
                                Directory.CreateDirectory(copyDir);
                            }
                            ZipCommon.CopyFolder(fileName, copyDir);
                        }
                        else
                        {
                            // Overwrite is on, so a same-named file staged earlier is replaced
                            // instead of throwing.
                            File.Copy(fileName, sourceFile, true);
                            // Attributes such as read-only are cleared on the staged copy, not on
                            // the user's own file, so they do not block a later overwrite.
                            File.SetAttributes(sourceFile, FileAttributes.Normal);
                        }
                        return;
                    }
                    // The first instance empties ziptemp before staging, so leftovers from earlier
                    // runs are not carried into this one.
                    string tempPath1 = AppDomain.CurrentDomain.BaseDirectory;
                    tempPath1 = Path.Combine(tempPath1, "ziptemp\\");
                    if (Directory.Exists(tempPath1))
                    {
                        ZipCommon.CleartDir(tempPath1);
                    }
                    // Checked again after clearing, so the folder exists even if CleartDir removed
                    // the directory itself.
                    if (!Directory.Exists(tempPath1))
                    {
                        Directory.CreateDirectory(tempPath1);
                    }                       
                    string sourceFile1 = tempPath1 + Path.GetFileName(fileName);
                    if (Directory.Exists(fileName))
                    {
                        DirectoryInfo dirinfo = new DirectoryInfo(fileName);
                        string dirname = dirinfo.Name;
                        string copyDir = tempPath1 + dirname;
                        if (!Directory.Exists(copyDir))
                        {
                            Directory.CreateDirectory(copyDir);
                        }
                        ZipCommon.CopyFolder(fileName, copyDir);
                       
                    }
                    else
                    {
                        File.Copy(fileName, sourceFile1, true);
                        File.SetAttributes(sourceFile1, FileAttributes.Normal);
                    }
                    WinCompress360.WinZip360 winF = new global::WinCompress360.WinZip360(args);
                    // Application.Run blocks until the window closes. Referencing sMutex
                    // afterwards keeps the mutex object alive, and its name held, for that whole
                    // time.
                    Application.Run(winF);
                    try
                    {
                        sMutex.ReleaseMutex();
                    }
                    catch
                    {

                    }
                }
                else if (ztype == "-j")
                {
                    bool bol;
                    // This shares the "WinCompress360" name with "-y", so a second DepZip360 is
                    // refused while either kind of window is open.
                    Mutex sMutex = new Mutex(false, "WinCompress360", out bol);
                    if (!bol)
                    {
                        MessageBox.Show("程序已在运行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    global::WinCompress360.DepZip360 win360 = new global::WinCompress360.DepZip360(args);
                    Application.Run(win360);
                    try
                    {
                        sMutex.ReleaseMutex();
                    }
                    catch
                    {

                    }
                }
            }
            else
            {
                bool bol;
                // The home window uses the separate name "Compress360", so it can run alongside a
                // WinZip360 or DepZip360 window.
                Mutex sMutex = new Mutex(false, "Compress360", out bol);
                if (!bol)
                {
                    MessageBox.Show("程序已在运行", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                Application.Run(new HomeInfo());
                
                try
                {
                    sMutex.ReleaseMutex();
                }
                catch
                {

                }
            }

            
        }
        
        
    }
}
