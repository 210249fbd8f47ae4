/*
 * Gives the host a cash form, built with the host's context and two separately constructed cash
 * services, each with its own order repositories and notifier.
 */
using System;
using MelreRo.FenneVex.PluginApi;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Infrastructure.Repository;

namespace MelreRo.FenneVex.Plugin.Cash
{
    public class CashPlugIn:IPlugIn
    {
        public IAppContext AppContext { get; set; }
        public BaseForm CreatePlugInForm()
        {
            // Each call builds fresh instances, so the two services, and forms from separate
            // calls, share no repository or notifier.
            return new CashPlugInFrm(AppContext,
                new CashService(new OrderRepository(new CommonResultRepository()),
                new OrderRepository(new CommonResultRepository()),
                new WinformNotifyService()),
                new CashService(new OrderRepository(new CommonResultRepository()),
                new OrderRepository(new CommonResultRepository()),
                new MelreRo.FenneVex.Application.WinformNotifyService()));
        }
    }
}
