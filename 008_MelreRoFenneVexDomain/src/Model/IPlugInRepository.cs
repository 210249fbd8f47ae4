/*
 * Declares a single call that fetches the plug-in list from the server.
 */
namespace MelreRo.FenneVex.Domain.Model
{
    /// <summary>
    /// 插件仓储
    /// </summary>
    public interface IPlugInRepository
    {
        ResponseModel GetPlugInList();
    }
}
