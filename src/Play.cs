using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace 磁力搜索
{
    /// <summary>
    /// 播放: shows the magnet link and, when it loads, hands it to the player registered for its scheme.
    /// </summary>
    public class Play : Form
    {
        public string cili;
        private TextBox link;
        private Label status;

        public Play()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.link = new TextBox();
            this.status = new Label();
            this.link.Dock = DockStyle.Top;
            this.link.Name = "link";
            this.link.ReadOnly = true;
            this.status.Dock = DockStyle.Fill;
            this.status.Name = "status";
            this.ClientSize = new Size(480, 60);
            this.Controls.Add(this.status);
            this.Controls.Add(this.link);
            this.Name = "Play";
            this.Text = "播放";
            this.Load += new EventHandler(this.Play_Load);
        }

        private void Play_Load(object sender, EventArgs e)
        {
            this.link.Text = cili;
            try
            {
                Process.Start(cili);
            }
            catch (Win32Exception ex)
            {
                // No player is registered for the link's scheme: the link stays shown for copying.
                this.status.Text = ex.Message;
            }
        }
    }
}
