/*
 * Thin wrapper over Json.NET: serialization passes straight through, while deserialization logs
 * bad text and hands back default(T). Callers such as CashService.ToResult therefore test for null
 * instead of catching.
 */
using System;
using Newtonsoft.Json;

namespace MelreRo.FenneVex.Common
{
  /// <summary>
  /// Json序列化帮助类
  /// </summary>
  public static class JsonHelper
  {
    /// <summary>
    /// 对象序列化为Json字符串
    /// </summary>
    public static string Serialize(object obj)
    {
      return JsonConvert.SerializeObject(obj);
    }

    /// <summary>
    /// Json字符串反序列化为对象；空串或格式错误时返回default(T)
    /// </summary>
    public static T Deserialize<T>(string json)
    {
      if (string.IsNullOrEmpty(json))
      {
        return default(T);
      }
      try
      {
        // The text "null" also yields default(T) without reaching the catch.
        return JsonConvert.DeserializeObject<T>(json);
      }
      catch (Exception ex)
      {
        LogUtil.ErrorLog(string.Format("Json反序列化失败:{0}", json), ex);
        return default(T);
      }
    }
  }
}
