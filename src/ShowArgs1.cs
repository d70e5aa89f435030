/*
 * Checks an image file named on the command line and reports the result only as the process exit
 * code, testing arguments, existence, size, dimensions and format in that order.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

class ShowArgs1
{
    [STAThread]
    static void Main(string[] args)
    {
        try
        {
            bool isHD = false;
            if (args.Length < 1 || args.Length > 2) Environment.Exit(255);
            Console.WriteLine("Args[0] = " + args[0]);
            if ( ! File.Exists(args[0])) Environment.Exit(1);
            if (args.Length == 2)
            {
                if (args[1].ToUpper() == "-HD")
                    isHD = true;
                else
                    Environment.Exit(6);
            }
            // 30 * 1024 is 30720 bytes, so a 30721-byte file exits with 2 before any decoding.
            if (new FileInfo(args[0]).Length > 30 * 1024) Environment.Exit(2);
            Bitmap bitmap = new Bitmap(args[0]);
            if (isHD)
            {
                if (bitmap.Width > 1920 || bitmap.Height > 432) Environment.Exit(3);
            }
            else
            {
                if (bitmap.Width > 1920 || bitmap.Height > 432) Environment.Exit(3);
            }
            // RawFormat comes from the decoded data, so a PNG renamed to .bmp still exits with 4.
            if ( ! (
                bitmap.RawFormat.Equals(ImageFormat.Bmp) ||
                bitmap.RawFormat.Equals(ImageFormat.Gif) ||
                bitmap.RawFormat.Equals(ImageFormat.Jpeg)
                )) Environment.Exit(4);
        }
        catch (Exception)
        {
            // Any exception, such as the Bitmap constructor rejecting unreadable data, maps to
            // exit code 5.
            Environment.Exit(5);
        }
        Environment.Exit(0);
    }
}
