/*
 * A release-notes dialog. The caller fills rtfBytesData and the three button colours before
 * showing it, since they are read only once, in Load. There they style the close button and load
 * the RTF into the read-only box.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Launcher {
    public partial class FrmInfo : Form {

        public byte[]   rtfBytesData;

        public Color    btnColorNorm;
        public Color    btnColorOver;
        public Color    btnColorDown;

        public FrmInfo() {
            InitializeComponent();
        }

        private void FrmInfo_Load(object sender, EventArgs e) {
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatAppearance.MouseOverBackColor = btnColorOver;
            btnClose.FlatAppearance.MouseDownBackColor = btnColorDown;
            btnClose.BackColor = btnColorNorm;

            // Null data leaves the box empty.
            if (rtfBytesData != null) {
                rtbInfo.LoadFile(new MemoryStream(rtfBytesData), RichTextBoxStreamType.RichText);
            }
        }

        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
