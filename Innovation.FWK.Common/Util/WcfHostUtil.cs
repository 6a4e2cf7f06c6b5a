/*
 * Starts a WCF service host for each service listed in the entry assembly's configuration file,
 * and later shuts those hosts down. OpenAllServices reads the system.serviceModel section and
 * resolves each service name to a type through GetTypeFromAssembly. It hands each resolved type to
 * OpenService, which opens a ServiceHost and keeps it in a shared static list. CloseAllServices
 * walks that list and then empties it. OpenAllServices does not clear the list, so hosts from an
 * earlier run stay in it until CloseAllServices is called.
 */
using System;
using System.Reflection;
using System.Configuration;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    public class WcfHostUtil
    {
        /// <summary>
        /// Only hosts that opened successfully are added here, because failed hosts are aborted in
        /// OpenService.
        /// </summary>
        private static List<ServiceHost> _hosts = new List<ServiceHost>();

        /// <summary>
        /// Tally of hosts opened during the latest OpenAllServices run, which resets it at the
        /// start.
        /// </summary>
        private static int _countSuccess = 0;

        private static int _countFailure = 0;

        /// <summary>
        /// 打开所有服务。
        /// </summary>
        public static void OpenAllServices()
        {
            _countFailure = 0;
            _countSuccess = 0;

            // The service list comes from the executable's own config file, not from this
            // library's.
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(Assembly.GetEntryAssembly().Location);
            ServiceModelSectionGroup serviceModelSectionGroup = (ServiceModelSectionGroup)config.GetSectionGroup("system.serviceModel");

            Type type;

            foreach (ServiceElement item in serviceModelSectionGroup.Services.Services)
            {
                // Null covers both a name with no DLL mapping and a DLL that lacks the type; both
                // count as one failure and are skipped.
                type = GetTypeFromAssembly(item.Name);

                if (type == null)
                {
                    Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, "Service Type [{0}] is invalid.", item.Name);
                    _countFailure++;
                    continue;
                }

                OpenService(type);
            }
        }

        /// <summary>
        /// 关闭所有服务
        /// </summary>
        public static void CloseAllServices()
        {
            foreach (ServiceHost host in _hosts)
            {
                // A faulted host cannot be closed gracefully, so it is aborted instead.
                if (host.State != CommunicationState.Faulted) host.Close();
                else host.Abort();
            }
            _hosts.Clear();
        }

        /// <summary>
        /// 打开一个服务
        /// </summary>
        /// <param name="serviceType"></param>
        private static void OpenService(Type serviceType)
        {
            // The host is created before the try so the catch can read its description name and
            // abort it.
            ServiceHost host = new ServiceHost(serviceType);
            try
            {
                host.Open();

                Log.WriteLine(LogSeverityType.INFO, Consts.LOG_TAG.FRAMEWORK, "{0} startup Success.", host.Description.Name);

                _countSuccess++;
                _hosts.Add(host);
            }
            catch (Exception ex)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, "{0} startup Failure", host.Description.Name);
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, ex);
                host.Abort();
                _countFailure++;
            }
        }

        private static Type GetTypeFromAssembly(string serviceName)
        {
            Type type = null;

            string dllFileName = string.Empty;

            switch (serviceName)
            {
                case "Innovation.FWK.Services.CoreService":
                    dllFileName = @"CoreService.dll";
                    break;
                case "Innovation.Medical.Services.SystemService":
                    dllFileName = @"SystemService.dll";
                    break;
                case "Innovation.Medical.Services.StockService":
                    dllFileName = @"StockService.dll";
                    break;
                case "Innovation.Medical.Services.InformationService":
                    dllFileName = @"InformationService.dll";
                    break;
                default:
                    break;
            }

            if (!string.IsNullOrWhiteSpace(dllFileName))
            {
                // For example, "Innovation.Medical.Services.StockService" loads StockService.dll
                // from the base directory and looks up that full type name in it.
                type = Assembly.LoadFrom(PathUtil.Combine(ApplicationUtil.GetBaseDirectory(), dllFileName)).GetType(serviceName);
            }

            return type;
        }
    }
}
