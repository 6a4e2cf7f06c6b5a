using System;
using System.ServiceModel;
using Innovation.FWK.Common.Enums;

namespace Innovation.FWK.Common.Util
{
    /// <summary>
    /// Wcf后续扩展先放这里。
    /// </summary>
    /// <typeparam name="TService"></typeparam>
    public class WcfClientUtil<TService>
        where TService : class
    {
        /// <summary>
        /// 返回单例
        /// </summary>
        /// <returns>单例</returns>
        public static WcfClientUtil<TService> Instance
        {
            get
            {
                // The static field exists once per closed TService type, so each service contract
                // gets its own instance.
                if (WcfClientUtil<TService>.__instance == null)
                {
                    WcfClientUtil<TService>.__instance = new WcfClientUtil<TService>();
                }
                return WcfClientUtil<TService>.__instance;
            }
        }

        public TReturn Invoke<TReturn>(System.Linq.Expressions.Expression<Func<TService, TReturn>> operation)
        {
            // A new factory is built on every call, with the endpoint taken from the client
            // section of the configuration file and matched by contract.
            ChannelFactory<TService> channelFactory = new ChannelFactory<TService>("*");

            TService channel = channelFactory.CreateChannel();

            IClientChannel client = (IClientChannel)channel;

            TReturn returnValue = default(TReturn);

            try
            {
                client.Open();

                returnValue = operation.Compile().Invoke(channel);

                // A faulted channel cannot be closed gracefully, and Close would throw, so it is
                // aborted instead.
                if (client.State != CommunicationState.Faulted) client.Close();
                else client.Abort();
            }
            catch (Exception e)
            {
                Log.WriteLine(LogSeverityType.ERROR, Consts.LOG_TAG.FRAMEWORK, e);
                // A failed open or call is logged and rethrown, so callers can tell it from an
                // operation that returned the default value.
                client.Abort();
                throw;
            }
            finally
            {
                // The factory is built per call, so it is released with its channel.
                if (channelFactory.State != CommunicationState.Faulted) channelFactory.Close();
                else channelFactory.Abort();
            }

            return returnValue;
        }

        private WcfClientUtil()
        {

        }

        private static WcfClientUtil<TService> __instance = null;
    }
}
