/*
 * Reads and writes objects as UTF-8 XML files with XmlSerializer. Reading builds the serializer
 * from T, and writing builds it from the object's runtime type.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace MelreRo.FenneVex.Common
{
  /// <summary>
  /// Xml序列化帮助类
  /// </summary>
  public static class XmlHelper
  {
    /// <summary>
    /// 从Xml文件反序列化对象
    /// </summary>
    public static T XmlDeserializeFromFile<T>(string path)
    {
      using (var reader = new StreamReader(path, Encoding.UTF8))
      {
        return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
      }
    }

    /// <summary>
    /// 对象序列化保存到Xml文件，目录不存在时先创建
    /// </summary>
    public static void XmlSerializeToFile(object o, string path)
    {
      var directory = Path.GetDirectoryName(path);
      // A bare file name has an empty directory part, so nothing is created and the file is
      // written relative to the current working directory.
      if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
      {
        Directory.CreateDirectory(directory);
      }
      // false means an existing file is overwritten instead of appended to.
      using (var writer = new StreamWriter(path, false, Encoding.UTF8))
      {
        new XmlSerializer(o.GetType()).Serialize(writer, o);
      }
    }
  }
}
