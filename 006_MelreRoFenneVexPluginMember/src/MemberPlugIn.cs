/*
 * The plugin entry point: each CreatePlugInForm call builds a new MemberListFrm from the host's
 * AppContext and a fresh MemberService, MemberRepository and CommonResultRepository chain.
 */
using System.Windows.Forms;
using MelreRo.FenneVex.Application;
using MelreRo.FenneVex.Domain.Model;
using MelreRo.FenneVex.Infrastructure.Repository;
using MelreRo.FenneVex.PluginApi;

namespace MelreRo.FenneVex.Plugin.Member
{
    public class MemberPlugIn : IPlugIn
    {
        public IAppContext AppContext { get; set; }

        public BaseForm CreatePlugInForm()
        {
            BaseForm form = new MemberListFrm(this.AppContext, new MemberService(new MemberRepository(new CommonResultRepository())));
            
            return form;
        }
    }
    
}
