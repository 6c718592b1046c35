/*
 * Draws the palette items as a grid of 32-pixel cells, four per row, and turns clicks into tool
 * selection through the shared StaticData.staticData object. Mouse moves store the pointer
 * position and repaint, so the paint handler can mark the hovered cell, while the selected cell is
 * read from StaticData on each paint. A click selects the cell under the pointer, and cells 2 and
 * 3 also toggle the main form's state and the wear type. On release, a selection of 2 or 3 falls
 * back to 0, so those two cells act as momentary buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Evicot
{
    public class Palette : Form
    {
        protected int m_nMouseX;
        protected int m_nMouseY;
        protected MouseButtons m_nMouseButton;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.ComponentModel.Container components = null;

        public Palette()
        {
            InitializeComponent();
            // Until the first mouse move the stored point is (0, 0), so cell 0 paints as hovered
            // when the list is not empty.
            m_nMouseX = 0;
            m_nMouseY = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(13, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(259, 237);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
            this.pictureBox1.MouseEnter += new System.EventHandler(this.pictureBox1_MouseEnter);
            // 
            // Palette
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "Palette";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Palette";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            int nColumnPerRow;
            int nX, nY;
            int nType;
            int nSize;
            int nIndex;
            ItemInfo item = null;
            Image image = null;

            nColumnPerRow = getColumnsPerRow();
            nIndex = getItemIndex(m_nMouseX, m_nMouseY);
            nSize = StaticData.staticData.m_vecItemInfos.Count;

            for (int i = 0; i < nSize; ++i)
            {
                // Example: with four columns, item 6 sits at column 2, row 1, and is drawn at (64,
                // 32).
                nX = (i % nColumnPerRow) * 32;
                nY = (i / nColumnPerRow) * 32;

                nType = 0;

                // Selection wins over hover. The selected cell gets image variant 2 even under the
                // pointer, a hovered cell gets 1, and the rest get 0.
                if (StaticData.staticData.getSelectedItemIndex() == i)
                {
                    nType = 2;
                }
                else if (nIndex == i)
                {
                    nType = 1;
                }

                item = StaticData.staticData.m_vecItemInfos[i];
                image = StaticData.staticData.m_SpriteContainer.getImage(item.m_nSpriteID, item.m_nSequenceID, nType);

                e.Graphics.DrawImage(image, nX, nY);
            }
        }

        private void pictureBox1_MouseDown(object sender, MouseEventArgs e)
        {
            int nIndex;

            nIndex = getItemIndex(e.X, e.Y);

            if (nIndex >= 0)
            {
                StaticData.staticData.setSelectedItemIndex(nIndex);

                // setSelectedItemIndex runs first, so the cursor change and log message happen
                // before either toggle below.
                switch (nIndex)
                {
                    case 2:
                        {
                            // Toggles between states 6 and 0. If the main form is already in state
                            // 6 it returns to 0, and from any other state it goes to 6.
                            int nState = 6;

                            if (StaticData.staticData.getState() == 6)
                            {
                                nState = 0;
                            }

                            StaticData.staticData.changeState(nState);
                        }
                        break;

                    case 3:
                        {
                            int nType;

                            //AHE SWITCHING!!
                            if (StaticData.staticData.getWearType() == 0)
                            {
                                nType = 1;
                            }
                            else
                            {
                                nType = 0;
                            }

                            StaticData.staticData.setWearType(nType);
                        }
                        break;

                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Example: (70, 40) gives column 2, row 1, so index 1 * 4 + 2 = 6. Integer division
        /// truncates toward zero, so small negative coordinates still land in row or column 0. A
        /// column past the last one, or an index outside the list, returns -1.
        /// </summary>
        private int getItemIndex(int nMouseX, int nMouseY)
        {
            int nX, nY, nColumnPerRow, nSize, nIndex;
            int nSelectedIndex;

            nX = nMouseX / 32;
            nY = nMouseY / 32;
            nColumnPerRow = getColumnsPerRow();
            nSize = StaticData.staticData.m_vecItemInfos.Count;
            nIndex = nY * nColumnPerRow + nX;

            // Without the column check, a point right of the fourth column would wrap into the
            // next row. For example, x = 140 gives column 4, which would read as the next row's
            // first cell.
            if (nX < nColumnPerRow && nIndex >= 0 && nIndex < nSize)
            {
                nSelectedIndex = nIndex;
            }
            else
            {
                nSelectedIndex = -1;
            }

            return (nSelectedIndex);
        }

        private int getColumnsPerRow()
        {
            int nColumnPerRow;

            // Paint and hit-testing both read this value, so the drawn grid and the clicked cell
            // stay in step.
            nColumnPerRow = 4;

            return (nColumnPerRow);
        }

        private void pictureBox1_MouseEnter(object sender, EventArgs e)
        {
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            m_nMouseX = e.X;
            m_nMouseY = e.Y;
            m_nMouseButton = e.Button;

            // Refresh repaints the form together with its picture box, so the hover mark follows
            // the pointer on each move.
            this.Refresh();
        }

        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            int nIndex;

            nIndex = StaticData.staticData.getSelectedItemIndex();

            if (nIndex >= 2 && nIndex <= 3)
            {
                StaticData.staticData.setSelectedItemIndex(0);
            }
        }
    }
}
