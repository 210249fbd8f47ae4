/*
 * Host entry point for the online-order plugin: the host sets AppContext and then calls
 * CreatePlugInForm.
 */
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.OnlineOrder
{
    public class OnlineOrderPlugIn : IPlugIn
    {
        public IAppContext AppContext { get; set; }

        public BaseForm CreatePlugInForm()
        {
            // Builds the list form with two separate OnlineOrderService instances and an
            // OtherService, each over fresh repositories; AppContext must already be set, since it
            // is passed as is.
            return new OnlineOrderListFrm(AppContext,new OnlineOrderService(new OnlineOrderRepository(new CommonResultRepository()), new OnlineOrderRepository(new CommonResultRepository())),
                new OnlineOrderService(new OnlineOrderRepository(new CommonResultRepository()), new OnlineOrderRepository(new CommonResultRepository())),
                new OtherService(new OtherRespository(new CommonResultRepository())));
        }
    }
}
