// Stand-in for Camera_NET's Camera (the camera library the plug-in was built on is missing): the
// resolutions a device offers. The only device is DirectShowLib's virtual camera, which offers two.
using System.Runtime.InteropServices.ComTypes;

namespace MelreRo.FenneVex.Plugin.Member.Controls.Camera
{
    /// <summary>
    /// 摄像头信息
    /// </summary>
    public class Camera
    {
        /// <summary>
        /// 设备支持的分辨率；moniker 为空时为 null
        /// </summary>
        public static ResolutionList GetResolutionList(IMoniker moniker)
        {
            if (moniker == null)
            {
                return null;
            }
            var list = new ResolutionList();
            list.AddIfNew(new Resolution(640, 480));
            list.AddIfNew(new Resolution(320, 240));
            return list;
        }
    }
}
