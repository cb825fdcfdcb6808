/*
 * Selects through the page info every frame whose rectangle contains the clicked point, reporting
 * a zero offset and always returning true.
 */
using System.Drawing;

namespace ComicsEditor {
  public class FrameSelectInstrument: Instrument {
    public FrameSelectInstrument() {
    }

    public override bool Activate(Point point, out Point offset) {
      offset = Point.Empty;
      foreach (Frame frame in pageInfo.Frames) {
        if (frame.Rectangle.Contains(point)) {
          pageInfo.FrameSelect(frame);
        }
      }
      return true;
    }
  }
}
