/*
 * Static helpers for the installer UI: input validation, a hardware summary for logging, recursive
 * folder copying, reading the latest published version number, appending an appSettings entry to a
 * config file, and launching the installed program, tools, web pages and the PDF manual. The
 * static constructor records the temp folder and the installer's own folder once. ProgramDirectory
 * and LanguageTwoLetters must be assigned by callers before the launch and manual helpers are
 * used, since those helpers build their paths from them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.ServiceProcess;
using System.Xml;
using System.Net;
using System.Reflection;
using Microsoft.Win32;
using IWshRuntimeLibrary;
using System.Diagnostics;
using Brividor.VelriTra;

namespace DoctorsOfficeInstaller
{
    public static class Helpers
    {
        /// <summary>
        /// Temp folder from Path.GetTempPath, which ends with a separator, so CopyAndExecuteFile
        /// can append a file name directly.
        /// </summary>
        static private string temporaryDirectory;

        /// <summary>
        /// Costruttore, inizializza le variabili
        /// </summary>
        static Helpers()
        {   
            //Get temp path
            temporaryDirectory = Path.GetTempPath();

            //Get Directory
            InstallerDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        }

        /// <summary>
        /// Percorso dell'Installer
        /// </summary>
        public static string InstallerDirectory { get; private set; }
        
        /// <summary>
        /// Accepts only letters, digits, space, underscore, hyphen and, when allowApostrophes is
        /// true, the apostrophe. For example "O'Neil" passes with allowApostrophes true, but fails
        /// at the apostrophe when it is false. On the first bad character it sets the error text on
        /// the provider and returns false. On success the provider is left untouched, and empty
        /// text returns true.
        /// </summary>
        public static bool IsTextAlphaAndNumbers(TextBox textBox, ErrorProvider errorProvider, bool allowApostrophes)
        {
            foreach (char thisChar in textBox.Text.ToCharArray())
            {
                if ((!char.IsLetterOrDigit(thisChar) && thisChar != ' ' && thisChar != '_' && thisChar != '-' && thisChar != '\'') || !allowApostrophes&&thisChar=='\'')
                {
                    errorProvider.SetError(textBox, Properties.Resources.InvalidCharString);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a one-line summary from WMI for logging and never throws: a failure on a single
        /// object is written into that field's text, and any other failure returns an error string.
        /// </summary>
        public static string GetHardwareInfo()
        {
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem");
                ManagementObjectCollection collection = searcher.Get();

                string memory = "";
                string model = "";
                foreach (ManagementObject obj in collection)
                    try
                    {
                        // Bytes are divided by 1024 to give KB before the cast, e.g. 8589934592
                        // bytes becomes 8388608KB.
                        int memorySize = (int)(Convert.ToInt64(obj["totalphysicalmemory"]) / 1024);
                        memory += memorySize.ToString() + "KB ";
                        model += obj["model"].ToString() + " ";
                    }
                    catch (Exception ex)
                    {
                        memory += "error ! " + ex.Message;
                        model += "error ! " + ex.Message;
                    }
                searcher = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
                collection = searcher.Get();
                string procInfo = "";
                foreach (ManagementObject obj in collection)
                    try
                    {
                        procInfo += obj["Name"].ToString();
                    }
                    catch (Exception ex)
                    {
                        procInfo += "error ! " + ex.Message;
                    }
                return string.Format("Hardware Info --- memory: {0} --- proc: {1} --- model: {2} ",
                    memory, procInfo, model);
            }
            catch (Exception ex)
            {
                return "Error getting hardware info: " + ex.Message;
            }

        }
        /// <summary>
        /// Copies subfolders first, recursing into each, then this folder's files. Each failure is
        /// logged and skipped rather than stopping the copy. The top-level destination is not
        /// created here, so it must already exist. isSub is true only on recursive calls and stops
        /// those calls from logging the start message again.
        /// </summary>
        public static void CopyDirectoryRecursively(string source, string destination, bool isSub)
        {
            if (!isSub)
                LogHelper.LogMe("Copying: " + source + " to: " + destination);
            foreach (string dirPath in Directory.GetDirectories(source, "*.*", SearchOption.TopDirectoryOnly))
            {
                string lastBit = dirPath.Substring(dirPath.LastIndexOf('\\') + 1);
                string remainingPath = destination + @"\" + lastBit;
                try
                {
                    Directory.CreateDirectory(remainingPath);
                }
                catch (Exception ex)
                {
                    LogHelper.LogMe(string.Format("******* ERROR CREATING SUBDIR ********* {0} - {1}", dirPath, ex.Message));
                }
                //go recursive
                CopyDirectoryRecursively(dirPath, remainingPath, true);
            }

            foreach (string file in Directory.GetFiles(source, "*.*", SearchOption.TopDirectoryOnly))
            {
                string fileName = null;
                string destFile = null;
                try
                {
                    fileName = Path.GetFileName(file);
                    destFile = destination + @"\" + fileName;
                    File.Copy(file, destFile, true);
                }
                catch (Exception ex)
                {
                    LogHelper.LogException(ex, string.Format("*** ERROR COPYING FILE **** : {0}", fileName));
                    // Skips setting times and attributes for a file that was not copied.
                    continue;
                }
                //if file is ok, set times
                try
                {
                    File.SetCreationTime(destFile, DateTime.Now);
                    File.SetLastWriteTime(destFile, DateTime.Now);
                    File.SetLastAccessTime(destFile, DateTime.Now);                    
                    FileAttributes sourceAttr = File.GetAttributes(file);
                    // The copy keeps the source attributes except ReadOnly, so later updates can
                    // overwrite it.
                    sourceAttr &= ~FileAttributes.ReadOnly;
                    File.SetAttributes(destFile, sourceAttr);
                }
                catch (Exception ex) {
                    LogHelper.LogException(ex, "*********** Error while setting attributes: " + destFile);
                }
            }            
        }
        



        /// <summary>
        /// Reads the number attribute of the first Version element in the remote XML and stops
        /// there. If there is no such element, the "N/A" text makes the Version constructor throw.
        /// That failure, and any network or parse failure, returns 1.0 instead. For example
        /// number="3.2.1" gives Version 3.2.1.
        /// </summary>
        internal static Version GetLastVersion()
        {
            WebClient client = null;
            try
            {
                client = new WebClient();
                System.IO.Stream stream = client.OpenRead("http://www.clinicapp.example/Resources/Versions.xml");
                XmlTextReader reader = new XmlTextReader(stream);
                // With no resolver, external resources referenced by the document are not fetched.
                reader.XmlResolver = null;
                string versionNumber = "N/A";
                string versionDate = "N/A";
                string major = "N/A";
                string minor = "N/A";
                while (reader.Read())
                    if (reader.NodeType == XmlNodeType.Element
                            && reader.Name == "Version")
                    {
                        versionNumber = reader.GetAttribute("number");
                        versionDate = reader.GetAttribute("date");
                        XmlReader changelogReader = reader.ReadSubtree();
                        while (changelogReader.Read())
                            if (reader.NodeType == XmlNodeType.Element
                                && reader.Name == "ChangelogMajor")
                                major = reader.ReadInnerXml();
                            else if (reader.NodeType == XmlNodeType.Element
                                && reader.Name == "ChangelogMinor")
                                minor = reader.ReadInnerXml();
                        break;
                    }
                reader.Close();
                stream.Close();
                Version v = new Version(versionNumber);
                return v;
            }
            catch { return new Version(1, 0); }
        }

        /// <summary>
        /// Edits the file as plain text, inserting the entry just before the first closing
        /// appSettings tag, with the key and value written verbatim. If the tag is missing, IndexOf
        /// returns -1 and Insert throws, leaving the file unchanged.
        /// </summary>
        internal static void AddAppSettingToAppConfig(string appConfigFile, string field, string value)
        {
            string fileContent = File.ReadAllText(appConfigFile, System.Text.Encoding.UTF8);
            int firstAppSetting = fileContent.IndexOf("</appSettings>");
            fileContent = fileContent.Insert(firstAppSetting, string.Format(
                "<add key=\"{0}\" value=\"{1}\"/>\r\n", field, value));
            File.WriteAllText(appConfigFile, fileContent, System.Text.Encoding.UTF8);
        }
        public static string InstallerLauncherFileLocation { get; set; }

        internal static bool IsWindows8OrLater
        {
            get
            {
                // Version 6.2 and above within major 6 covers Windows 8 and 8.1, and any major
                // version from 7 up also counts.
                if (Environment.OSVersion.Version.Major == 6
                    && Environment.OSVersion.Version.Minor>=2)
                    return true;
                else if (Environment.OSVersion.Version.Major >= 7)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Needs ProgramDirectory set first; the tool is expected under its Tools subfolder.
        /// </summary>
        internal static void InstallWebServices()
        {
            Process.Start(ProgramDirectory + "\\Tools\\WebServiceInstaller.exe");
        }

        internal static void LaunchDO()
        {
            Process.Start(Path.Combine(ProgramDirectory, "DoctorsOffice.exe"));
        }

        /// <summary>
        /// Directory di DO
        /// </summary>
        public static string ProgramDirectory { get; set; }
        
        /// <summary>
        /// Opens both mobile store pages in the default browser.
        /// </summary>
        internal static void CheckApp()
        {
            Process.Start("https://itunes.apple.com/us/app/YOUR_APP_NAME/idYOUR_APP_ID");
            Process.Start("https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID");
        }
        internal static void CheckBlog()
        {
            Process.Start("https://www.clinicapp-news.example/news/");
        }
        internal static void CheckCustomForms()
        {
            Process.Start("http://www.clinicapp.example/VisitCustomForms.aspx");
        }
        /// <summary>
        /// Picks the Italian manual when LanguageTwoLetters is "it" and the English one otherwise.
        /// Any failure to copy or open it is logged and shown to the user with the path tried.
        /// </summary>
        internal static void OpenManual()
        {
            string manualFile = InstallerDirectory + @"\Help\";
            if (LanguageTwoLetters == "it")
                manualFile += "Manuale DoctorsOffice2021.pdf";
            else manualFile += "Manuale DoctorsOffice2021-en.pdf";
            try {
                CopyAndExecuteFile(manualFile);
            }
            catch (Exception ex) 
            {
                LogHelper.LogException(ex,"Manual");
                MessageBox.Show(Properties.Resources.CantOpenManualString + ": " + ex.Message + " \r\n" + manualFile); }
        }

        public static string LanguageTwoLetters { get; set; }
        


        /// <summary>
        /// Copies the file into the temp folder, overwriting an earlier copy, and opens it with its
        /// associated program. Only the process handle is disposed, so the opened program keeps
        /// running. Process.Start can return null when the file is handed to an already running
        /// process, hence the check.
        /// </summary>
        internal static void CopyAndExecuteFile(string sourceFile)
        {
            string destFile = temporaryDirectory + Path.GetFileName(sourceFile);
            File.Copy(sourceFile, destFile,true);
            var p=Process.Start(destFile);
            if (p != null) p.Dispose();
        }
    }
}
