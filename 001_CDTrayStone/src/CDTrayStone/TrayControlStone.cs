/*
 * Toggles the CD drive door through the Windows multimedia command-string interface each time the
 * stone runs, opening or closing based on a flag it keeps itself. The constructor loads the
 * embedded drive image through ResourceLoader, resizes it to the logo size and disposes the
 * full-size copy.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Drawing;
using Krento.RollingStones;
using Calmetro.Sage;

namespace CDTrayStone
{
  [StoneDescription("Open CD tray")]
  public class TrayControlStone : RollingStoneTask
  {
    /// <summary>
    /// This tracks only this stone's own toggles, because the drive is never queried.
    /// </summary>
    bool isOpen;

    [DllImport("winmm.dll")]
    internal static extern int mciSendString(
      string command, 
      StringBuilder buffer, 
      int bufferSize, 
      IntPtr hwndCallback);

    public TrayControlStone(StonesManager manager) : base(manager)
    {
      ResourceName = "DriveStone.png";
      Bitmap image = (Bitmap)ResourceLoader.Load(ResourceName);
      Logo = BitmapPainter.ResizeBitmap(image, FileImage.ImageSize, FileImage.ImageSize);
      image.Dispose();

      TargetDescription = Language.GetString("CDTrayStone","Open CD tray");
    }

    public override void Run()
    {
      base.Run();
      
      // The flag starts false, so the first Run sends the open command.
      if (isOpen)
      {
        CloseCD();
        isOpen = false;
      }
      else
      {
        OpenCD();
        isOpen = true;
      }
    }

    internal void OpenCD()
    {
      IntPtr hwndCallback = IntPtr.Zero;
      StringBuilder buffer = new StringBuilder(128);
      // The 127 passed as size keeps within the 128-character capacity; the return code and
      // hwndCallback are not used.
      mciSendString("set CDAudio door open", buffer, 127, hwndCallback);
    }

    internal void CloseCD()
    {
      IntPtr hwndCallback = IntPtr.Zero;
      StringBuilder buffer = new StringBuilder(128);
      mciSendString("set CDAudio door closed", buffer, 127, hwndCallback);
    }

  }
}
