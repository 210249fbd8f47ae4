/*
 * Singleton that gives this machine's MAC address. Among non-loopback interfaces with a six-byte
 * address, an active one is preferred; its bytes are joined as upper-case hex pairs.
 */
using System.Linq;
using System.Net.NetworkInformation;

namespace MelreRo.FenneVex.Common
{
  /// <summary>
  /// 本机信息
  /// </summary>
  public class ComputerUtil
  {
    private static readonly ComputerUtil _instance = new ComputerUtil();
    public static ComputerUtil Instance
    {
      get { return _instance; }
    }
    private ComputerUtil()
    {
    }

    /// <summary>
    /// 获取第一块已启用的非回环网卡的MAC地址，格式 "00:1A:2B:3C:4D:5E"；取不到时返回空串
    /// </summary>
    public string GetMacAddress()
    {
      // OrderBy is stable, so among several active adapters the enumeration order decides which
      // one is used.
      var nic = NetworkInterface.GetAllNetworkInterfaces()
        .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length == 6)
        .OrderBy(n => n.OperationalStatus == OperationalStatus.Up ? 0 : 1)
        .FirstOrDefault();
      if (nic == null)
      {
        return string.Empty;
      }
      return string.Join(":", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
    }
  }
}
