/*
 * Lets the user pick one of nine watermark positions from a 3 by 3 grid of radio buttons in one
 * group box, so only one can be checked at a time. The grid is indexed [column, row] by the
 * integer values of LeftCenterRight and TopCenterBottom. The constructor checks the starting cell,
 * and the caller reads the pair back after the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MIA.Classes;

namespace MIA.Forms
{
    /// <summary>
    /// A 3 by 3 choice of the watermark image position. After the dialog closes,
    /// GetRectagularPosition takes the chosen cell when OK was pressed; GetX and GetY return the
    /// position (the starting one when the dialog was cancelled).
    /// </summary>
    public class PositionEditor : Form
    {
        private IContainer components = null;
        private GroupBox grpPosition;
        private RadioButton[,] positions;
        private Button btnOK;
        private Button btnCancel;

        private static readonly string[] NAMES = { "Top left", "Top", "Top right", "Left", "Center", "Right", "Bottom left", "Bottom", "Bottom right" };

        private LeftCenterRight x;
        private TopCenterBottom y;

        public PositionEditor(LeftCenterRight x, TopCenterBottom y)
        {
            InitializeComponent();
            this.x = x;
            this.y = y;
            // Both enum values must be 0 to 2, or the array index throws.
            this.positions[(int)x, (int)y].Checked = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Does nothing unless the dialog ended with OK, so cancelling leaves x and y at their
        /// starting values. Otherwise it copies the checked cell's indices back into x and y; for
        /// example, col 2 and row 0 is the button labelled Top right.
        /// </summary>
        public void GetRectagularPosition()
        {
            if (this.DialogResult != DialogResult.OK)
            {
                return;
            }
            for (int col = 0; col < 3; col++)
            {
                for (int row = 0; row < 3; row++)
                {
                    if (this.positions[col, row].Checked)
                    {
                        this.x = (LeftCenterRight)col;
                        this.y = (TopCenterBottom)row;
                    }
                }
            }
        }

        public LeftCenterRight GetX()
        {
            return this.x;
        }

        public TopCenterBottom GetY()
        {
            return this.y;
        }

        private void InitializeComponent()
        {
            this.grpPosition = new GroupBox();
            this.positions = new RadioButton[3, 3];
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.grpPosition.SuspendLayout();
            this.SuspendLayout();
            // 
            // positions: column by LeftCenterRight, row by TopCenterBottom
            // 
            for (int col = 0; col < 3; col++)
            {
                for (int row = 0; row < 3; row++)
                {
                    RadioButton rb = new RadioButton();
                    rb.Location = new Point(15 + col * 95, 22 + row * 30);
                    rb.Name = "rb" + (TopCenterBottom)row + (LeftCenterRight)col;
                    rb.Size = new Size(95, 24);
                    rb.TabIndex = row * 3 + col;
                    rb.Text = NAMES[row * 3 + col];
                    this.positions[col, row] = rb;
                    this.grpPosition.Controls.Add(rb);
                }
            }
            // 
            // grpPosition
            // 
            this.grpPosition.Location = new Point(12, 12);
            this.grpPosition.Name = "grpPosition";
            this.grpPosition.Size = new Size(305, 115);
            this.grpPosition.TabIndex = 0;
            this.grpPosition.TabStop = false;
            this.grpPosition.Text = "Watermark image position";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(161, 137);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(242, 137);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // PositionEditor
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(329, 172);
            this.Controls.Add(this.grpPosition);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PositionEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Position";
            this.grpPosition.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
