/*
 * Prints a list of text, divider and image items either as raw ESC/POS output to a parallel port
 * or through a Windows print queue with GDI+ drawing. A printer name containing "lpt" in any case
 * selects the port path; any other name is treated as an installed printer. Both paths walk the
 * items in order, wrap text with ComputeContent and size dividers with ComputeByte, both reading
 * the width set at construction. A width of 0 turns wrapping off and leaves dividers empty.
 */
using System;
using System.Drawing;
using System.Text;

namespace MelreRo.FenneVex.Common.PrintHelper
{
  public class PrintUtil
  {
    /// <summary>
    /// Line width that ComputeByte divides by the font size to get the number of single-width
    /// characters per line.
    /// </summary>
    private int _horizontalWidth;
    public PrintUtil(int horizontalWidth = 0)
    {
      _horizontalWidth = horizontalWidth;
    }
    /// <summary>
    /// /打印
    /// </summary>
    /// <param name="printName"></param>
    /// <param name="contentProperties"></param>
    public void Print(string printName, ContentProperty[] contentProperties)
    {
      if (printName.ToLower().Contains("lpt"))
      {
        //如果是LPT端口那么直接向端口发送指令
        LPTPOSPrinter lptPOSPrinter = new LPTPOSPrinter(printName);
        foreach (var contentProperty in contentProperties)
        {
          switch (contentProperty.ContentType)
          {
            case ContentTypeEnum.String:
              int line = 0;
              // The line count is unused here; the newlines inserted by ComputeContent make the
              // printer break the lines.
              string content = ComputeContent(contentProperty.Content, contentProperty.Font.Size, out line);
              lptPOSPrinter.PrintLine(content, 36);
              break;
            case ContentTypeEnum.Split:
              StringBuilder text = new StringBuilder();
              // One copy of the divider text per character slot, e.g. width 200 and font size 9
              // give 22 copies.
              for (int i = 0; i < ComputeByte(_horizontalWidth, contentProperty.Font.Size); i++)
              {
                text.Append(contentProperty.Content);
              }
              lptPOSPrinter.PrintLine(text.ToString(), 36);
              break;
            case ContentTypeEnum.Image:
              // The image is scaled to ImageSize before rasterizing, and the scaled copy is
              // disposed once sent.
              using (var bitmap = new Bitmap(contentProperty.Image, contentProperty.ImageSize))
              {
                lptPOSPrinter.PrintPic(bitmap);
              }
              break;
          }
        }
      }
      else
      {
        //首先对所有需要打印的内容进行计算分析
        var pdt = new System.Drawing.Printing.PrintDocument()
        {
          PrinterSettings = new System.Drawing.Printing.PrinterSettings() { PrinterName = printName },
          DocumentName = DateTime.Now.ToString("yyyyMMddHHmmssff"),
          PrintController = new System.Drawing.Printing.StandardPrintController(),
        };
        // Draws every item on a single page, moving y down after each; HasMorePages stays false,
        // so the document ends after this page.
        pdt.PrintPage += ((object sender, System.Drawing.Printing.PrintPageEventArgs e) =>
        {
          int y = 0;
          foreach (var contentProperty in contentProperties)
          {
            switch (contentProperty.ContentType)
            {
              case ContentTypeEnum.String:
                int lines = 0;
                string content = ComputeContent(contentProperty.Content, contentProperty.Font.Size, out lines);
                e.Graphics.DrawString(content, contentProperty.Font, contentProperty.Brush, new Point(0, y));
                // Advances one font height per wrapped line so the next item starts below the
                // text.
                y += contentProperty.Font.Height * lines;
                break;
              case ContentTypeEnum.Split:
                StringBuilder text = new StringBuilder();
                for (int i = 0; i < ComputeByte(_horizontalWidth, contentProperty.Font.Size); i++)
                {
                  text.Append(contentProperty.Content);
                }
                // This path draws the repeated divider text twice end to end.
                e.Graphics.DrawString($"{text.ToString()}{text.ToString()}", contentProperty.Font, contentProperty.Brush, new Point(0, y));
                y += contentProperty.Font.Height;
                break;
              case ContentTypeEnum.Image:
                using (var bitmap = new Bitmap(contentProperty.Image, contentProperty.ImageSize))
                {
                  e.Graphics.DrawImage(bitmap, new Point(0, y));
                }
                // Leaves a 5-unit gap below each image.
                y += contentProperty.ImageSize.Height + 5;
                break;
            }
          }
        });
        // StandardPrintController prints without showing a progress dialog.
        pdt.Print();
      }
    }

    //计算出每行最大的字符串长度
    private string ComputeContent(string content, float fontSize, out int line)
    {
      // Starts at one line; each forced break adds one, and the GDI path multiplies the total by
      // the font height.
      line = 1;
      if (_horizontalWidth == 0)
      {
        return content;
      }
      // ASCII encoding turns each non-ASCII character into '?' (63), so a 63 byte is counted as a
      // double-width character; a literal '?' is counted as two as well.
      var CArray = new System.Text.ASCIIEncoding().GetBytes(content);
      var maxByte = ComputeByte(_horizontalWidth, fontSize);//计算出最大的存储长度
      var i = 0;
      StringBuilder text = new StringBuilder();
      int startLength = 0;
      for (int j = 0; j < CArray.Length; j++)
      {
        i++;
        if (CArray[j] == 63)
        {
          maxByte -= 2;
        }
        else
        {
          maxByte -= 1;
        }
        // 0 means the current character exactly fills the line, so it ends the line, e.g. budget 5
        // and "abc中文" gives "abc中\n" with 文 left over. -1 means a double-width character
        // overflowed, so the line ends before it and j -= 1 replays it on the next line, e.g.
        // budget 4 and "abc中" gives "abc\n" then "中".
        switch (maxByte)
        {
          case 0:
            text.AppendFormat("{0}\n", content.Substring(startLength, i));//最后一位刚好
            startLength += i;
            line += 1;
            i = 0;
            maxByte = ComputeByte(_horizontalWidth, fontSize);
            break;
          case -1:
            text.AppendFormat("{0}\n", content.Substring(startLength, i - 1));//如果不是最后一位，那么后面
            startLength += i - 1;
            line += 1;
            i = 0;
            maxByte = ComputeByte(_horizontalWidth, fontSize);
            j -= 1;
            break;
        }
      }
      // i counts characters since the last break; 0 means the text ended exactly on a break, so
      // the trailing newline is kept and nothing is added.
      if (i == 0)
      {
        return text.ToString();
      }
      // Otherwise the last i characters form the final line, without a newline.
      text.Append(content.Substring(content.Length - i));
      return text.ToString();
    }
    private int ComputeByte(int width, float fontSize)
    {
      // Rounded down: width 200 and font size 9 give floor(22.2) = 22; width 0 gives 0.
      return Convert.ToInt32(Math.Floor(width / fontSize));
    }
  }
}
