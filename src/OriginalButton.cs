/*
 * A Button that swaps its Image and BackgroundImage between normal, pressed and disabled variants
 * on mouse down, mouse up and enable changes. A null variant leaves the current image in place. It
 * also always reports itself focused and hides focus cues.
 */
using System.Windows.Forms;
using System.Drawing;

namespace MPlayer_FormVer
{
  public class OriginalButton : Button
  {
    public Image NormalImage { get; set; }
    public Image PressedImage { get; set; }
    public Image DisabledImage { get; set; }

    public Image NormalBackGroundImage { get; set; }
    public Image PressedBackGroundImage { get; set; }
    public Image DisabledBackGroundImage { get; set; }

    /// <summary>
    /// Always reports focused, whatever the actual input focus is.
    /// </summary>
    public override bool Focused {
      get {
        return true;
      }
    }

    /// <summary>
    /// Suppresses the dotted focus rectangle.
    /// </summary>
    protected override bool ShowFocusCues {
      get {
        return false;
      }
    }

    /// <summary>
    /// The images are swapped before the base call, so EnabledChanged subscribers already see the
    /// new image.
    /// </summary>
    protected override void OnEnabledChanged(System.EventArgs e)
    {
      if (this.Enabled) {
        if(NormalBackGroundImage != null) {
          this.BackgroundImage = NormalBackGroundImage;
        }
        if (NormalImage != null) {
          this.Image = NormalImage;
        }
      } else {
        if (DisabledBackGroundImage != null) {
          this.BackgroundImage = DisabledBackGroundImage;
        }
        if (DisabledImage != null) {
          this.Image = DisabledImage;
        }
      }
      base.OnEnabledChanged(e);
    }

    protected override void OnMouseDown(MouseEventArgs mevent)
    {
      if(PressedBackGroundImage != null) {
        this.BackgroundImage = PressedBackGroundImage;
      }
      if (PressedImage != null) {
        this.Image = PressedImage;
      }
      base.OnMouseDown(mevent);
    }

    protected override void OnMouseUp(MouseEventArgs mevent)
    {
      if (NormalBackGroundImage != null) {
        this.BackgroundImage = NormalBackGroundImage;
      }
      if (NormalImage != null) {
        this.Image = NormalImage;
      }
      base.OnMouseUp(mevent);
    }
  }
}
