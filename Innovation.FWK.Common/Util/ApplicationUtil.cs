/*
 * Static helpers that query the running process and its entry assembly, start external programs
 * and parse key=value start-up arguments. The assembly and process getters wrap framework calls
 * directly. LaunchProcess can refuse to start a program that is already running. It then starts
 * the program and logs success or failure through Log with the FRAMEWORK tag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;

using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// Application配置类
    /// </summary>
    public class ApplicationUtil
    {
        /// <summary>
        /// 获取程序入口程序集
        /// </summary>        
        /// <returns></returns>
        public static Assembly GetEntryAssembly()
        {
            return Assembly.GetEntryAssembly();
        }
        /// <summary>
        /// 获取入口程序集位置
        /// </summary>
        /// <returns></returns>
        public static string GetEntryAssemblyLocation()
        {
            return GetEntryAssembly().Location;
        }

        /// <summary>
        /// 获取入口程序集版本
        /// </summary>
        /// <remarks>
        /// 获取4位版本表达式
        /// </remarks>
        /// <returns></returns>
        public static string GetEntryAssemblyVersion()
        {
            return GetEntryAssembly().GetName().Version.ToString(4);
        }

        /// <summary>
        /// 获取当前应用程序进程编号
        /// </summary>
        /// <returns></returns>
        public static Int32 GetCurrentProcessId()
        {
            return Process.GetCurrentProcess().Id;
        }

        /// <summary>
        /// 获取当前进程名称
        /// </summary>        
        /// <returns></returns>
        public static string GetCurrentProcessName()
        {
            return Process.GetCurrentProcess().ProcessName;
        }

        /// <summary>
        /// 获取当前应用程序名称
        /// </summary>
        /// <returns></returns>
        public static string GetCurrentApplicationName()
        {
            return AppDomain.CurrentDomain.FriendlyName;
        }

        /// <summary>
        /// 获取当前应用程序基本目录
        /// </summary>
        /// <returns></returns>
        public static string GetBaseDirectory()
        {
            return StringUtil.PadEnd(AppDomain.CurrentDomain.BaseDirectory, Path.DirectorySeparatorChar.ToString());
        }

        /// <summary>
        /// 获取指定进程集合
        /// </summary>        
        /// <returns></returns>
        public static Process[] GetProcesses(string processName)
        {
            // The name is matched without path or extension, and an empty array means no such
            // process is running.
            return Process.GetProcessesByName(processName);    
        }

        /// <summary>
        /// 启动进程
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="workPath"></param>
        /// <param name="arguments"></param>
        /// <param name="isCheckSingleton"></param>
        /// <returns></returns>
        public static Process LaunchProcess(string fileName,string workPath,string arguments,bool isCheckSingleton)
        {
            string processName;

            if (isCheckSingleton)
            {
                // Example: "C:\Apps\Tool.exe" becomes "Tool.exe" and then "Tool". Only a backslash
                // is treated as a separator. The name must contain a dot, because LastIndexOf
                // returns -1 without one and Substring(0, -1) then throws.
                processName = fileName.Substring(fileName.LastIndexOf("\\") + 1);

                processName = processName.Substring(0, processName.LastIndexOf("."));

                // The check runs before the start info is built, so a duplicate is refused without
                // launching anything.
                if (GetProcesses(processName).Length > 0) throw new Exception("指定程序已经在运行。");
            }
            
            Process process=null;

            ProcessStartInfo processStartInfo = new ProcessStartInfo();

            processStartInfo.FileName = fileName;

            processStartInfo.WorkingDirectory = workPath;

            processStartInfo.Arguments = arguments;

            try
            {
                process = Process.Start(processStartInfo);

                Log.WriteLine(LogSeverityType.DEBUG, Consts.LOG_TAG.FRAMEWORK, "Startup {0} Successful!", fileName);                
            }
            catch (Exception ex)
            {
                // A start failure is logged at WARN and then rethrown to the caller, so an error
                // never reaches the return statement.
                Log.WriteLine(LogSeverityType.WARN, Consts.LOG_TAG.FRAMEWORK, ex);

                throw ex;
            }

            return process;            
        }

        /// <summary>
        /// 解析启动参数
        /// </summary>
        /// <param name="startUpArgs"></param>
        /// <returns></returns>
        public static Dictionary<String,String> ResolveStartUpArgs(string[] startUpArgs)
        {
            Dictionary<String, String> startUpArgsDictionary = null;
            String[] args;
            // An empty array returns null rather than an empty dictionary, so callers must check
            // for null; a null array throws here.
            if (startUpArgs.Length > 0)
            {
                startUpArgsDictionary = new Dictionary<string, string>();

                foreach (String arg in startUpArgs)
                {
                    // Example: "mode=debug" adds key "mode" with value "debug", while "a=b=c"
                    // keeps only "b". An argument with no '=' throws IndexOutOfRangeException, and
                    // a repeated key makes Add throw ArgumentException.
                    args = arg.Split('=');
                    startUpArgsDictionary.Add(args[0], args[1]);
                }
            }
            return startUpArgsDictionary;
        }

    }
}
