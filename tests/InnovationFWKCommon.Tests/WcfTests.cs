/*
 * Checks both WCF helpers against a BasicHttpBinding service on loopback. One test hosts
 * CoreService in-process on port 48734 and calls it through the WcfClientUtil singleton. The other
 * runs the CoreService program under mono, reads its log until the opened line, calls the endpoint
 * opened from its config on 48733, then ends it by writing a line to its input.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.ServiceModel;
using Innovation.FWK.Common.Util;
using Innovation.FWK.Services;
using Xunit;

/// <summary>
/// WCF on Mono, bound to loopback: a call through WcfClientUtil, and hosting through WcfHostUtil in
/// the tiny service program tests/CoreService.
/// </summary>
public class WcfTests
{
    [Fact]
    public void CallThroughConfiguredClient()
    {
        using (ServiceHost host = new ServiceHost(typeof(CoreService)))
        {
            host.AddServiceEndpoint(typeof(ICoreService), new BasicHttpBinding(), "http://127.0.0.1:48734/CoreService");
            host.Open();
            // Instance hands back the same object on every access.
            Assert.Same(WcfClientUtil<ICoreService>.Instance, WcfClientUtil<ICoreService>.Instance);
            Assert.Equal("echo: hi", WcfClientUtil<ICoreService>.Instance.Invoke(service => service.Echo("hi")));
            // A FaultException thrown by the service reaches the caller through Invoke as that
            // type.
            Assert.Throws<FaultException>(() => WcfClientUtil<ICoreService>.Instance.Invoke(service => service.Echo(null)));
        }
    }

    [Fact]
    public void HostServicesFromConfig()
    {
        string program = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory.Replace("InnovationFWKCommon.Tests", "CoreService"), "CoreService.dll");
        ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\"") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true };
        // WcfHostUtil finds CoreService.dll through PathUtil.Combine, which writes Windows separators.
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process host = Process.Start(start))
        {
            List<string> lines = new List<string>();
            // Lines before opened are collected for the checks below; the loop also stops if
            // output ends first.
            for (string line = host.StandardOutput.ReadLine(); line != null && line != "opened"; line = host.StandardOutput.ReadLine())
            {
                lines.Add(line);
            }
            Assert.Contains(lines, line => line.EndsWith("CoreService startup Success."));
            // The config lists an unknown service type, which the host logs as invalid while still
            // opening the valid one.
            Assert.Contains(lines, line => line.EndsWith("Service Type [Other.Services.UnknownService] is invalid."));

            ChannelFactory<ICoreService> factory = new ChannelFactory<ICoreService>(new BasicHttpBinding(), "http://127.0.0.1:48733/CoreService");
            Assert.Equal("echo: from config", factory.CreateChannel().Echo("from config"));
            factory.Close();

            // An empty line ends Main's ReadLine, so the program closes the services and exits
            // with 0.
            host.StandardInput.WriteLine();
            Assert.True(host.WaitForExit(10000));
            Assert.Equal(0, host.ExitCode);
        }
    }
}
