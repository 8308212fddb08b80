/*
 * Dialog for editing nine colors, one per numbered button. ShowDialog_Color loads the caller's
 * colors into the working array and onto the buttons. Each button click edits one entry through
 * the color picker, and the caller reads Colors after the dialog returns.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace reitaisai6map
{
    public partial class color_setup : Form
    {
        private Color[] colors = new Color[9];
        public Color[] Colors { get { return this.colors; } }
        public color_setup()
        {
            InitializeComponent();
            for (int i = 0; i < this.colors.Length; i++)
            {
                this.colors[i] = Color.Gray;
            }
        }

        private void onBtnSetColor(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            if (this.colorDialog1.ShowDialog(this) == DialogResult.OK)
            {
                btn.BackColor = this.colorDialog1.Color;
                // Each button's Tag holds its number 1–9, so Tag "1" writes colors[0]. The entry
                // changes at once, even if the dialog is later cancelled.
                int idx = Convert.ToInt32(btn.Tag);
                this.colors[idx - 1] = this.colorDialog1.Color;
            }
        }

        public DialogResult ShowDialog_Color(Color[] colors)
        {
            if (colors == null || colors.Length != 9)
                throw new ArgumentException("色情報がおかしいです");
            for (int i = 0; i < colors.Length; i++)
            {
                // FromArgb with only R, G and B makes each copy fully opaque, which drops the
                // caller's alpha.
                this.colors[i] = Color.FromArgb(colors[i].R, colors[i].G, colors[i].B);
            }
            this.btnColor1.BackColor = this.colors[0];
            this.btnColor2.BackColor = this.colors[1];
            this.btnColor3.BackColor = this.colors[2];
            this.btnColor4.BackColor = this.colors[3];
            this.btnColor5.BackColor = this.colors[4];
            this.btnColor6.BackColor = this.colors[5];
            this.btnColor7.BackColor = this.colors[6];
            this.btnColor8.BackColor = this.colors[7];
            this.btnColor9.BackColor = this.colors[8];

            return this.ShowDialog();
        }

        private void btnDoCommit_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }

    }
}
