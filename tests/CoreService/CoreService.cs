// The caller's part of WcfHostUtil for the tests: a tiny service assembly under one of the fixed
// names WcfHostUtil loads, CoreService.dll, which is also the host program that opens the services
// its App.config lists.
using System;
using System.ServiceModel;
using Innovation.FWK.Common.Util;
using log4net.Config;

namespace Innovation.FWK.Services
{
    [ServiceContract]
    public interface ICoreService
    {
        [OperationContract]
        string Echo(string text);
    }

    public class CoreService : ICoreService
    {
        public string Echo(string text)
        {
            if (text == null) throw new FaultException("no text");
            return "echo: " + text;
        }
    }

    public static class Program
    {
        /// <summary>
        /// Opens the services, says so on a line of its own, and closes them when a line comes in.
        /// </summary>
        public static void Main()
        {
            BasicConfigurator.Configure();
            WcfHostUtil.OpenAllServices();
            Console.WriteLine("opened");
            Console.ReadLine();
            WcfHostUtil.CloseAllServices();
        }
    }
}
