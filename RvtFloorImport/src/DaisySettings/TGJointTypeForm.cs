using System.Drawing;
using System.Windows.Forms;

namespace RvtFloorImport.DaisySettings
{
    /// <summary>
    /// Help for the decking joint type: a picture of the joint types (a blank placeholder) and a
    /// close button.
    /// </summary>
    public class TGJointTypeForm : Form
    {
        public TGJointTypeForm()
        {
            Text = "Decking Joint Types";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(424, 300);

            PictureBox picture = new PictureBox();
            picture.SetBounds(12, 12, 400, 240);
            picture.BorderStyle = BorderStyle.FixedSingle;
            picture.Image = new Bitmap(400, 240);

            Button close = new Button();
            close.SetBounds(337, 264, 75, 23);
            close.Text = "Close";
            close.DialogResult = DialogResult.Cancel;

            Controls.Add(picture);
            Controls.Add(close);
            CancelButton = close;
        }
    }
}
