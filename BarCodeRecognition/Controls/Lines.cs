using System.Drawing;
using System.Windows.Forms;

namespace BarCodeRecognition.Controls {
    /// <summary>
    /// A thin horizontal separator: a dark line over a light one, across the control's width.
    /// </summary>
    public class HLine : UserControl {
        protected override void OnPaint(PaintEventArgs e) {
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, Width, 0);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 0, 1, Width, 1);
        }
    }

    /// <summary>
    /// A thin vertical separator, 2 px wide: a dark line beside a light one.
    /// </summary>
    public class VLine : UserControl {
        public VLine() {
            Width = 2;
        }

        protected override void OnPaint(PaintEventArgs e) {
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, 0, 0, Height);
            e.Graphics.DrawLine(SystemPens.ControlLightLight, 1, 0, 1, Height);
        }
    }
}
