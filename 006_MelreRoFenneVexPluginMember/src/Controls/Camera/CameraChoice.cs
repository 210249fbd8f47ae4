// Stand-in for Camera_NET's CameraChoice (the camera library the plug-in was built on is missing):
// the list of video input devices, read from DirectShowLib (here the stand-in's one virtual camera).
using System;
using System.Collections.Generic;
using System.Linq;
using DirectShowLib;

namespace MelreRo.FenneVex.Plugin.Member.Controls.Camera
{
    /// <summary>
    /// 摄像头设备列表
    /// </summary>
    public class CameraChoice : IDisposable
    {
        public CameraChoice()
        {
            Devices = new List<DsDevice>();
        }

        public List<DsDevice> Devices { get; private set; }

        /// <summary>
        /// 重新读取视频输入设备
        /// </summary>
        public void UpdateDeviceList()
        {
            Dispose();
            Devices = DsDevice.GetDevicesOfCat(FilterCategory.VideoInputDevice).ToList();
        }

        public void Dispose()
        {
            Devices.ForEach(d => d.Dispose());
            Devices.Clear();
        }
    }
}
