/*
 * Main window: the constructor registers this form and a new MessageWindow in the shared
 * StaticData.staticData, so that object must already exist, as Program.Main ensures, and it also
 * creates a Palette. On Load it shows the message window and the palette with this form as owner.
 * changeState records a state number and, when StaticData's message-set map has an entry for it,
 * passes that set to the message window.
 */
using System;
using System.Windows.Forms;

namespace Evicot
{
    /// <summary>
    /// The main window. It owns the MessageWindow and the Palette and holds the current state.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Starts at 0 and is written by changeState whether or not the state has messages.
        /// </summary>
        public int m_nStateType;

        private Palette m_Palette;
        private System.ComponentModel.Container components = null;

        public Form1()
        {
            InitializeComponent();
            m_nStateType = 0;

            // Stored in the shared StaticData so both can be reached without a reference to this
            // form.
            StaticData.staticData.m_MainForm = this;
            StaticData.staticData.m_MessageWindow = new MessageWindow();
            m_Palette = new Palette();
        }

        /// <summary>
        /// Stores the state and shows its message set, when the state has one.
        /// </summary>
        public void changeState(int nState)
        {
            MessageSet msgSet = null;
            MessageWindow window = null;

            // Stored before the lookup, so a state with no message set still changes, only
            // silently.
            m_nStateType = nState;

            if (StaticData.staticData.m_mapMessageSets.TryGetValue(nState, out msgSet))
            {
                // The cast reaches addMessage, which the field's own type is not used for.
                window = (MessageWindow)StaticData.staticData.m_MessageWindow;

                window.addMessage(msgSet);
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Show(this) makes this form the owner, which is how the tests find the palette
            // through OwnedForms.
            StaticData.staticData.m_MessageWindow.Show(this);
            m_Palette.Show(this);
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
            this.SuspendLayout();
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Name = "Form1";
            this.Text = "Evicot";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
