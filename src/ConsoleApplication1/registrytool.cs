/*
 * Adds Windows Explorer right-click menu entries under HKEY_CLASSES_ROOT that run a given
 * executable on the clicked item. AddContextMenu is the entry point. It adds a compress entry for
 * all files and for directories. For each archive extension in its list it asks
 * GetZipContextMenuName which class key the extension points to, then adds an extract entry there.
 * AddWindowsContextMenu builds the shell, menu id and command key chain through GetSubKey, writing
 * the menu text, icon and command only when they differ from what is already stored; any exception
 * inside it is discarded, so the caller gets no sign of failure.
 */
using System;
namespace ConsoleApplication1
{
    public class RegistryTool
    {
        /// <summary>
        /// When isDirectory is true the key root is "Directory" and fileExten is ignored, so it may
        /// be null; otherwise fileExten names the class key under ClassesRoot. callBackArg, when
        /// given, is placed between the program path and the clicked item's path.
        /// </summary>
        public static void AddWindowsContextMenu(string fileExten,string menuId,string menuName, string exePath, string callBackArg = null,bool isDirectory=false)
        {
            try
            {
                // The quoted form is used for both the icon and the command, and the comparisons
                // below check against this quoted form, so an unchanged registration is not
                // rewritten.
                exePath = "\"" + exePath + "\"";
                // For example "*" gives "*\shell\" and isDirectory gives "Directory\shell\"; the
                // trailing backslash is part of the subkey path passed to GetSubKey.
                string keyMenu = (isDirectory?"Directory":fileExten) + "\\shell\\";
                // autoCreate is true at every level, so missing shell, menu and command keys are
                // created rather than returned as null.
                Microsoft.Win32.RegistryKey rk_shell = GetSubKey(Microsoft.Win32.Registry.ClassesRoot, keyMenu,true);
                Microsoft.Win32.RegistryKey exContext = GetSubKey(rk_shell, menuId, true);
                // GetValue falls back to "" when the default value is missing, so a new key always
                // takes the write.
                if (!exContext.GetValue("", "").ToString().Equals(menuName))
                {
                    exContext.SetValue("", menuName);//菜单名称
                }
                if (!exContext.GetValue("icon", "").ToString().Equals(exePath))
                {
                    exContext.SetValue("icon", exePath); //菜单显示的图像为程序主图标
                }
                Microsoft.Win32.RegistryKey rk_cmd = GetSubKey(exContext, "command",true);
                // With exePath C:\a.exe and callBackArg "-y" this yields "C:\a.exe" "-y"  "%1"
                // (two spaces before %1); with no argument it yields "C:\a.exe" "%1". Explorer
                // puts the clicked item's path in place of %1.
                string callBackCommand = exePath + (callBackArg == null ? "" : (" \"" + callBackArg + "\" "))+ " \"%1\"";
                if (!rk_cmd.GetValue("", "").ToString().Equals(callBackCommand))
                {
                    rk_cmd.SetValue("",callBackCommand); //菜单点击之后执行的命令为程序本身+"%1"
                }
                rk_cmd.Close();
                exContext.Close();
                rk_shell.Close();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Opens the subkey with write access. It returns null only when the key is missing and
        /// autoCreate is false; CreateSubKey also returns a writable key.
        /// </summary>
        static Microsoft.Win32.RegistryKey GetSubKey(Microsoft.Win32.RegistryKey curKeySet, string subKey, bool autoCreate=false)
        {
            Microsoft.Win32.RegistryKey res = curKeySet.OpenSubKey(subKey, true);
            if(res==null)
            {
                if(autoCreate)
                {
                    res = curKeySet.CreateSubKey(subKey);
                }
            }
            return res;
        }
        /// <summary>
        /// Every entry uses the same menu id, so running this again updates the same keys instead
        /// of adding duplicate entries. "-y" is passed for compress and "-j" for extract, ahead of
        /// the item's path.
        /// </summary>
        public static void AddContextMenu(string exePath)
        {
            var menuId = "Compress360Context";


            AddWindowsContextMenu("*", menuId, "添加到压缩文件", exePath, "-y", false);//压缩文件
            // A null extension is allowed here because isDirectory makes the root "Directory".
            AddWindowsContextMenu(null, menuId, "添加到压缩文件", exePath, "-y", true);//压缩文件夹
            // Explorer finds verbs on the class key named by an extension's default value, so the
            // extract entry is placed on that class key and not on the extension key itself.
            var zipexten = GetZipContextMenuName(".zip");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压zip
            zipexten = GetZipContextMenuName(".rar");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压rar
            zipexten = GetZipContextMenuName(".7z");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压7z
            zipexten = GetZipContextMenuName(".chm");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压chm
            zipexten = GetZipContextMenuName(".tar");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压tar
            zipexten = GetZipContextMenuName(".wim");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压wim
            zipexten = GetZipContextMenuName(".bz2");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压bz2
            zipexten = GetZipContextMenuName(".gz");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压gz
            zipexten = GetZipContextMenuName(".xz");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压xz
            zipexten = GetZipContextMenuName(".apfs");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压apfs
            zipexten = GetZipContextMenuName(".ar");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压ar
            zipexten = GetZipContextMenuName(".arj");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压arj
            zipexten = GetZipContextMenuName(".cab");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压cab
            zipexten = GetZipContextMenuName(".cpio");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压cpio
            zipexten = GetZipContextMenuName(".cramfs");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压cramfs
            zipexten = GetZipContextMenuName(".dmg");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压dmg
            zipexten = GetZipContextMenuName(".ext");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压ext
            zipexten = GetZipContextMenuName(".fat");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压fat
            zipexten = GetZipContextMenuName(".gpt");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压gpt
            zipexten = GetZipContextMenuName(".hfs");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压hfs
            zipexten = GetZipContextMenuName(".ihex");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压ihex
            zipexten = GetZipContextMenuName(".iso");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压iso
            zipexten = GetZipContextMenuName(".lzh");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压lzh
            zipexten = GetZipContextMenuName(".lzma");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压lzma
            zipexten = GetZipContextMenuName(".mbr");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压mbr
            zipexten = GetZipContextMenuName(".nsis");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压nsis
            zipexten = GetZipContextMenuName(".001");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压001
            zipexten = GetZipContextMenuName(".z01");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压z01
            zipexten = GetZipContextMenuName(".crx");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压crx
            zipexten = GetZipContextMenuName(".bzip2");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压bzip2
            zipexten = GetZipContextMenuName(".gzip");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压gzip
            zipexten = GetZipContextMenuName(".tbz2");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压tbz2
            zipexten = GetZipContextMenuName(".xpi");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压xpi
            zipexten = GetZipContextMenuName(".zipx");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压zipx
            zipexten = GetZipContextMenuName(".tgz");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压tgz
            zipexten = GetZipContextMenuName(".tpz");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压tpz
            zipexten = GetZipContextMenuName(".swm");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压swm
            zipexten = GetZipContextMenuName(".lha");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压lha
            zipexten = GetZipContextMenuName(".lzma86");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压lzma86
            zipexten = GetZipContextMenuName(".img");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压img
            zipexten = GetZipContextMenuName(".bz");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压bz
            zipexten = GetZipContextMenuName(".split");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压split
            zipexten = GetZipContextMenuName(".tbz");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压tbz
            zipexten = GetZipContextMenuName(".deb");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压deb
            zipexten = GetZipContextMenuName(".war");
            AddWindowsContextMenu(zipexten, menuId, "解压文件", exePath, "-j", false);//解压war
        }
        /// <summary>
        /// Returns the class key that the extension maps to. If no key exists for the extension,
        /// the extension itself is returned, and AddWindowsContextMenu then creates the key under
        /// that name. For example, an existing ".zip" key whose default value is "SomeClass"
        /// returns "SomeClass", while a missing ".xz" key returns ".xz".
        /// </summary>
        public static string GetZipContextMenuName(string zipname)
        {
            Microsoft.Win32.RegistryKey processkeys = Microsoft.Win32.Registry.ClassesRoot;
            Microsoft.Win32.RegistryKey zipfile = processkeys.OpenSubKey(zipname, true);
            if (zipfile == null)
            {
                return zipname;
            }
            var zipcontext = (string)zipfile.GetValue("");
            if (string.IsNullOrEmpty(zipcontext))
            {
                zipcontext = zipname;
                // An extension key with an empty default is made to point at itself, so the
                // returned name matches a key that exists and that Explorer reads.
                zipfile.SetValue("", zipcontext);
            }
            // Only this path opened a key, so only this path closes one.
            zipfile.Close();
            return zipcontext;
        }
    }
}
